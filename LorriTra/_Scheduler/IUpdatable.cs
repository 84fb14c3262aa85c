namespace LorriTra._Scheduler
{
    /// <summary>
    /// Target of the Scheduler: PerformUpdate runs once per scheduled refresh.
    /// </summary>
    public interface IUpdatable
    {
        void PerformUpdate();
    }
}
