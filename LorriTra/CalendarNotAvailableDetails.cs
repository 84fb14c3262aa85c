/*
 * Fills a calendar panel for tournaments that can't be played yet. SetNotAvailableDetails puts
 * each tournament's icon into a pooled logo list and hides the unused slots. It then picks the
 * header and body text by whether any tournament has weekPlayable equal to 1, and fills two finals
 * descriptions through GetMTFFinalsDescription, which reads the player count and age limit from
 * the game configuration. GetSeasonAvailable is a separate lookup that scans forward from a season
 * for the first one with a playable tournament in the given week.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
  public class CalendarNotAvailableDetails : MonoBehaviour
  {
    [SerializeField]
    [Header("GameObject")]
    private UILimitedListNoData m_ListTournamentsLogo;
    [SerializeField]
    private Text m_HeaderText;
    [SerializeField]
    private Text m_mainText;
    [SerializeField]
    private Text m_NotAvailableMTFFinalsText;
    [SerializeField]
    private Text m_NotAvailableMTFFinalsNextGenText;

    [Header("Localization ID")]
    [SerializeField]
    private string m_NotAvailableHeaderLocalizationID = string.Empty;
    [SerializeField]
    private string m_NotStartedHeaderLocalizationID = string.Empty;
    /// <summary>
    /// Format string whose {0} receives the season number of the first tournament in the list.
    /// </summary>
    [SerializeField]
    private string m_NotAvailableLocalizationID = string.Empty;
    [SerializeField]
    private string m_NotStartedLocalizationID = string.Empty;
    /// <summary>
    /// Both finals IDs are format strings: {0} gets the best-players count, and {1} gets the age
    /// limit only when that limit is above zero.
    /// </summary>
    [SerializeField]
    private string m_NotAvailableMTFFinalsLocalizationID = string.Empty;
    [SerializeField]
    private string m_NotAvailableMTFFinalsNextGenLocalizationID = string.Empty;

    public void SetNotAvailableDetails(List<TournamentDefinition> tournamentsList)
    {
      if (tournamentsList == null || tournamentsList.Count <= 0)
      {
        Debug.LogError("Error in tournamentList set by Calendar Flow > Persistent Data > Calendar Details Flow");
        return;
      }

      // check if tournament is still not available
      var availableTournamentsCount = 0;
      int i, count = 0;
      // Walks the list backwards while filling slots forwards, so the last tournament lands in
      // slot 0; with three tournaments, indices 2, 1, 0 fill slots 0, 1, 2 and count ends at 3.
      for (i = tournamentsList.Count - 1; i >= 0; --i)
      {
        m_ListTournamentsLogo.GetInstanceAtDataIndex(count).GetComponent<Image>().sprite = Sprites.GetSprite(tournamentsList[i].iconId);
        count++;
        if (tournamentsList[i].weekPlayable == 1)
          ++availableTournamentsCount;
      }

      for (i = 0; i < count; ++i)
      {
        if (!m_ListTournamentsLogo.GetInstanceAtDataIndex(i).gameObject.activeSelf)
          m_ListTournamentsLogo.GetInstanceAtDataIndex(i).gameObject.SetActive(true);
      }

      // Slots from count up to the list's capacity are hidden, so only logos for the current list
      // are shown.
      for (i = count; i < m_ListTournamentsLogo.itemCapacity; ++i)
      {
        if (m_ListTournamentsLogo.GetInstanceAtDataIndex(i).gameObject.activeSelf)
          m_ListTournamentsLogo.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
      }

      // With no playable tournament the not-available wording includes the season number; with one
      // or more, the not-started wording is used without arguments.
      if (availableTournamentsCount <= 0)
      {
        m_HeaderText.text = I18N.GetFormat(m_NotAvailableHeaderLocalizationID);
        m_mainText.text = string.Format(I18N.GetFormat(m_NotAvailableLocalizationID), tournamentsList[0].seasonNumber);
      }
      else
      {
        m_HeaderText.text = I18N.GetFormat(m_NotStartedHeaderLocalizationID);
        m_mainText.text = I18N.GetFormat(m_NotStartedLocalizationID); 
      }

      //Enable MTF finals DESC
      m_NotAvailableMTFFinalsText.text = GetMTFFinalsDescription(m_NotAvailableMTFFinalsLocalizationID, "ID_TOURNAMENT_FINALS");
      m_NotAvailableMTFFinalsNextGenText.text = GetMTFFinalsDescription(m_NotAvailableMTFFinalsNextGenLocalizationID, "ID_TOURNAMENT_FINALS_NEXTGEN");
    }

	private string GetMTFFinalsDescription (string localizationId, string mtfFinalsSpecificRules){
		TournamentCategorySpecificRules mtfRules = GameConfiguration.tournamentCategorySpecificRulesObject.GetDefinition(mtfFinalsSpecificRules);
		// These defaults apply when no rules definition exists under the given key: 8 players and
		// no age limit, so the one-argument format is chosen.
		int bestPlayersCount = 8;
		int ageLimit = -1;
		if (mtfRules != null) 
		{
			bestPlayersCount = mtfRules.bestPlayersCount;
			ageLimit = mtfRules.ageLimitForBestPlayers;
		}
		if(ageLimit > 0)
			return string.Format(I18N.GetFormat (localizationId), bestPlayersCount, ageLimit);
		else
			return string.Format(I18N.GetFormat (localizationId), bestPlayersCount);
	}

    public int GetSeasonAvailable(int currentSeason, int currentWeek)
    {
      var lastSeasonTournament = 4; // if this function returned 4 it means no tournament was find for tournament definition

      // Checks the same week in each season from currentSeason up to 3 and returns the first
      // season where at least one tournament has weekPlayable 1. For example, starting at 2 with
      // nothing playable in season 2 but one playable in season 3 returns 3. A start of 4 or more
      // returns 4 at once.
      while (currentSeason < 4)
      {
        var availableTournamentsCount = 0;

        var tournaments = Tournaments.GetTournaments(currentSeason, currentWeek);

        for (var i = 0; i < tournaments.Length; i++)
        {
          if (tournaments[i].weekPlayable == 1) 
          {
            ++availableTournamentsCount;
          }
        }

        if (availableTournamentsCount == 0) //tournaments not available yet.
        {
          currentSeason++;
          continue;
        }
        else
        {
          return currentSeason;
        }
      }

      return lastSeasonTournament;
    }
  }
}
