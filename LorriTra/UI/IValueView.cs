namespace LorriTra.UI
{
    /// <summary>
    /// A view that shows one value of type T.
    /// </summary>
    public interface IValueView<T>
    {
        T value { get; set; }
    }
}
