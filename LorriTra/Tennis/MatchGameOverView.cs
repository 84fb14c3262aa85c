/*
 * Fills the end-of-match screen once a match has a decided winner. The tournamentMatch setter
 * stores the match and queues the view with Scheduler, and PerformUpdate, run through IUpdatable,
 * reads the match log, the current game state's profile database and the active tournament. It
 * first gathers every value into locals that start empty or null, then writes them to whichever
 * serialized widgets are assigned. Unassigned widgets are skipped, and data that cannot be found
 * blanks its widget without stopping the update.
 */
namespace LorriTra.Tennis
{
    using DataModel;
    using UnityEngine.EventSystems;
    using UnityEngine;
    using UnityEngine.UI;
    using _Scheduler;
    using UI;

    public class MatchGameOverView : UIBehaviour, IUpdatable
    {
        /// <summary>
        /// Bool parameter set on each player name animator; it is true for the side whose team
        /// index matches the winning team.
        /// </summary>
        [SerializeField]
        private string m_WinnerNameAnimatorProperty = "IsWinner";

        [SerializeField]
        private Text m_WinnerFullNameText;

        [SerializeField]
        private PlayerLineView m_Player1LineView;

        [SerializeField]
        private PlayerLineView m_Player2LineView;

        [SerializeField]
        private Animator m_Player1NameAnimator;

        [SerializeField]
        private Animator m_Player2NameAnimator;

        [SerializeField]
        private Image m_Player1Image;

        [SerializeField]
        private Image m_Player2Image;

        [SerializeField]
        private Image m_TournamentSurfaceBackground;

        [SerializeField]
        private Image m_TournamentDefinitionIconImage;

        [SerializeField]
        private Text m_TimeText;

        /// <summary>
        /// Driven through m_WinnerAnimatorProperty, which is set true when team 0 won and false
        /// otherwise.
        /// </summary>
        [SerializeField]
        private Animator m_WinnerAnimator;

        [SerializeField]
        private string m_WinnerAnimatorProperty = "WinnerIndex";

        /// <summary>
        /// The player images show m_WinnerSprite on the winning side and this sprite on the other
        /// side.
        /// </summary>
        [SerializeField]
        private Sprite m_LoserSprite;

        [SerializeField]
        private Sprite m_WinnerSprite;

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
                // Every assignment queues a refresh, including null or the same match again;
                // PerformUpdate then returns early through IsActive when there is no decided
                // winner.
                Scheduler.Schedule(this);
            }
        }

        /// <summary>
        /// Replaces the base check entirely, so it ignores whether the component is enabled; it is
        /// true only when a match, its log and a winner all exist.
        /// </summary>
        public override bool IsActive()
        {
            return
                m_TournamentMatch
                && m_TournamentMatch.matchLog
                && m_TournamentMatch.matchLog.hasAWinner;
        }

        public void PerformUpdate()
        {
            if (!IsActive())
            {
                return;
            }

            // These defaults assume team 0 won. Only a winning team index of 1 swaps the sprites
            // below, so any other index keeps player 1 as the winner.
            Sprite player1Sprite = m_WinnerSprite;
            Sprite player2Sprite = m_LoserSprite;
            string fullName = string.Empty;
            PlayerProfile playerProfile1 = null;
            PlayerProfile playerProfile2 = null;
            Sprite backgroundSprite = null;
            Sprite tournamentIcon = null;
            Material backgroundSkinned = null;
            string timeValue = string.Empty;

            GameState currentGameState = Game.currentGameState;
            Tournament currentTournament = Tournaments.GetActiveTournament();

            int winnerTeam = m_TournamentMatch.matchLog.winningTeamIndex;
            if (winnerTeam == 1)
            {
                player1Sprite = m_LoserSprite;
                player2Sprite = m_WinnerSprite;
            }

            // The winner's name comes from the participant at the log's winning player index. That
            // participant is looked up in the profile database only when both the game state and
            // the database exist.
            TournamentMatch.Participant winner = m_TournamentMatch.participants[m_TournamentMatch.matchLog.winningPlayerIndex];
            var winnerProfile = currentGameState && currentGameState.playerProfileDB ? currentGameState.playerProfileDB.GetPlayerProfile(winner.profileId) : null;

            if (winnerProfile != null)
            {
                // The bool argument tells GetFullName whether the winner is a CPU profile.
                fullName = PlayerHelpers.GetFullName(winnerProfile.personal, winnerProfile.id.type == ProfileType.CPU);
            }

            // Participants 0 and 1 fill the two player lines. In a match with fewer participants,
            // the missing profile stays null and null is assigned to its line view.
            if (currentGameState && currentGameState.playerProfileDB)
            {
                if (m_TournamentMatch.participants.Count > 0)
                {
                    playerProfile1 = currentGameState.playerProfileDB.GetPlayerProfile(m_TournamentMatch.participants[0].profileId);
                }

                if (m_TournamentMatch.participants.Count > 1)
                {
                    playerProfile2 = currentGameState.playerProfileDB.GetPlayerProfile(m_TournamentMatch.participants[1].profileId);
                }
            }

            // The icon and the surface skin both come from the active tournament's definition.
            // Empty ids leave the icon, sprite and material null, which clears those images.
            if (currentTournament && !string.IsNullOrEmpty(currentTournament.definition.iconId))
            {
                tournamentIcon = Sprites.GetSprite(currentTournament.definition.iconId);
            }

            if (currentTournament && !string.IsNullOrEmpty(currentTournament.definition.surfaceId))
            {
                TournamentSurfaceSkin surface = GameConfiguration.GetSurfaceSkin(currentTournament.definition.surfaceId);

                if (surface != null)
                {
                    backgroundSprite = surface.surfaceBackgroundSprite;
                    backgroundSkinned = surface.surfaceSkinnedBarMaterial;
                }
            }

            // The duration is shown as hours plus zero-padded minutes. For example, 3725 seconds
            // is 1 hour, 2 minutes and 5 seconds, formatted as 1h02. Seconds are dropped, and
            // TimeSpan.Hours holds only the hours beyond whole days.
            System.TimeSpan timeSpan = System.TimeSpan.FromSeconds(m_TournamentMatch.matchLog.matchTotalDuration);

            string seconds = timeSpan.Minutes >= 10 ? timeSpan.Minutes.ToString() : "0" + timeSpan.Minutes.ToString();
            timeValue = string.Format("{0}h{1}", timeSpan.Hours, seconds);

            if (m_Player1LineView)
            {
                m_Player1LineView.value = playerProfile1;
            }

            if (m_Player1NameAnimator)
            {
                // Each name animator gets a bool for its own side, so exactly one is true when the
                // winning team index is 0 or 1.
                m_Player1NameAnimator.SetBool(m_WinnerNameAnimatorProperty, winnerTeam == 0);
            }

            if (m_Player2LineView)
            {
                m_Player2LineView.value = playerProfile2;
            }

            if (m_Player2NameAnimator)
            {
                m_Player2NameAnimator.SetBool(m_WinnerNameAnimatorProperty, winnerTeam == 1);
            }

            if (m_TournamentDefinitionIconImage)
            {
                m_TournamentDefinitionIconImage.sprite = tournamentIcon;
            }

            if (m_TimeText)
            {
                m_TimeText.text = timeValue;
            }

            if (m_WinnerAnimator)
            {
                m_WinnerAnimator.SetBool(m_WinnerAnimatorProperty, winnerTeam == 0);
            }

            if (m_TournamentSurfaceBackground)
            {
                // The sprite and the material come from the same surface skin, or both stay null.
                m_TournamentSurfaceBackground.sprite = backgroundSprite;
                m_TournamentSurfaceBackground.material = backgroundSkinned;
            }

            if (m_WinnerFullNameText)
            {
                m_WinnerFullNameText.text = fullName;
            }

            if (m_Player1Image)
            {
                m_Player1Image.sprite = player1Sprite;
            }

            if (m_Player2Image)
            {
                m_Player2Image.sprite = player2Sprite;
            }
        }
    }
}
