using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.Tennis
{
    /// <summary>
    /// One match of the bracket: the two participants' names (with their seed) and set scores, the
    /// winner's name highlighted, and the branch that joins the match to the next round; the
    /// bracket lines are coloured along the managed player's path.
    /// </summary>
    public class TournamentMatchItem : MonoBehaviour, IListItem
    {
        [SerializeField]
        private Text[] m_Names = new Text[0];

        [SerializeField]
        private Text[] m_Scores = new Text[0];

        [SerializeField]
        private Image[] m_PathImages = new Image[0];

        [SerializeField]
        private RectTransform m_Branch;

        [SerializeField]
        private Color m_DefaultPathColor = Color.grey;

        [SerializeField]
        private Color m_PlayerPathColor = Color.red;

        [SerializeField]
        private Color m_NameColor = Color.white;

        [SerializeField]
        private Color m_WinnerNameColor = Color.green;

        private TournamentMatch m_Match;

        private int m_ColumnIndex;

        private bool m_IsEven;

        /// <summary>
        /// The match shown; null draws an empty slot (a round not played yet).
        /// </summary>
        public object data
        {
            set
            {
                m_Match = value as TournamentMatch;
                Refresh();
            }
        }

        /// <summary>
        /// An even match is the upper of the two feeding the next round: its branch goes down.
        /// </summary>
        public bool isEven
        {
            set
            {
                m_IsEven = value;
                if (m_Branch)
                {
                    m_Branch.localScale = new Vector3(1f, m_IsEven ? 1f : -1f, 1f);
                }
            }
        }

        /// <summary>
        /// The bracket column the item stands in, from 0.
        /// </summary>
        public int columnIndex
        {
            get
            {
                return m_ColumnIndex;
            }
            set
            {
                m_ColumnIndex = value;
            }
        }

        /// <summary>
        /// The length of the branch to the next round; 0 hides it.
        /// </summary>
        public float branchWidth
        {
            set
            {
                if (m_Branch)
                {
                    m_Branch.gameObject.SetActive(value > 0f);
                    m_Branch.sizeDelta = new Vector2(m_Branch.sizeDelta.x, value);
                }
            }
        }

        public void ResetColorPath()
        {
            SetPathColor(m_DefaultPathColor);
        }

        private void Refresh()
        {
            PlayerProfileId winner = m_Match ? m_Match.GetWinner() : null;
            for (int i = 0; i < m_Names.Length; i++)
            {
                TournamentMatch.Participant participant = m_Match && i < m_Match.participants.Count ? m_Match.participants[i] : null;
                PlayerProfile profile = participant ? Game.currentGameState.playerProfileDB.GetPlayerProfile(participant.profileId) : null;
                m_Names[i].text = profile != null ? PlayerHelpers.GetNameToDisplayWithSeed(profile, false) : string.Empty;
                m_Names[i].color = participant && winner != null && participant.profileId == winner ? m_WinnerNameColor : m_NameColor;
            }
            for (int i = 0; i < m_Scores.Length; i++)
            {
                string score = string.Empty;
                if (m_Match && m_Match.matchLog)
                {
                    foreach (SetLog setLog in m_Match.matchLog.setLogs)
                    {
                        if (setLog.teamSetScores && i < setLog.teamSetScores.scoreEntries.Count)
                        {
                            score += (score.Length > 0 ? " " : string.Empty) + setLog.teamSetScores.scoreEntries[i].score;
                        }
                    }
                }
                m_Scores[i].text = score;
            }
            if (winner != null && winner.type == ProfileType.Player)
            {
                SetPathColor(m_PlayerPathColor);
            }
        }

        private void SetPathColor(Color color)
        {
            foreach (Image image in m_PathImages)
            {
                image.color = color;
            }
        }
    }
}
