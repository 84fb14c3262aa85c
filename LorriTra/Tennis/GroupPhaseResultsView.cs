using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.Tennis
{
    /// <summary>
    /// A group's standings table: one row a player, best first, in the UILimitedListNoData of its
    /// object; each row's texts are the name (with seed), the matches won and lost ("2-1") and the
    /// sets won and lost.
    /// </summary>
    [RequireComponent(typeof(UILimitedListNoData))]
    public class GroupPhaseResultsView : MonoBehaviour
    {
        public bool m_MustDisplayTitle = true;

        [SerializeField]
        private Text m_Title;

        public void DisplayPlayersResults(List<GroupPhaseResult.PlayerResult> results, string groupNameId)
        {
            if (m_Title)
            {
                m_Title.gameObject.SetActive(m_MustDisplayTitle);
                m_Title.text = I18N.GetFormat(groupNameId);
            }
            UILimitedListNoData rows = GetComponent<UILimitedListNoData>();
            for (int i = 0; i < rows.itemCapacity; i++)
            {
                Transform row = rows.GetInstanceAtDataIndex(i);
                row.gameObject.SetActive(i < results.Count);
                if (i >= results.Count)
                {
                    continue;
                }
                Text[] texts = row.GetComponentsInChildren<Text>(true);
                PlayerProfile profile = Game.currentGameState.playerProfileDB.GetPlayerProfile(results[i].profileId);
                texts[0].text = profile != null ? PlayerHelpers.GetNameToDisplayWithSeed(profile, false) : string.Empty;
                texts[1].text = results[i].matchesWon + "-" + results[i].matchesLost;
                texts[2].text = results[i].setsWon + "-" + results[i].setsLost;
            }
        }
    }
}
