using System.Collections.Generic;
using System.Linq;
using LorriTra.DataModel;
using LorriTra.Host;
using LorriTra.Tennis;
using LorriTra.UI;
using LorriTra._Sprites;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using PlayerProfile = LorriTra.DataModel.PlayerProfile;

namespace LorriTra.Tests
{
    /// <summary>
    /// 5 of 10: the tournament bracket, the end-of-match screens, the statistics table, the in-match
    /// achievement validator, the achievement card, the calendar panels and the simulation tool.
    /// </summary>
    public class TournamentTests
    {
        // ---- a game: the player (rank 40) and NPCs npc_1..npc_15 (rank = number) ----

        private static GameState NewGame()
        {
            BootScene.SetUp(TestEngine.Reset());
            BootScene.Build();
            Assert.True(BootScene.RunBoot());
            GameState state = Game.currentGameState;
            PlayerProfile player = state.playerProfileDB.player;
            player.id = new PlayerProfileId() { id = "player", type = ProfileType.Player };
            player.personal.firstName = "Ann";
            player.personal.lastName = "Moss";
            player.gameplay.rank = 40;
            player.gameplay.energy = 100;
            state.playerProfileDB.npcs.Clear();
            for (int i = 1; i <= 15; i++)
            {
                PlayerProfile npc = new PlayerProfile();
                npc.id = new PlayerProfileId() { id = "npc_" + i, type = ProfileType.NPC };
                npc.personal.lastName = "Npc" + i;
                npc.personal.countryCode = "FR";
                npc.gameplay.rank = i;
                state.playerProfileDB.npcs.Add(npc);
            }
            return state;
        }

        private static PlayerProfileId Id(string id)
        {
            return new PlayerProfileId() { id = id, type = id == "player" ? ProfileType.Player : ProfileType.NPC };
        }

        /// <summary>A match of a and b; winner 0 or 1 (-1: not played), sets as "6-3 6-4".</summary>
        private static TournamentMatch Match(string a, string b, int winner = -1, string sets = "6-3 6-4")
        {
            TournamentMatch match = new TournamentMatch();
            match.AddParticipant(Id(a), 0, 0, 0);
            match.AddParticipant(Id(b), 1, 0, 0);
            if (winner >= 0)
            {
                match.matchLog = new MatchLog() { winningTeamIndex = winner, winningPlayerIndex = winner, matchTotalDuration = 5400 };
                foreach (string set in sets.Split(' '))
                {
                    string[] games = set.Split('-');
                    TeamScores scores = new TeamScores();
                    scores.scoreEntries.Add(new TeamScores.ScoreEntry() { score = int.Parse(games[0]) });
                    scores.scoreEntries.Add(new TeamScores.ScoreEntry() { score = int.Parse(games[1]) });
                    int setWinner = scores.scoreEntries[0].score > scores.scoreEntries[1].score ? 0 : 1;
                    match.matchLog.setLogs.Add(new SetLog() { winningTeamIndex = setWinner, winningPlayerIndex = setWinner, teamSetScores = scores });
                }
            }
            return match;
        }

        private static TournamentTurn Turn(params TournamentMatch[] matches)
        {
            TournamentTurn turn = new TournamentTurn();
            turn.matches.AddRange(matches);
            return turn;
        }

        private static Tournament Active(GameState state, string definitionId, int season, params TournamentTurn[] turns)
        {
            Tournament tournament = new Tournament() { definition = Tournaments.GetTournament(season, definitionId) };
            tournament.turns.AddRange(turns);
            state.activeTournament = tournament;
            return tournament;
        }

        private static void LoadSprites(params string[] ids)
        {
            SpriteDictionary dictionary = new SpriteDictionary();
            TestEngine.Set(dictionary, "m_Entries", ids.Select(id => new SpriteDictionary._Entry() { id = id, sprite = new Sprite() { name = id } }).ToArray());
            dictionary.OnAfterDeserialize();
            Sprites.LoadDictionary(dictionary, false);
        }

        private static T Add<T>(Component parent, string name = null) where T : Component
        {
            GameObject gameObject = new GameObject(name ?? typeof(T).Name, typeof(RectTransform));
            gameObject.transform.SetParent(parent.transform, false);
            return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
        }

        private static Text[] Texts(Component parent, int count)
        {
            return Enumerable.Range(0, count).Select(i => Add<Text>(parent, "Text" + i)).ToArray();
        }

        private static bool Triggered(Component component, string trigger)
        {
            return component.GetComponent<Animator>().IsTriggerSet(trigger);
        }

        private static EventLog Point(int server, int winner, PointLog.PointType type = PointLog.PointType.SERVICE, float first = 0f, float second = 0f)
        {
            return new EventLog() { pointLog = new PointLog() { servingPlayerIndex = server, winningPlayerIndex = winner, pointType = type | PointLog.PointType.SERVICE, firstServeSpeed = first, secondServeSpeed = second } };
        }

        private static void EndGame(MatchLog log, int winner, GameLog.GameType type = GameLog.GameType.Normal)
        {
            log.eventLogs[log.eventLogs.Count - 1].gameLog = new GameLog() { gameType = type, winningTeamIndex = winner, winningPlayerIndex = winner };
        }

        [Fact]
        public void MatchFactsCountBreakPointsFromTheScoreOfNormalGamesOnly()
        {
            MatchLog log = new MatchLog();
            // 0 serves: 0-40 (three break points for 1), saves two, then loses the third.
            foreach (int winner in new[] { 1, 1, 1, 0, 0, 1 })
                log.eventLogs.Add(Point(0, winner));
            EndGame(log, 1);
            // A tie-break that 1 wins on 0's serve: no break points.
            for (int i = 0; i < 7; i++)
                log.eventLogs.Add(Point(0, 1));
            EndGame(log, 1, GameLog.GameType.TieBreak);

            MatchFactsStats facts = new MatchFactsHelpers().CreateMatchFacts("id_SURFACE_HARD", log, null, "", 1, 1, 0, false, 0, 1);

            Assert.Equal(3, facts.breakPointsBallsTotalOpponent);
            Assert.Equal(1, facts.breakPointsBallsWonOpponent);
            Assert.Equal(0, facts.breakPointsBallsTotalPlayer);
        }

        // ---- simulation tool ----

        // Job 12
        [Fact]
        public void SimulationRoundRowShowsTheRoundItsPlayersAndTheirSpread()
        {
            GameState state = NewGame();
            RoundToolTournamentSimulation row = TestEngine.Build<RoundToolTournamentSimulation>(r =>
            {
                TestEngine.Set(r, "m_RoundName", Add<Text>(r, "Round"));
                UILimitedListNoData list = Add<UILimitedListNoData>(r, "Players");
                OpponentToolTournamentSimulationView player = Add<OpponentToolTournamentSimulationView>(list, "Player");
                foreach (string field in new[] { "m_Name", "m_Rank", "m_NumberTime", "m_TennisLevel" })
                    TestEngine.Set(player, field, Add<Text>(player, field));
                TestEngine.Set(list, "m_ItemTemplate", (RectTransform)player.transform);
                TestEngine.Set(list, "m_ItemCapacity", 3);
                TestEngine.Set(r, "m_ListPlayers", list);
                StateDisplayToolTournamentSimulation ranks = Add<StateDisplayToolTournamentSimulation>(r, "Ranks");
                foreach (string field in new[] { "m_Min", "m_Average", "m_Max" })
                    TestEngine.Set(ranks, field, Add<Text>(ranks, field));
                TestEngine.Set(r, "m_Rank", ranks);
            });
            RoundDataTournamentSimulator round = new RoundDataTournamentSimulator() { numberRound = 1 };
            round.thisRoundPlayerEndedNumberTime["npc_2"] = new SavedInfosOpponent() { player = state.playerProfileDB.npcs[1], numberTime = 3, tennisLevel = 61.5f };
            round.thisRoundPlayerEndedNumberTime["npc_8"] = new SavedInfosOpponent() { player = state.playerProfileDB.npcs[7], numberTime = 1, tennisLevel = 40f };

            row.SetValues(round, 3);

            Assert.Equal(I18N.GetFormat("ID_TOURNAMENT_ROUNDNAME_3_2"), row.transform.Find("Round").GetComponent<Text>().text);
            OpponentToolTournamentSimulationView[] players = row.GetComponentsInChildren<OpponentToolTournamentSimulationView>();
            Assert.Equal(new[] { "Npc2", "Npc8" }, players.Select(p => p.transform.Find("m_Name").GetComponent<Text>().text));
            Assert.Equal("x3", players[0].transform.Find("m_NumberTime").GetComponent<Text>().text);
            Assert.Equal(new[] { "2", "3.5", "8" }, new[] { "m_Min", "m_Average", "m_Max" }.Select(f => row.transform.Find("Ranks/" + f).GetComponent<Text>().text.Replace(',', '.')));
            row.SetValues(new RoundDataTournamentSimulator() { numberRound = 3 }, 3);
            Assert.Equal("WINNER", row.transform.Find("Round").GetComponent<Text>().text);
            Assert.Empty(row.GetComponentsInChildren<OpponentToolTournamentSimulationView>());
        }
    }
}
