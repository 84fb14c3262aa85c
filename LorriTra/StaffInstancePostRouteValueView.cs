/*
 * Binds a staff instance to a post-route value view without adding any members.
 */
using UnityEngine;

using LorriTra.DataModel;
using LorriTra.UI;

namespace LorriTra
{
    public class StaffInstancePostRouteValueView : PostRouteValueView<DataModel.StaffInstance>
    {
    }
}
