using System;

namespace LorriTra
{
    /// <summary>
    /// Reads the community gifts the managed player is using: a gift counts while its history entry
    /// is Active and its duration (the entry's override, else the gift's) has not run out since it
    /// was seen.
    /// </summary>
    public class CommunityGiftManager
    {
        private static CommunityGiftManager m_Instance = null;

        public static CommunityGiftManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new CommunityGiftManager();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Multiplier of the soft currency won in matches: 1 plus the largest active match bonus.
        /// </summary>
        public float GetMatchScBonus()
        {
            return 1f + GetBestActiveAmount(DataModel.CommunityGift.CommunityGiftType.WeekMatchScBonus, null);
        }

        /// <summary>
        /// The largest active reduction (a fraction of the price) of that type. A gift limited to a
        /// category counts only for that staff category (isStaff) or training category (otherwise).
        /// </summary>
        public float GetPriceReductionBonus(DataModel.CommunityGift.CommunityGiftType type, DataModel.StaffCategory staffCategory, DataModel.TrainingCategory trainingCategory, bool isStaff)
        {
            return GetBestActiveAmount(type, history =>
                isStaff ? (!history.staffCategoryOverride || history.staffCategoryType == staffCategory)
                        : (!history.trainingCategoryOverride || history.trainingCategory == trainingCategory));
        }

        /// <summary>
        /// Starts a community gift for the managed player from now: an Active history entry whose
        /// duration (seconds) and discount (a percentage) override the gift's, limited to one staff
        /// category and/or one training category when their override flag is set.
        /// </summary>
        public void CommunityGiftHasBeenUsed(string giftId, int duration, int discountPercent, bool staffCategoryOverride, DataModel.StaffCategory staffCategory, bool trainingCategoryOverride, DataModel.TrainingCategory trainingCategory)
        {
            DataModel.PlayerProfile.Inventory.CommunityGiftHistory history = new DataModel.PlayerProfile.Inventory.CommunityGiftHistory();
            history.idCommunityGift = giftId;
            history.communityGiftState = DataModel.PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.Active;
            history.seenTime = DataModelView.UnixTime.Now;
            history.overrideDuration = duration;
            history.overrideDiscountAmount = discountPercent / 100f;
            history.staffCategoryOverride = staffCategoryOverride;
            history.staffCategoryType = staffCategory;
            history.trainingCategoryOverride = trainingCategoryOverride;
            history.trainingCategory = trainingCategory;
            PlayerHelpers.GetManagedPlayerProfile()._source.inventory.listIDCommunityGiftsUsed.Add(history);
        }

        private float GetBestActiveAmount(DataModel.CommunityGift.CommunityGiftType type, Func<DataModel.PlayerProfile.Inventory.CommunityGiftHistory, bool> applies)
        {
            DataModelView.PlayerProfile profile = PlayerHelpers.GetManagedPlayerProfile();
            if (profile == null || GameConfiguration.communityGiftObject == null)
            {
                return 0f;
            }
            double now = DataModelView.UnixTime.Now;
            float best = 0f;
            foreach (DataModel.PlayerProfile.Inventory.CommunityGiftHistory history in profile._source.inventory.listIDCommunityGiftsUsed)
            {
                DataModel.CommunityGift gift = GameConfiguration.communityGiftObject.GetCommunityGift(history.idCommunityGift);
                if (gift == null || gift.communityGiftType != type
                    || history.communityGiftState != DataModel.PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.Active)
                {
                    continue;
                }
                int duration = history.overrideDuration > 0 ? history.overrideDuration : gift.duration;
                if (now >= history.seenTime + duration || (applies != null && !applies(history)))
                {
                    continue;
                }
                float amount = history.overrideDiscountAmount > 0 ? history.overrideDiscountAmount : gift.discountAmount;
                best = Math.Max(best, amount);
            }
            return best;
        }
    }
}
