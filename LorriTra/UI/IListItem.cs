namespace LorriTra.UI
{
    /// <summary>
    /// A component of a list row that is given the row's data and whether the row is even.
    /// </summary>
    public interface IListItem
    {
        object data { set; }

        bool isEven { set; }
    }
}
