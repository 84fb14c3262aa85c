/*
 * Turns one staff class record into values for many optional bound views, such as names, portrait,
 * costs and bonus. DoPerformUpdate starts from defaults, replaces them with the record's fields
 * when a value is set, and may replace names, gender, portrait and country with a per-country
 * variant for in-app-purchase staff. It then pushes each value to both a single binding and an
 * array binding through UIHelpers.SetViewValue. Last, it picks an animator background from the
 * unique bonus type, using SetUniqueBonusBackground for grouped types that swap a sprite before
 * firing the "other" background state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class StaffClassView : UI.ValueViewBase<DataModel.StaffClass>
    {
        /// <summary>
        /// Default sprite and text ids, used when no value is set or when the record's own id is
        /// empty; an empty id leaves the sprite null.
        /// </summary>
        [SerializeField, Header("Parameters")]
        string m_DefaultPortraitId;
        [SerializeField]
        string m_DefaultuniqueBonusIconID;
        [SerializeField]
        string m_DefaultuniqueBonusDescriptionID;
        
        
        /// <summary>
        /// Receives true when a staff class is set and false otherwise, so a layout can switch
        /// between a filled and an empty look.
        /// </summary>
        [SerializeField, Header("Bindings"), RestrictWithComponent(typeof(UI.IValueView<bool>))]
        Transform m_DataExistBoolView;
        
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<int>))]
        Transform m_Level;
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<int>))]
        Transform[] m_Levels;
        
        /// <summary>
        /// Not restricted like the other bindings because it may hold a two-value view taking the
        /// category plus the in-app-purchase flag; otherwise it is fed the category alone.
        /// </summary>
        [SerializeField]
        Transform m_Category;
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<DataModel.StaffCategory>))]
        Transform[] m_Categorys;

        [SerializeField]
        Text m_FirstName;
        [SerializeField]
        Text[] m_FirstNames;

        [SerializeField]
        Text m_LastName;
        [SerializeField]
        Text[] m_LastNames;

        [SerializeField]
        Text m_FullName;
        [SerializeField]
        Text[] m_FullNames;
        
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<DataModel.Gender>))]
        Transform m_Gender;
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<DataModel.Gender>))]
        Transform[] m_Genders;
        
        [SerializeField]
        Image m_Portrait;
        [SerializeField]
        Image[] m_Portraits;

        [SerializeField]
        Image m_Country;
        [SerializeField]
        Image[] m_Countrys;


        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<int>))]
        Transform m_RequiredExperienceLevel;
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<int>))]
        Transform[] m_RequiredExperienceLevels;

        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<int>))]
        Transform m_RequiredRank;
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<int>))]
        Transform[] m_RequiredRanks;

        /// <summary>
        /// Fed the discounted, rounded hiring cost computed in DoPerformUpdate, not the raw
        /// softCurrencyCost of the record.
        /// </summary>
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<int>))]
        Transform m_SoftCurrencyCost;
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<int>))]
        Transform[] m_SoftCurrencyCosts;

        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<float>))]
        Transform m_SalaryPercent;
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<float>))]
        Transform[] m_SalaryPercents;

        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<TimeSpan>))]
        Transform m_NegociationTime;
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<TimeSpan>))]
        Transform[] m_NegociationTimes;

        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<int>))]
        Transform m_ContractWeekDuration;
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<int>))]
        Transform[] m_ContractWeekDurations;

        [SerializeField]
        Image m_UniqueBonusIcon;
        [SerializeField]
        Image[] m_UniqueBonusIcons;

        [SerializeField]
        Text m_UniqueBonusDescription;
        [SerializeField]
        Text[] m_UniqueBonusDescriptions;

        /// <summary>
        /// Receives the background triggers chosen from the unique bonus type at the end of
        /// DoPerformUpdate.
        /// </summary>
        [SerializeField]
        Animator m_AnimatorStaffView;

        /// <summary>
        /// Gets the grouped bonus background sprite when SetUniqueBonusBackground finds one.
        /// </summary>
        [SerializeField]
        Image m_OtherUniqueBonusBackground;

        /// <summary>
        /// Accepts either the model record or its DataModelView wrapper, which is unwrapped through
        /// _source; a value of any other type, null included, leaves the current value as it is.
        /// </summary>
        public override object data
        {
            get
            {
                return base.data;
            }
            set
            {
                if(value is DataModel.StaffClass)
                {
                    base.value = (DataModel.StaffClass)value;
                }
                else if(value is DataModelView.StaffClass)
                {
                    base.value = ((DataModelView.StaffClass)value)._source;
                }
            }
        }

        /// <summary>
        /// Localizes first and last name separately and joins them with one space; it reads
        /// base.value with no null check, so it is only called here once a value is known to exist.
        /// </summary>
        public string GetFullName()
        {
            return I18N.GetFormat(base.value.firstName) + " " + I18N.GetFormat(base.value.lastName);
        }

        public override void DoPerformUpdate()
        {
            //initialize default variables
            int level = 0;
            // Defaults shown when no value is set: level 0, undefined category, empty names,
            // female gender, zero costs and times.
            DataModel.StaffCategory category = DataModel.StaffCategory.STAFF_CATEGORY_UNDEFINED;
            string firstName = string.Empty; 
            string lastName = string.Empty;
            string fullName = string.Empty;
            DataModel.Gender gender = DataModel.Gender.GENDER_FEMALE;
            Sprite portrait = null;

            if(m_DefaultPortraitId != string.Empty)
            {
                portrait = Sprites.GetSprite(m_DefaultPortraitId);
            }

            Sprite countryCode = null;

            int requiredExperienceLevel = 0;
            int requiredRank = 0;
            int softCurrencyCost = 0;
            float salaryPercent = 0f;
            TimeSpan negociationTime = TimeSpan.Zero;
            int contractWeekDuration = 0;

            Sprite uniqueBonusIconID = null;
            if (m_DefaultuniqueBonusIconID != string.Empty)
            {
                uniqueBonusIconID = Sprites.GetSprite(m_DefaultuniqueBonusIconID);
            }
            // The default description is localized up front; with a value set it is overwritten by
            // one of the two branches below.
            string uniqueBonusDescriptionID = I18N.GetFormat(m_DefaultuniqueBonusDescriptionID);

            float salaryCost = 0f;

            bool isFromInAppPurchase = false;

            // Every field read below depends on this check, and the same flag is sent to
            // m_DataExistBoolView.
            bool dataExist = base.value != null;
            
            if (dataExist)
            {
                level = base.value.level;
                category = base.value.category;
                firstName = I18N.GetFormat(base.value.firstName);
                lastName = I18N.GetFormat(base.value.lastName);
                fullName = GetFullName();

                //Speciality
                if (base.value.specialityID != string.Empty && m_FullName != null)
                {
                    // A speciality adds a second line in smaller grey rich text under the name, so
                    // the font is shrunk and left-aligned; rich text is switched on, with a
                    // warning, since otherwise the tags would show as literal text. The extra line
                    // also reaches m_FullNames, but only when m_FullName is bound.
                    m_FullName.fontSize = 16;
                    fullName += "\n<color=#6e757d><size=" + 13 + ">" + I18N.GetFormat(base.value.specialityID) + "</size></color>";
                    if (!m_FullName.supportRichText)
                    {
                        Debug.LogWarning("Warning : " + m_FullName.name + " " + this.gameObject.name + " don't support richtext but need to");
                        m_FullName.supportRichText = true;
                    }
                    m_FullName.alignment = TextAnchor.MiddleLeft;
                }

                // Gender is copied without a check, so it always replaces the female default when
                // a value is set.
                gender = base.value.gender;

                if (base.value.portraitId != string.Empty)
                {
                    portrait = Sprites.GetSprite(base.value.portraitId);
                }

                if (base.value.countryCode != string.Empty)
                {
                    countryCode = Sprites.GetSprite(base.value.countryCode);
                }

                requiredExperienceLevel = base.value.requiredExperienceLevel;
                requiredRank = base.value.requiredRank;
                softCurrencyCost = base.value.softCurrencyCost;
                salaryPercent = base.value.salaryPercent;
                // The record stores the negotiation time in seconds, for example 90 becomes a
                // TimeSpan of 1 minute 30 seconds.
                negociationTime = System.TimeSpan.FromSeconds(base.value.negociationTime);
                contractWeekDuration = base.value.contractWeekDuration;

                if(base.value.uniqueBonusIconID != string.Empty)
                {
                    uniqueBonusIconID = Sprites.GetSprite(base.value.uniqueBonusIconID);
                }
                // Character bonuses show their text as is; every other type passes
                // uniqueBonusValue into the localized format.
                if(base.value.uniqueBonusType == DataModel.UniqueBonusCategory.Character)
                {
                    uniqueBonusDescriptionID = I18N.GetFormat(base.value.uniqueBonusDescriptionID);
                }
                else
                {
                    uniqueBonusDescriptionID = I18N.Format(base.value.uniqueBonusDescriptionID, base.value.uniqueBonusValue);
                }

                // The reduction comes from the community gift for weekly staff hiring price in
                // this staff category. For example, a cost of 1000 with a reduction of 0.2 gives
                // 1000 × 0.8 = 800 before rounding by Util.Round.
                float reduction = CommunityGiftManager.Instance.GetPriceReductionBonus(DataModel.CommunityGift.CommunityGiftType.WeekStaffHiringPrice, base.value.category,DataModel.TrainingCategory.TRAINING_CATEGORY_UNDEFINED,true);
                salaryCost = global::Util.Round(softCurrencyCost * (1 -reduction));

                DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();

                // In-app-purchase staff may have a per-country variant, looked up by the managed
                // player's country code and the staff class id. It needs the flag, the loaded
                // localized table and a managed profile.
                if (base.value.isFromInAppPurchase && GameConfiguration.staffClassLocalizedObject != null && playerProfile != null)
                {
                    DataModel.StaffClassLocalized staffClassLocalized = GameConfiguration.staffClassLocalizedObject.GetStaffClassLocalizedObjectByLocalizationAndStaff(playerProfile._source.personal.countryCode, base.value.staffClassId);
                    if(staffClassLocalized != null)
                    {
                        firstName = I18N.GetFormat(staffClassLocalized.firstName);
                        lastName = I18N.GetFormat(staffClassLocalized.lastName);
                        // The rebuilt full name carries no speciality line, even if one was
                        // appended above.
                        fullName = firstName + " " + lastName;
                        gender = staffClassLocalized.gender;

                        if (staffClassLocalized.portraitId != string.Empty)
                        {
                            portrait = Sprites.GetSprite(staffClassLocalized.portraitId);
                        }

                        if (staffClassLocalized.countryCode != string.Empty)
                        {
                            countryCode = Sprites.GetSprite(staffClassLocalized.countryCode);
                        }

                        // Set only when a localized variant was found, so a purchasable staff
                        // class without one is still shown with normal styling in the category
                        // view.
                        isFromInAppPurchase = true;
                    }
                }
            }

            UIHelpers.SetViewValue(m_DataExistBoolView, dataExist);
            UIHelpers.SetViewValue(m_Level, level);
            UIHelpers.SetViewValue(m_Levels, level);
            // A category view that also takes a bool gets the in-app-purchase flag as its second
            // value; any other category view gets the category alone.
            UI.ValueViewBase<DataModel.StaffCategory, bool> categoryViewBase = null;
            if (m_Category != null)
            {
                categoryViewBase = m_Category.GetComponent<UI.ValueViewBase<DataModel.StaffCategory, bool>>();
            }
            if (categoryViewBase != null)
            {
                categoryViewBase.value = category;
                categoryViewBase.value2 = isFromInAppPurchase;
            }
            else
            {
                UIHelpers.SetViewValue(m_Category, category);
            }
            UIHelpers.SetViewValue(m_Categorys, category);
            UIHelpers.SetViewValue(m_FirstName, firstName);
            UIHelpers.SetViewValue(m_FirstNames, firstName);
            UIHelpers.SetViewValue(m_LastName, lastName);
            UIHelpers.SetViewValue(m_LastNames, lastName);
            UIHelpers.SetViewValue(m_FullName, fullName);
            UIHelpers.SetViewValue(m_FullNames, fullName);
            UIHelpers.SetViewValue(m_Gender, gender);
            UIHelpers.SetViewValue(m_Genders, gender);
            UIHelpers.SetViewValue(m_Portrait, portrait);
            UIHelpers.SetViewValue(m_Portraits, portrait);
            UIHelpers.SetViewValue(m_Country, countryCode);
            UIHelpers.SetViewValue(m_Countrys, countryCode);
            UIHelpers.SetViewValue(m_RequiredExperienceLevel, requiredExperienceLevel);
            UIHelpers.SetViewValue(m_RequiredExperienceLevels, requiredExperienceLevel);
            UIHelpers.SetViewValue(m_RequiredRank, requiredRank);
            UIHelpers.SetViewValue(m_RequiredRanks, requiredRank);
            UIHelpers.SetViewValue(m_SalaryPercent, salaryPercent);
            UIHelpers.SetViewValue(m_SalaryPercents, salaryPercent);
            UIHelpers.SetViewValue(m_NegociationTime, negociationTime);
            UIHelpers.SetViewValue(m_NegociationTimes, negociationTime);
            UIHelpers.SetViewValue(m_ContractWeekDuration, contractWeekDuration);
            UIHelpers.SetViewValue(m_ContractWeekDurations, contractWeekDuration);
            UIHelpers.SetViewValue(m_UniqueBonusIcon, uniqueBonusIconID);
            UIHelpers.SetViewValue(m_UniqueBonusIcons, uniqueBonusIconID);
            UIHelpers.SetViewValue(m_UniqueBonusDescription, uniqueBonusDescriptionID);
            UIHelpers.SetViewValue(m_UniqueBonusDescriptions, uniqueBonusDescriptionID);
            // The cost bindings get salaryCost, which stays 0 when no value is set.
            UIHelpers.SetViewValue(m_SoftCurrencyCost, salaryCost);
            UIHelpers.SetViewValue(m_SoftCurrencyCosts, salaryCost);


            // Runs only when an animator is bound and base.value tests true, so the background is
            // left unchanged with no data.
            if(m_AnimatorStaffView && base.value)
            {
                switch(base.value.uniqueBonusType)
                {
                    // The four surface bonus types each have their own animator state.
                    case DataModel.UniqueBonusCategory.BonusTableClay:
                        m_AnimatorStaffView.SetTrigger("StaffBackgroundClay");
                        break;
                    case DataModel.UniqueBonusCategory.BonusTableGrass:
                        m_AnimatorStaffView.SetTrigger("StaffBackgroundGrass");
                        break;
                    case DataModel.UniqueBonusCategory.BonusTableHard:
                        m_AnimatorStaffView.SetTrigger("StaffBackgroundHard");
                        break;
                    case DataModel.UniqueBonusCategory.BonusTableIndoor:
                        m_AnimatorStaffView.SetTrigger("StaffBackgroundIndoor");
                        break;
                    // Bonus types are grouped in pairs onto a shared background id, which
                    // SetUniqueBonusBackground turns into a sprite id.
                    case DataModel.UniqueBonusCategory.PointsDecimals:
                    case DataModel.UniqueBonusCategory.HeatHappiness:
                        SetUniqueBonusBackground("TACTICS");
                        break;
                    case DataModel.UniqueBonusCategory.AEBaseLimit:
                    case DataModel.UniqueBonusCategory.Endurance:
                        SetUniqueBonusBackground("ENERGY");
                        break;
                    case DataModel.UniqueBonusCategory.IncomeMultiplier:
                    case DataModel.UniqueBonusCategory.ClothingMalus:
                        SetUniqueBonusBackground("SPONSOR");
                        break;
                    case DataModel.UniqueBonusCategory.TennisLevel:
                        SetUniqueBonusBackground("TENNIS_LEVEL");
                        break;
                    case DataModel.UniqueBonusCategory.FinalSet:
                        SetUniqueBonusBackground("FINAL_SET");
                        break;
                    case DataModel.UniqueBonusCategory.TieBreak:
                        SetUniqueBonusBackground("TIE_BREAK");
                        break;
                    // Every type not listed, Character included, uses the default background.
                    default:
                        m_AnimatorStaffView.SetTrigger("StaffBackgroundDefault");
                        break;

                }
            }
        }

        /// <summary>
        /// Builds the sprite id from a fixed prefix, for example "TACTICS" gives
        /// "ID_ICON_STAFF_BACKGROUND_TACTICS". It is called only from the switch above, after
        /// m_AnimatorStaffView was checked.
        /// </summary>
        private void SetUniqueBonusBackground(string bgId)
        {
            string backgroundId = "ID_ICON_STAFF_BACKGROUND_" + bgId;
            // The sprite is swapped only when a staff class id exists, the image is bound and the
            // sprite is registered; otherwise the default background is used.
            if(base.value != null && base.value.staffClassId != null && base.value.staffClassId != string.Empty && 
                m_OtherUniqueBonusBackground != null && Sprites.HasSprite(backgroundId))
            {
                m_OtherUniqueBonusBackground.sprite = Sprites.GetSprite(backgroundId);
                m_AnimatorStaffView.SetTrigger("StaffBackgroundOther");
            }
            else
            {
                // Clears any pending "other" trigger so that it cannot fire after the default one
                // when a later record has no matching sprite.
                m_AnimatorStaffView.ResetTrigger("StaffBackgroundOther");
                m_AnimatorStaffView.SetTrigger("StaffBackgroundDefault");
            }
        }
    }

}
