namespace LorriTra.UI
{
    /// <summary>
    /// Shows a float as the first argument of the translated format of its I18NText.
    /// </summary>
    public class I18NTextFloatView : I18NTextValueView<float>
    {
    }
}
