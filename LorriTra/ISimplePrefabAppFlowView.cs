namespace LorriTra
{
    /// <summary>
    /// Marks a view that a SimplePrefabAppFlow instantiates from its prefab.
    /// </summary>
    public interface ISimplePrefabAppFlowView
    {
    }
}
