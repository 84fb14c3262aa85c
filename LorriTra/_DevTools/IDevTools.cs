namespace LorriTra._DevTools
{
    /// <summary>
    /// Dev settings service behind the static DevTools facade.
    /// </summary>
    public interface IDevTools
    {
        TSetting GetSetting<TSetting>();
    }
}
