using LorriTra.UI;

namespace LorriTra
{
    /// <summary>
    /// Gives the generic animator enum view a concrete DataModel.Gender type.
    /// </summary>
    public class GenderAnimatorEnumView : AnimatorEnumView<DataModel.Gender>
    {
    }
}
