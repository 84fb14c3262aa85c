namespace LorriTra.UI
{
    /// <summary>
    /// Shows an int as the first argument of the translated format of its I18NText.
    /// </summary>
    public class I18NTextIntView : I18NTextValueView<int>
    {
    }
}
