/*
 * Shows one NPC definition, chosen by a 1-based rank, from the definitions array of a serialized
 * NPCDefinitionObject. SetRank turns the rank into an array index, stores the rank and assigns the
 * entry as the view's value. DoPerformUpdate then writes the name, flag, a "#rank" label and a
 * tennis level computed from the stored rank, and raises onNPCId with the entry's id. Awake
 * selects rank 1, so the view starts on the first entry when one exists.
 */
namespace LorriTra.UI
{
    using LorriTra;
    using UnityEngine;
    using UnityEngine.UI;
    using System;
    using LorriTra.Tennis;
    using LorriTra.DataModel;
    using _Scheduler;

    public class NPCDefinitionView : ValueViewBase<NPCDefinition>
    {
        /// <summary>
        /// A concrete subclass marked Serializable, so that a string-argument event can be wired in
        /// the Inspector.
        /// </summary>
        [Serializable]
        public class StringEvent : UnityEngine.Events.UnityEvent<string>
        {
        }

        [SerializeField]
        private NPCDefinitionObject m_NPCDefinitionObject;

        [SerializeField]
        private Text                m_NPCFullName;
        [SerializeField]
        private Image               m_NPCFlag;
        [SerializeField]
        private Text                m_NPCRankText;
        [SerializeField]
        private Text                m_NPCTennisLevelText;
        [SerializeField]
        private string              m_NPCTennisLevelFormat                  = "TENNIS LEVEL : {0}";
        [SerializeField]
        private bool                m_DisplayTennisLevelInPercentage        = true;
        [SerializeField]
        private DataModel.SkillInterpolationObject m_SkillInterpolationObject;

        [SerializeField]
        private StringEvent         onNPCId = new StringEvent();

        /// <summary>
        /// 1-based rank from the last SetRank call that succeeded. It stays 0 if even the rank-1
        /// call in Awake is rejected.
        /// </summary>
        private int                 m_NPCRank;

        protected override void Awake()
        {
			base.Awake();

			SetRank(1);
        }

        /// <summary>
        /// The float rank is truncated toward zero, so 2.7 selects rank 2, which is array index 1.
        /// </summary>
        public void SetRank(float rank)
        {
            if (m_NPCDefinitionObject == null || m_NPCDefinitionObject.definitions == null)
            {
                return;
            }

            // A rank outside 1..Length returns early and keeps the previous rank and value. For
            // example, 0.5 truncates to 0 and gives index -1, which is rejected.
            int rankI = (int)rank - 1;
            if(rankI < 0 || rankI >= m_NPCDefinitionObject.definitions.Length)
            {
                return;
            }

            m_NPCRank       = (int)rank;
            value           = m_NPCDefinitionObject.definitions[rankI];
        }

        public override void DoPerformUpdate()
        {
            if (value == null)
            {
                return;
            }

            // An empty first name skips the name update, because Substring(0, 1) would throw. A
            // first name starting with 'j' shows as "J", a space, then the last name.
            if(m_NPCFullName && value.firstName.Length > 0)
            {
                m_NPCFullName.text = value.firstName.Substring(0, 1).ToUpper() + " " + value.lastName;
            }

            if (m_NPCFlag)
            {
                m_NPCFlag.sprite = Sprites.GetSprite(value.countryCode);
            }

            if (m_NPCRankText)
            {
                m_NPCRankText.text = string.Format("#{0}", m_NPCRank);
            }

            if (m_NPCTennisLevelText)
            {
                // The level is derived from the stored rank and the interpolation asset, not from
                // fields of the definition itself.
                float tennisLevel = TennisLevel.CalculateFromRankSkillsInterpolation(m_SkillInterpolationObject, m_NPCRank, m_DisplayTennisLevelInPercentage);
                m_NPCTennisLevelText.text = string.Format(m_NPCTennisLevelFormat, tennisLevel);
            }

            // Fires on every refresh, even when the id has not changed.
            onNPCId.Invoke(value.id);
        }
    }
}
