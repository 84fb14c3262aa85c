using LorriTra.UI;

namespace LorriTra
{
    /// <summary>
    /// Gives the generic animator enum view a concrete DataModel.StaffCategory type.
    /// </summary>
    public class StaffCategoryAnimatorEnumView : AnimatorEnumView<DataModel.StaffCategory>
    {
    }
}
