using UnityEngine;
using LorriTra.DataModelView;


namespace LorriTra
{
    /// <summary>
    /// View to display an existing StaffInstanceCost or a null reference (See ValueViewBase for more details)
    /// </summary>
    public class StaffInstanceCostView : UI.ValueViewBase<DataModel.StaffInstance>
    {
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<int>))]
        Transform m_CompleteHCCost;

        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<bool>))]
        Transform[] m_EnoughMoney = new Transform[] { };

        /// <summary>
		/// Called by Unity before Destroying the object.
		/// </summary>
		protected override void OnDestroy()
        {
            GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdateHCCost);
            base.OnDestroy();
        }

        /// <summary>
        /// Registers on every update, replacing any earlier registration; the final removal is in
        /// OnDestroy.
        /// </summary>
        public override void DoPerformUpdate()
        {
            GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdateHCCost);
            GlobalEvents.AddListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdateHCCost);
            UpdateHCCost();
        }

        /// <summary>
        /// The int argument from the currency-change event is ignored; the default lets it be
        /// called directly.
        /// </summary>
        public void UpdateHCCost(int useless = -1)
        {
            //initialize default variables
            int hccost = 0;

            //go retrieve the data from the profile.

            if (base.value && !string.IsNullOrEmpty(base.value.staffClassId) && Game.gameState != null)
            {
                // Always reads the first player's inventory, not the managed profile.
                PlayerProfile profile = Game.gameState.players.firstPlayer;

                DataModelView.StaffInstance staffInstance = profile.inventory.GetStaffInstance(base.value.staffInstanceId);
                // An instance missing from the inventory returns before the views are fed, so they
                // keep their previous cost and money state.
                if(staffInstance == null)
                {
                    return;
                }

                hccost = staffInstance.CalculateSpeedUpHiringCost();
            }

            // Zero is shown when there is no data or no game state, and zero also counts as
            // affordable for the enough-money views.
            UIHelpers.ApplyToType<UI.IValueView<int>>(m_CompleteHCCost, (UI.IValueView<int> v) => { v.value = hccost; });

            //Feed the view
            UIHelpers.SetViewValue(m_EnoughMoney, PlayerHelpers.HasEnoughHC(hccost));
        }
    }
}
