/*
 * Fills the calendar's ranking-points panel, which sets a tournament beside the previous year's
 * one. SetRankingPointsDetails is the entry point, and its order matters: it zeroes both stored
 * scores and re-shows the previous-year widgets, then fills or blanks the previous column, then
 * fills the current column. Only after that does it run the two variation methods, which read the
 * scores that SetYearTournamentDetails stored in m_PreviousYearTotalWonPoint and
 * m_CurrentYearTotalWonPoint. Results come from saved calendar data through PlayerHelpers, or from
 * the active tournament's turns while the current tournament is running. The active flag also
 * decides whether tips and before/after rank comparisons are shown.
 */
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
  public class CalendarRankingPointsDetails : MonoBehaviour
  {
    #region Previous tournament data
    [SerializeField]
    [Header("Previous year details")]
    private Image m_PreviousLogoTournament;
    /// <summary>
    /// Container whose children are single star images; SetStarCounter shows the first starCount of
    /// them.
    /// </summary>
    [SerializeField]
    private GameObject m_PreviousStarsCounter;
    [SerializeField]
    private Text m_PreviousBracketPosition;
    [SerializeField]
    private Text m_PreviousPointsWon;
    [SerializeField]
    private Text m_NoneTournament;
    [SerializeField]
    private Image m_ShadowTournament;
    #endregion

    #region Current tournament data
    [SerializeField]
    [Header("Current year details")]
    private Image m_CurrentLogoTournament;
    [SerializeField]
    private GameObject m_CurrentStarsCounter;
    [SerializeField]
    private Text m_CurrentBracketPosition;
    [SerializeField]
    private Text m_CurrentPointsWon;
    /// <summary>
    /// Shown, together with the tips background, only while the current tournament is the active
    /// one.
    /// </summary>
    [SerializeField]
    private Image m_CurrentTournamentBackground;
    #endregion

    #region Ranking Delta field
    /// <summary>
    /// Points gained or lost between the previous and current tournament, coloured green, red or
    /// neutral by sign.
    /// </summary>
    [SerializeField]
    [Header("Points variation between years")]
    private Text m_PointsWonVariationBetweenYears;
    #endregion

    #region Tournaments Tips
    [SerializeField]
    [Header("Week variation array")]
    private Text m_TipsText;
    [SerializeField]
    private Image m_BackgroundTips;
    #endregion

    #region Points field
    [SerializeField]
    [Header("Points field")]
    private Text m_TotalPointsVariation;
    [SerializeField]
    private Text m_TotalPointsDeltaVariation;

    /// <summary>
    /// For a gain the arrow is rotated +90 degrees around z, and for a loss -90; when the delta is
    /// zero the separate no-variation image is shown instead.
    /// </summary>
    [SerializeField]
    private Image m_PointsVariationArrow;
    [SerializeField]
    private Image m_NoPointsVariationArrow;
    #endregion

    #region Rank field
    [SerializeField]
    [Header("Rank field")]
    private Text m_RankVariation;
    [SerializeField]
    private Text m_RankVariationDelta;

    [SerializeField]
    private Image m_RankVariationArrow;
    [SerializeField]
    private Image m_NoRankVariationArrow;
    #endregion

    /// <summary>
    /// Score of each column's tournament, written by SetYearTournamentDetails and read by both
    /// variation methods; both are reset to 0 at the start of every SetRankingPointsDetails call.
    /// </summary>
    private int m_PreviousYearTotalWonPoint = 0;
    private int m_CurrentYearTotalWonPoint = 0;

    #region Formats
    /// <summary>
    /// These colours apply to delta texts; the Arrow colours below tint the arrow images.
    /// </summary>
    [SerializeField]
    [Header("Colors")]
    private Color m_GreenColor = Color.black;
    [SerializeField]
    private Color m_RedColor = Color.black;
    [SerializeField]
    private Color m_NeutralColor = Color.black;

    [SerializeField]
    private Color m_GreenColorArrow = Color.green;
    [SerializeField]
    private Color m_RedColorArrow = Color.red;
    [SerializeField]
    private Color m_NeutralColorArrow = Color.grey;

    /// <summary>
    /// Composite format where {0} is the score and {1} is the localized singular or plural points
    /// label.
    /// </summary>
    [SerializeField]
    [Header("Format Text")]
    private string m_FormatPointWon = string.Empty;

    [SerializeField]
    [Header("Localization ID")]
    private string m_PointWonLocID = string.Empty;
    [SerializeField]
    private string m_PointsWonLocID = string.Empty;

    /// <summary>
    /// Format that builds a localization ID from {0} total rounds and {1} rounds played; the
    /// resulting ID is then looked up through I18N.GetFormat.
    /// </summary>
    [SerializeField]
    [Header("Format Localization ID")]
    private string m_FormatRoundTournamentLocID = string.Empty;

    /// <summary>
    /// Takes two arguments (before, after) and serves both the total-points text and the rank text
    /// when no tournament is running; the current-tournament ID below takes a single value.
    /// </summary>
    [SerializeField]
    private string m_PointsVariationLocID = "ID_CALENDAR_DETAILS_POINTS_VARIATION";
    [SerializeField]
    private string m_PointsVariationCurrentTournamentLocID = "ID_CALENDAR_DETAILS_POINTS_VARIATION_CURRENT_TOURNAMENT";
    #endregion

    /// <summary>
    /// Shows the first total children of the container and hides the rest, switching only those
    /// whose active state differs. A total above the child count shows them all, and 0 hides them
    /// all.
    /// </summary>
    private void SetStarCounter(ref GameObject starsTournament, int total)
    {
      var activeStar = 0;
      for (var i = 0; i < starsTournament.transform.childCount; ++i)
      {
        if (activeStar < total)
        {
          if (!starsTournament.transform.GetChild(i).gameObject.activeSelf)
            starsTournament.transform.GetChild(i).gameObject.SetActive(true);
          activeStar++;
        }
        else
        {
          if (starsTournament.transform.GetChild(i).gameObject.activeSelf)
            starsTournament.transform.GetChild(i).gameObject.SetActive(false);
        }
      }
    }

    /// <summary>
    /// For example, totalRound 8 with currentRound 9 passes 9 and 9 to the format, while 8 and 3
    /// pass unchanged.
    /// </summary>
    private string GetStringForRound(int totalRound, int currentRound)
    {
      if (currentRound > totalRound) // In the case of finals game, currentRound might be equal to 9 or 5 but total round will always be 8.
        totalRound++;
      return string.Format(m_FormatRoundTournamentLocID, totalRound, currentRound);
    }

    /// <summary>
    /// Fills one column from a tournament. currentYearTournament picks the current or previous
    /// widgets and score field, and isThisTournamentCurrentTournament picks whether results come
    /// from the active tournament's turns or from the saved calendar record. turnCount and
    /// turnPlayedCount start at 1, so a missing save still yields a round label.
    /// </summary>
    private void SetYearTournamentDetails(TournamentDefinition tournament, bool currentYearTournament, bool isThisTournamentCurrentTournament)
    {
      var tournamentWon = false;
      var turnCount = 1;
      var turnPlayedCount = 1;

      TournamentCalendarSave tournamentCalendarSave = null;
      System.Collections.Generic.List<TournamentMatchCalendarSave> matches = null;
      System.Collections.Generic.List<TournamentTurn> activeTournamentTurns = null;

      if (!isThisTournamentCurrentTournament)
      {
        // A finished tournament's results come from its save, found by season and week; without a
        // save the defaults stay, matches stays null, and the score below ends up 0.
        tournamentCalendarSave = PlayerHelpers.GetTournamentCalendarSaveBySeasonTime(tournament.seasonNumber, tournament.weekNumber);
        if (tournamentCalendarSave != null)
        {
          matches = tournamentCalendarSave.playerTournamentMatchs;
          tournamentWon = PlayerHelpers.HasPlayerWonTheTournament(tournamentCalendarSave, tournament);
          turnCount = tournament.turnCount;
          turnPlayedCount = matches.Count;
        }
        else
        {
          Debug.LogError("No tournament");
        }
      }
      else if (!currentYearTournament && tournament != null)
      {
        tournamentCalendarSave = PlayerHelpers.GetTournamentCalendarSaveBySeasonTime(tournament.seasonNumber, tournament.weekNumber);
        if (tournamentCalendarSave != null)
        {
          matches = tournamentCalendarSave.playerTournamentMatchs;
          tournamentWon = PlayerHelpers.HasPlayerWonTheTournament(tournamentCalendarSave, tournament);
          turnCount = tournament.turnCount;
          turnPlayedCount = matches.Count;
        }
      }
      else
      {
        // For a running tournament, rounds played are the active tournament's turns so far, and it
        // is never treated as won.
        activeTournamentTurns = Tournaments.GetActiveTournament().turns;
        tournamentWon = false;
        turnCount = tournament.turnCount;
        turnPlayedCount = activeTournamentTurns.Count;
      }

      /* When in bracket view, a player logo won't appear with trophy highlighted gray. Later, user will see this in 'Trophy Case'. */
      if (currentYearTournament && isThisTournamentCurrentTournament)
        tournamentWon = false;

      if (tournamentWon && turnCount > turnPlayedCount)
        turnCount = turnPlayedCount;

      if (currentYearTournament) // Set Logo
        m_CurrentLogoTournament.sprite = Sprites.GetSprite(tournament.iconId);
      else
        m_PreviousLogoTournament.sprite = Sprites.GetSprite(tournament.iconId);

      if (currentYearTournament) // Set star counter
        SetStarCounter(ref m_CurrentStarsCounter, tournament.starCount);
      else
        SetStarCounter(ref m_PreviousStarsCounter, tournament.starCount);

      // The winner label replaces the round label. Otherwise the label comes from turnCount and
      // turnPlayedCount; for example, 8 turns with 3 saved matches passes 8 and 3 to
      // GetStringForRound.
      if (currentYearTournament) // Set bracket position
      {
        if (tournamentWon)
          m_CurrentBracketPosition.text = I18N.GetFormat("ID_CALENDAR_DETAILS_RESULT_WINNER");
        else
          m_CurrentBracketPosition.text = I18N.GetFormat(GetStringForRound(turnCount, turnPlayedCount));
      }
      else
      {
        if (tournamentWon)
          m_PreviousBracketPosition.text = I18N.GetFormat("ID_CALENDAR_DETAILS_RESULT_WINNER");
        else
          m_PreviousBracketPosition.text = I18N.GetFormat(GetStringForRound(turnCount, turnPlayedCount));
      }

      // A score of 0 is kept when no score was found; it still goes into the running total below.
      var score = 0;
      // A running tournament is scored by its turns so far with won forced false; a saved one is
      // scored by its match count and the won flag.
      if (isThisTournamentCurrentTournament && activeTournamentTurns != null) // we need to handle the case where the tournament is in progress
      {
        score = PlayerHelpers.GetScoreOfTournamentByCategory(tournament, activeTournamentTurns.Count, false);
        if (!currentYearTournament && matches != null) // current year tournament is the one completed
        {
          score = PlayerHelpers.GetScoreOfTournamentByCategory(tournament, matches.Count, tournamentWon);
        }
      }
      else if (matches != null)
      {
        score = PlayerHelpers.GetScoreOfTournamentByCategory(tournament, matches.Count, tournamentWon);
      }
      var wonPoints = string.Empty;
      // Only a score of exactly 1 uses the singular label; 0 uses the plural one.
      if (score != 1)
        wonPoints = string.Format(m_FormatPointWon, score, I18N.GetFormat(m_PointsWonLocID));
      else
        wonPoints = string.Format(m_FormatPointWon, score, I18N.GetFormat(m_PointWonLocID));

      // The score is stored as well as shown, because the variation methods compare these two
      // totals afterwards.
      if (currentYearTournament)
      {
        m_CurrentPointsWon.text = wonPoints;
        m_CurrentYearTotalWonPoint = score;
      }
      else
      {
        m_PreviousPointsWon.text = wonPoints;
        m_PreviousYearTotalWonPoint = score;
      }

      if (!isThisTournamentCurrentTournament) // We only want to see Tips and Background of tournament not completed
      {
        m_BackgroundTips.gameObject.SetActive(false);
        m_CurrentTournamentBackground.gameObject.SetActive(false);
      }
      else
      {
        m_BackgroundTips.gameObject.SetActive(true);
        m_CurrentTournamentBackground.gameObject.SetActive(true);
      }
    }

    /// <summary>
    /// When state is true, the previous-year logo, stars, bracket text and shadow are shown and the
    /// none label is hidden; false does the reverse. The points text isn't toggled here, so
    /// DisablePreviousTournamentDetails writes a zero into it instead.
    /// </summary>
    private void SetStatePreviousYearDetails(bool state)
    {
      if (m_NoneTournament.gameObject.activeSelf != !state)
        m_NoneTournament.gameObject.SetActive(!state);

      if (m_ShadowTournament.gameObject.activeSelf != state)
        m_ShadowTournament.gameObject.SetActive(state);

      if (m_PreviousLogoTournament.gameObject.activeSelf != state)
        m_PreviousLogoTournament.gameObject.SetActive(state);

      if (m_PreviousStarsCounter.gameObject.activeSelf != state)
        m_PreviousStarsCounter.gameObject.SetActive(state);

      if (m_PreviousBracketPosition.gameObject.activeSelf != state)
        m_PreviousBracketPosition.gameObject.SetActive(state);
    }

    /// <summary>
    /// Runs first on every refresh, so a column disabled by an earlier call is visible again and
    /// both totals start at 0, which is what a missing previous tournament contributes to the
    /// deltas.
    /// </summary>
    private void ResetPreviousTournamentDetails()
    {
      SetStatePreviousYearDetails(true);

      m_PreviousYearTotalWonPoint = 0;
      m_CurrentYearTotalWonPoint = 0;
    }

    private void DisablePreviousTournamentDetails()
    {
      SetStatePreviousYearDetails(false);

      // 0 takes the plural label, matching the singular/plural rule in SetYearTournamentDetails.
      m_PreviousPointsWon.text = string.Format(m_FormatPointWon, 0, I18N.GetFormat(m_PointsWonLocID));
    }

    /// <summary>
    /// The delta is current minus previous score. For example, 45 - 30 gives +15 with the plural
    /// add key in green, and 29 - 30 gives -1 with the singular minus key, where Mathf.Abs passes
    /// 1. Both branches write the same text; activeTournament only decides whether the tips text is
    /// shown.
    /// </summary>
    private void SetDeltaWonPointsBetweenYears(bool activeTournament)
    {
      if (activeTournament)
      {
        var deltaPointsWon = m_CurrentYearTotalWonPoint - m_PreviousYearTotalWonPoint;

        if (deltaPointsWon > 0)
        {
          if (deltaPointsWon == 1)
            m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_ADD_PT", deltaPointsWon);
          else
            m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_ADD_PTS", deltaPointsWon);

          m_PointsWonVariationBetweenYears.color = m_GreenColor;
        }
        else if (deltaPointsWon < 0)
        {
          if (deltaPointsWon == -1)
            m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_MINUS_PT", Mathf.Abs(deltaPointsWon));
          else
            m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_MINUS_PTS", Mathf.Abs(deltaPointsWon));

          m_PointsWonVariationBetweenYears.color = m_RedColor;
        }
        else
        {
          m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_PTS", deltaPointsWon);
          m_PointsWonVariationBetweenYears.color = m_NeutralColor;
        }

        m_TipsText.gameObject.SetActive(true);
      }
      else // no tournament running then hide tips
      {
        m_TipsText.gameObject.SetActive(false);

        var deltaPointsWon = m_CurrentYearTotalWonPoint - m_PreviousYearTotalWonPoint;

        if (deltaPointsWon > 0)
        {
          if (deltaPointsWon == 1)
            m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_ADD_PT", deltaPointsWon);
          else
            m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_ADD_PTS", deltaPointsWon);

          m_PointsWonVariationBetweenYears.color = m_GreenColor;
        }
        else if (deltaPointsWon < 0)
        {
          if (deltaPointsWon == -1)
            m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_MINUS_PT", Mathf.Abs(deltaPointsWon));
          else
            m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_MINUS_PTS", Mathf.Abs(deltaPointsWon));

          m_PointsWonVariationBetweenYears.color = m_RedColor;
        }
        else
        {
          m_PointsWonVariationBetweenYears.text = I18N.Format("ID_CALENDAR_MAIN_PTS", deltaPointsWon);
          m_PointsWonVariationBetweenYears.color = m_NeutralColor;
        }
      }
    }

    /// <summary>
    /// With no tournament running, this shows rank and total points before and after the current
    /// tournament, each with a coloured delta and arrow. While a tournament runs, it shows only
    /// last week's total and the rank stored in the player profile.
    /// </summary>
    private void SetPointsAndRankingVariation(TournamentDefinition previousTournament, TournamentDefinition currentTournament, bool activeTournament)
    {
      if (!activeTournament) // we only want to see point's variations if there are no tournaments running
      {
        m_PointsVariationArrow.gameObject.SetActive(true);
        m_RankVariationArrow.gameObject.SetActive(true);

        // The save found by season and week gives a season and definition id. Those resolve the
        // tournament whose season and week are used to fetch the recorded ranking change.
        var tournamentSave = PlayerHelpers.GetTournamentCalendarSaveBySeasonTime(currentTournament.seasonNumber, currentTournament.weekNumber);
        var tournamentToSearch = Tournaments.GetTournament(tournamentSave.seasonNumber, tournamentSave.tournamentDefinitionId);
        var rankingUpdated = PlayerHelpers.GetAllChangesTournament(tournamentToSearch.seasonNumber, tournamentToSearch.weekNumber);

        m_RankVariation.text = string.Format(I18N.GetFormat(m_PointsVariationLocID), rankingUpdated.rankBeforeTournament, rankingUpdated.rankAfterTournament);
        // The delta is before minus after: 120 before and 100 after gives (+20) in green, while
        // 100 before and 120 after gives (-20) in red.
        var rankDelta = rankingUpdated.rankBeforeTournament - rankingUpdated.rankAfterTournament;

        if (rankDelta > 0)
        {
          m_RankVariationDelta.text = "(+" + rankDelta + ")";
          m_RankVariationDelta.color = m_GreenColor;

          m_RankVariationArrow.gameObject.SetActive(true);
          m_NoRankVariationArrow.gameObject.SetActive(false);
          m_RankVariationArrow.color = m_GreenColorArrow;
          // Rotate turns relative to the current rotation, which is why localRotation is assigned
          // just before it.
          m_RankVariationArrow.rectTransform.localRotation = new Quaternion();
          m_RankVariationArrow.rectTransform.Rotate(0.0f, 0.0f, 90.0f);
        }
        else if (rankDelta == 0)
        {
          m_RankVariationDelta.text = "(" + rankDelta + ")";
          m_RankVariationDelta.color = m_NeutralColor;

          m_RankVariationArrow.gameObject.SetActive(false);
          m_NoRankVariationArrow.gameObject.SetActive(true);
          m_NoRankVariationArrow.color = m_NeutralColorArrow;
        }
        else
        {
          m_RankVariationDelta.text = "(" + rankDelta + ")";
          m_RankVariationDelta.color = m_RedColor;

          m_RankVariationArrow.gameObject.SetActive(true);
          m_NoRankVariationArrow.gameObject.SetActive(false);
          m_RankVariationArrow.color = m_RedColorArrow;
          m_RankVariationArrow.rectTransform.localRotation = new Quaternion();
          m_RankVariationArrow.rectTransform.Rotate(0.0f, 0.0f, -90.0f);
        }

        // Total points at the current tournament's week, shown as the after value beside last
        // week's total.
        var totalWeek = PlayerHelpers.GetScoreAt(currentTournament.seasonNumber, currentTournament.weekNumber, true);

        // Week before tournament
        var seasonToSearch = currentTournament.seasonNumber;
        // Last week is found through GetPrevWeekJumpHole. For week 1 of a later season, the
        // previous season is asked instead with one past its maximum week; for example, season 2
        // week 1 searches season 1 from GetSeasonMaxWeek(1) + 1.
        var weekToSearch = PlayerHelpers.GetPrevWeekJumpHole(seasonToSearch, currentTournament.weekNumber);
        if (currentTournament.weekNumber - 1 <= 0)
        {
          if (seasonToSearch > 1)
          {
            seasonToSearch--;
            weekToSearch = PlayerHelpers.GetPrevWeekJumpHole(seasonToSearch, Tournaments.GetSeasonMaxWeek(seasonToSearch) + 1);
          }
        }
        // Stays 0 when the search gives no positive week or season, and for season 1 week 1, which
        // has no earlier season to step back to.
        var totalPointsAtLastWeek = 0;

        if (weekToSearch > 0 && seasonToSearch > 0)
        {
          if(seasonToSearch == 1 && weekToSearch == 1 && currentTournament.weekNumber == 1)
          {
            // No previous week before the first tournament. Then 0
            totalPointsAtLastWeek = 0;
          }
          else
          {
            // There is a previous week, search its score
            totalPointsAtLastWeek = PlayerHelpers.GetScoreAt(seasonToSearch, weekToSearch, true);
          }
        }

        m_TotalPointsVariation.text = string.Format(I18N.GetFormat(m_PointsVariationLocID), totalPointsAtLastWeek, totalWeek);

        // The bracketed delta compares the two tournaments' scores, not the two totals written
        // into m_TotalPointsVariation.
        var totalPointsDelta = m_CurrentYearTotalWonPoint - m_PreviousYearTotalWonPoint;
        if (totalPointsDelta > 0)
        {
          m_TotalPointsDeltaVariation.text = "(+" + totalPointsDelta + ")";
          m_TotalPointsDeltaVariation.color = m_GreenColor;

          m_PointsVariationArrow.gameObject.SetActive(true);
          m_NoPointsVariationArrow.gameObject.SetActive(false);
          m_PointsVariationArrow.color = m_GreenColorArrow;
          m_PointsVariationArrow.rectTransform.localRotation = new Quaternion();
          m_PointsVariationArrow.rectTransform.Rotate(0.0f, 0.0f, 90.0f);
        }
        else if (totalPointsDelta == 0)
        {
          m_TotalPointsDeltaVariation.text = "(" + totalPointsDelta + ")";
          m_TotalPointsDeltaVariation.color = m_NeutralColor;

          m_PointsVariationArrow.gameObject.SetActive(false);
          m_NoPointsVariationArrow.gameObject.SetActive(true);
          m_NoPointsVariationArrow.color = m_NeutralColorArrow;
        }
        else
        {
          m_TotalPointsDeltaVariation.text = "(" + totalPointsDelta + ")";
          m_TotalPointsDeltaVariation.color = m_RedColor;

          m_PointsVariationArrow.gameObject.SetActive(true);
          m_NoPointsVariationArrow.gameObject.SetActive(false);
          m_PointsVariationArrow.color = m_RedColorArrow;
          m_PointsVariationArrow.rectTransform.localRotation = new Quaternion();
          m_PointsVariationArrow.rectTransform.Rotate(0.0f, 0.0f, -90.0f);
        }
      }
      else // tournament running then hide current tournament score and use player profile score / rank
      {
        // Week before tournament
        var seasonToSearch = currentTournament.seasonNumber;
        // Same previous-week search as the non-running branch above.
        var weekToSearch = PlayerHelpers.GetPrevWeekJumpHole(seasonToSearch, currentTournament.weekNumber);
        if (currentTournament.weekNumber - 1 <= 0)
        {
          if (seasonToSearch > 1)
          {
            seasonToSearch--;
            weekToSearch = PlayerHelpers.GetPrevWeekJumpHole(seasonToSearch, Tournaments.GetSeasonMaxWeek(seasonToSearch) + 1);
          }
        }
        var totalPointsAtLastWeek = 0;

        if (weekToSearch > 0 && seasonToSearch > 0)
        {
          if (seasonToSearch == 1 && weekToSearch == 1 && currentTournament.weekNumber == 1)
          {
            // No previous week before the first tournament. Then 0
            totalPointsAtLastWeek = 0;
          }
          else
          {
            // There is a previous week, search its score
            totalPointsAtLastWeek = PlayerHelpers.GetScoreAt(seasonToSearch, weekToSearch, true);
          }
        }

        // Each text fills the current-tournament format with a single value: last week's total
        // points, or the rank stored in the player profile.
        m_TotalPointsVariation.text = string.Format(I18N.GetFormat(m_PointsVariationCurrentTournamentLocID), totalPointsAtLastWeek);
        m_RankVariation.text = string.Format(I18N.GetFormat(m_PointsVariationCurrentTournamentLocID), Game.currentGameState.playerProfileDB.player.gameplay.rank);

        // Both deltas are blanked and both arrows hidden while the tournament runs.
        m_RankVariationDelta.text = string.Empty;
        m_TotalPointsDeltaVariation.text = string.Empty;

        m_PointsVariationArrow.gameObject.SetActive(false);
        m_RankVariationArrow.gameObject.SetActive(false);
      }
    }

    /// <summary>
    /// previousTournament may be null, which hides the previous column and leaves its score at 0.
    /// currentTournament is read on every path, starting with its icon, so it must be set.
    /// </summary>
    public void SetRankingPointsDetails(TournamentDefinition previousTournament, TournamentDefinition currentTournament, bool isCurrentTornamentTheActiveTournament)
    {
      ResetPreviousTournamentDetails();

      if (previousTournament != null)
        SetYearTournamentDetails(previousTournament, false, false);
      else
        DisablePreviousTournamentDetails();

      SetYearTournamentDetails(currentTournament, true, isCurrentTornamentTheActiveTournament);
      SetDeltaWonPointsBetweenYears(isCurrentTornamentTheActiveTournament);
      SetPointsAndRankingVariation(previousTournament, currentTournament, isCurrentTornamentTheActiveTournament);
    }
  }
}
