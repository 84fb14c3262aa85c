/*
 * Shows the winner's full name together with the round that holds the match, plus the active
 * tournament's icon. Setting tournamentMatch or enabling the view queues it with Scheduler.
 * PerformUpdate writes anything only while the component is active, the text widget is assigned,
 * the match and its log exist and a game state is loaded; otherwise the widgets keep their old
 * content.
 */
namespace LorriTra.Tennis
{
    using DataModel;
    using UnityEngine.EventSystems;
    using UnityEngine;
    using UnityEngine.UI;
    using _Scheduler;

    public class MatchOutcomeView : UIBehaviour, IUpdatable
    {
        [SerializeField]
        private Text m_WinnerFullNameAndRoundText;

        [SerializeField]
        private Image m_TournamentDefinitionIconImage;

        /// <summary>
        /// Composite format in which {0} receives the winner's full name and {1} the round label.
        /// </summary>
        [SerializeField]
        private string m_WinnerFullNameAndRoundFormat = "{0} - {1}";

        private TournamentMatch m_TournamentMatch;

        public TournamentMatch tournamentMatch
        {
            get
            {
                return m_TournamentMatch;
            }
            set
            {
                m_TournamentMatch = value;
                Scheduler.Schedule(this);
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Queuing here as well means a match assigned while the view was disabled, and
            // therefore skipped by IsActive, is shown once the view is enabled again.
            Scheduler.Schedule(this);
        }

        public override bool IsActive()
        {
            return
                base.IsActive()
                && m_WinnerFullNameAndRoundText
                && m_TournamentMatch
                && m_TournamentMatch.matchLog;
        }

        public void PerformUpdate()
        {
            if (!this.IsActive() || !Game.currentGameState)
            {
                return;
            }

            string winnerFullName = string.Empty;
            Sprite tournamentIcon = null;
            string roundText = string.Empty;

            // Checks the winning player index against the bounds of the participant list. An index
            // outside it leaves the icon null and the text empty, and both are still written
            // below.
            if (Game.currentGameState && tournamentMatch && (tournamentMatch.participants.Count > tournamentMatch.matchLog.winningPlayerIndex && tournamentMatch.matchLog.winningPlayerIndex >= 0))
            {
                TournamentMatch.Participant participant = m_TournamentMatch.participants[tournamentMatch.matchLog.winningPlayerIndex];
                PlayerProfile playerProfile = Game.currentGameState.playerProfileDB.GetPlayerProfile(participant.profileId);

                if (playerProfile)
                {
                    winnerFullName = PlayerHelpers.GetFullName(playerProfile.personal, playerProfile.id.type == ProfileType.CPU);
                }

                Tournament currentTournament = Tournaments.GetActiveTournament();
                if (currentTournament)
                {
                    if (!string.IsNullOrEmpty(currentTournament.definition.iconId))
                    {
                        tournamentIcon = Sprites.GetSprite(currentTournament.definition.iconId);
                    }

                    // round counts the scanned turns, including the one that holds this match, so
                    // it is the 1-based turn number. A match in turns[1] ends the loop with round
                    // 2 and reads ROUND 2 WINNER; a match found in no turn yields the turn count.
                    int round = 0;
                    bool matchFound = false;
                    for (int i = 0; i < currentTournament.turns.Count && !matchFound; i++)
                    {
                        for (int j = 0; j < currentTournament.turns[i].matches.Count && !matchFound; j++)
                        {
                            if (currentTournament.turns[i].matches[j] == m_TournamentMatch)
                            {
                                matchFound = true;
                            }
                        }
                        round++;
                    }

                    string roundTextValue = string.Format("ROUND {0} WINNER", round);

                    // Without an active tournament no round is known, so the whole text stays
                    // empty even when the winner's name was found.
                    roundText = string.Format(m_WinnerFullNameAndRoundFormat, winnerFullName, roundTextValue);
                }
            }

            m_TournamentDefinitionIconImage.sprite = tournamentIcon;
            m_WinnerFullNameAndRoundText.text = roundText;
        }
    }
}
