/*
 * Turns each simulated match step into achievement progress for the player. Intialize must run
 * before any step: it resets the per-set counters and reads the opponent's rank and special-NPC
 * flag from the SimulationRunner. OnStepSimulated passes each StepLog to five detectors in a fixed
 * order. The two breakpoint counters build up over a set and are reset by their own detector on
 * the step whose set has a winner, after that step has been counted. Progress goes to
 * AchievementsManager.Instance.RefreshProgress, either as 1 or as the running count.
 */
using UnityEngine;
using LorriTra;
using LorriTra.DataModel;
using LorriTra.Tennis;


public class MatchAchievementValidator : MonoBehaviour {

	/// <summary>
	/// Starts at 1000, above the limit of 10, so rank-based progress stays off until Intialize
	/// reads the real rank.
	/// </summary>
	private int m_OpponentRank = 1000;
	/// <summary>
	/// Count of qualifying points the player wins on their own serve in the current set; see the
	/// save detector.
	/// </summary>
	private int m_SavedBreakpointSameSetCount = 0;
	/// <summary>
	/// Count of qualifying points the player wins on the opponent's serve in the current set.
	/// </summary>
	private int m_BreakpointSameSetCount = 0;

	[SerializeField] private SimulationRunner m_SimulationRunner;

	const int m_AchievementBreakRankLimit = 10;
	bool m_IsEventNpc = false;

	/// <summary>
	/// Must be called before OnStepSimulated; it reads the opponent profile through opponentIndex.
	/// </summary>
	public void Intialize()
	{
		m_SavedBreakpointSameSetCount = 0;
		m_BreakpointSameSetCount = 0;

		PlayerProfile opponent = m_SimulationRunner.GetPlayerProfile(m_SimulationRunner.opponentIndex);
		this.m_OpponentRank = opponent.gameplay.rank;

		m_IsEventNpc = opponent.isASpecialNPC;
	}

	public void OnStepSimulated(MatchSimulator.StepLog stepLog)
	{
		DetectAchievementWinSetWithoutLosingGame(stepLog);
		DetectAchievementWinMatchesInStraightSet(stepLog);

		DetectAchievementSaveBreakpointInSameSet(stepLog);
		DetectAchievementBreakpointInSameSet(stepLog);


		DetectAchievementWinTieBreakInTournamentMatches(stepLog);
	}

	void DetectAchievementWinTieBreakInTournamentMatches(MatchSimulator.StepLog stepLog)
	{
		// Progress is counted only when the set just ended in a tie-break the player won, outside
		// grinding matches and event tournaments.
		if(stepLog.setLog.hasAWinner == true
		&& stepLog.gameLog.gameType == GameLog.GameType.TieBreak 
		&& !PersistentData.Instance.GrindingMatchStarted
		&& !Tournaments.IsEventTournament()
		&& stepLog.setLog.winningPlayerIndex == m_SimulationRunner.playerIndex
		)
		{
			AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WIN_TIE_KNOCKOUT, 1);
		}
	}

	void DetectAchievementBreakpointInSameSet(MatchSimulator.StepLog stepLog)
	{
		if(stepLog.gameLog.gameType == GameLog.GameType.Normal)
		{
			// Counts points in normal games whose type has the SERVICE, FAULT or LET flag, or any
			// point on the step where the set ends.
			if((stepLog.pointLog.pointType & PointLog.PointType.SERVICE) != 0
			||(stepLog.pointLog.pointType & PointLog.PointType.FAULT) != 0 
			||(stepLog.pointLog.pointType & PointLog.PointType.LET) != 0 
			|| stepLog.setLog.hasAWinner == true)
			{
				if(stepLog.pointLog.servingPlayerIndex == m_SimulationRunner.opponentIndex 
				   && stepLog.pointLog.winningPlayerIndex == m_SimulationRunner.playerIndex)
				{
					// Two such points in one set call RefreshProgress with 1 and then 2, so the
					// group always gets the running count.
					m_BreakpointSameSetCount++;
					AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BREAK, m_BreakpointSameSetCount);

					// The extra group is only updated against opponents ranked 10 or better who
					// are not special event NPCs.
					if(m_OpponentRank <= m_AchievementBreakRankLimit && !m_IsEventNpc)
					{
						AchievementsManager.Instance.RefreshProgress((TopSeedAchievement.AchievementValidationGroup)m_AchievementBreakRankLimit,
						                                             m_BreakpointSameSetCount);
					}
				}
			}
		}

		// The reset comes after the check, so the set-ending point is counted first.
		if(stepLog.setLog.hasAWinner == true)
		{
			m_BreakpointSameSetCount = 0;
		}
	}

	void DetectAchievementSaveBreakpointInSameSet(MatchSimulator.StepLog stepLog)
	{
		if(stepLog.gameLog.gameType == GameLog.GameType.Normal)
		{
			// Same point filter as the break detector, without the set-end case, and only for
			// points the player wins on their own serve.
			if((stepLog.pointLog.pointType & PointLog.PointType.SERVICE) != 0 
			||(stepLog.pointLog.pointType & PointLog.PointType.FAULT) != 0 
			||(stepLog.pointLog.pointType & PointLog.PointType.LET) != 0 )
			{
				if(stepLog.pointLog.servingPlayerIndex == m_SimulationRunner.playerIndex 
					&& stepLog.pointLog.winningPlayerIndex == m_SimulationRunner.playerIndex)
				{
					m_SavedBreakpointSameSetCount++;
					AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.SAVE_BREAK, m_SavedBreakpointSameSetCount);

					// Unlike the break detector, special event NPCs are not excluded here.
					if(m_OpponentRank <= m_AchievementBreakRankLimit)
					{
						AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.SAVE_BREAK_TOP_RANKED,
						                                             m_SavedBreakpointSameSetCount);
					}
				}
			}
		}

		if(stepLog.setLog.hasAWinner == true)
		{
			m_SavedBreakpointSameSetCount = 0;
		}
	}

	void DetectAchievementWinSetWithoutLosingGame(MatchSimulator.StepLog stepLog)
	{
		if(stepLog.setLog.hasAWinner == true)
		{
			for(int i = 0; i < stepLog.setLog.teamSetScores.scoreEntries.Count; i ++)
			{
				// An entry with a score of 0, or a set with a single entry, means the winner lost
				// no games; for scores 6 and 0, the 0 entry matches.
				if(stepLog.setLog.teamSetScores.scoreEntries[i].score == 0
				|| stepLog.setLog.teamSetScores.scoreEntries.Count == 1
				)
				{
					// The loop stops after the first award, so a set gives at most 1 progress; if
					// the player did not win, no entry triggers anything.
					if(m_SimulationRunner.playerIndex == stepLog.setLog.winningPlayerIndex)
					{	
						AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.LOW_BALL, 1);
						break;
					}
				}
			}
		}
	}

	void DetectAchievementWinMatchesInStraightSet(MatchSimulator.StepLog stepLog)
	{
		if(stepLog.matchLog.hasAWinner == true)
		{
			bool isFullWinInStraightSet = true;
			// If any set winner is not the player, the match does not count; an empty set list
			// leaves the flag true.
			for(int i = 0; i < stepLog.matchLog.setLogs.Count; i ++)
			{
				SetLog setLog = stepLog.matchLog.setLogs[i];
				if(m_SimulationRunner.playerIndex != setLog.winningPlayerIndex)
				{
					isFullWinInStraightSet = false;
					break;
				}
			}

			if(isFullWinInStraightSet == true)
			{
				AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WIN_STRAIGHT_SET, 1);
			}
		}
	}
}
