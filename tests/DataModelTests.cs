/*
 * Tests for the save model. They cover a GameState save and load round trip, then the lookup and
 * formatting helpers of earnings, inventories, names, tournament ranges, matches, week logs, game
 * logs and the CSV skill reader, each on small hand-built objects. Only the first test touches the
 * engine, calling TestEngine.Reset before saving; the rest work on plain objects. The expected
 * values show the rules those helpers keep, such as entries of one type merging, queries clearing
 * their output list and short input being dropped.
 */
using System.Collections.Generic;
using System.IO;
using LorriTra.DataModel;
using Xunit;
using Earning = LorriTra.DataModel.PlayerProfile.PlayerEarning;

namespace LorriTra.Tests
{
    public class DataModelTests
    {
        /// <summary>
        /// Every id built here has type NPC, so a Player id with the same string is a different id.
        /// </summary>
        private static PlayerProfileId Id(string id) => new PlayerProfileId() { id = id, type = ProfileType.NPC };

        [Fact]
        public void GameStateSavedAndLoadedKeepsProfileTournamentAndEarningLookups()
        {
            TestEngine.Reset();
            var state = new GameState();
            state.playerProfileDB.player = new PlayerProfile();
            state.playerProfileDB.player.personal.firstName = "Ann";
            var levelUp = new PlayerProfile.CurrencyState.LevelUpEarning() { level = 2, earnings = new Earning() };
            levelUp.earnings.AddSoftCurrencyEntry(EarningType.BASE_REWARD, 40).AddSoftCurrencyEntry(EarningType.UNIQUE_ENTRY, 2);
            levelUp.earnings.AddEventCurrencyEntry(new PlayerProfile.CurrencyState.InGameEventCurrency() { currencyEventID = "ev", amount = 3 });
            state.playerProfileDB.player.currency.levelupEarnings.Add(levelUp);
            var definition = new TournamentDefinition();
            // One group of four values, read back after loading as minimum rank 1, then 0.5,
            // maximum rank 10 and maximum percent 0.25.
            definition.UpdateDistributionRanges(new List<float> { 1, 0.5f, 10, 0.25f });
            state.activeTournament = new Tournament() { definition = definition, weekNumber = 3 };
            Game.currentGameState = state;

            // Saves under BootGame.savegameId and loads from that same path, so every assert below
            // checks stored data.
            Game.SaveGameState();
            GameState loaded = Game.LoadGameState(UserData.GetSavegamePath(BootGame.savegameId));

            Assert.Equal("Ann", loaded.playerProfileDB.player.personal.firstName);
            Earning earnings = loaded.playerProfileDB.player.currency.levelupEarnings[0].earnings;
            // Only the BASE_REWARD entry is read: 40, not 42 with the UNIQUE_ENTRY entry added.
            Assert.Equal(40, earnings.GetSoftCurrency(EarningType.BASE_REWARD));
            Assert.Equal(3, earnings.GetEventCurrency("ev"));
            // Adding to a type that is already present merges into its entry, so the loaded list
            // still holds two entries.
            earnings.AddSoftCurrencyEntry(EarningType.BASE_REWARD, 1);
            Assert.Equal(2, earnings.softCurrency.currency.Count);
            Assert.Equal(3, loaded.activeTournament.weekNumber);
            Assert.Equal(10, Assert.Single(loaded.activeTournament.definition.participantDistributionRanges).maxRank);
        }

        [Fact]
        public void EarningsSetGetAddAndLookupByEqualId()
        {
            var earning = new Earning();
            // Two adds of one type sum to 15.
            earning.AddSoftCurrencyEntry(EarningType.BASE_REWARD, 10).AddSoftCurrencyEntry(EarningType.BASE_REWARD, 5);
            Assert.Equal(15, earning.GetSoftCurrency(EarningType.BASE_REWARD));
            // Set replaces the entries: the total reads 7 while BASE_REWARD reads 0.
            earning.SetSoftCurrency(7);
            Assert.Equal(7, earning.GetSoftCurrency());
            Assert.Equal(0, earning.GetSoftCurrency(EarningType.BASE_REWARD));
            // Set and add combine: 3 + 2 = 5, and for experience 100 + 1 = 101.
            earning.SetHardCurrency(3).AddHardCurrencyEntry(EarningType.BASE_REWARD, 2);
            Assert.Equal(5, earning.GetHardCurrency());
            earning.SetExperience(100).AddExperienceEntry(EarningType.UNIQUE_ENTRY, 1);
            Assert.Equal(101, earning.GetExperience());

            earning.AddEventCurrencyEntry(new PlayerProfile.CurrencyState.InGameEventCurrency() { currencyEventID = "a", amount = 4 });
            earning.AddEventCurrencyEntry(new PlayerProfile.CurrencyState.InGameEventCurrency() { currencyEventID = "b", amount = -2 });
            earning.AddEventCurrencyEntry(new PlayerProfile.CurrencyState.InGameEventCurrency() { currencyEventID = "c", amount = 6 });
            // The total is 10 = 4 + 6, so the -2 entry adds nothing. The total carries the id of
            // the last entry, "c".
            var total = earning.GetEventTotalCurrency();
            Assert.Equal(10, total.amount);
            Assert.Equal("c", total.currencyEventID);
            // Setting event currency drops the earlier ids: "a" reads 0 and the total is 9.
            earning.SetEventCurrency(9, "d");
            Assert.Equal(0, earning.GetEventCurrency("a"));
            Assert.Equal(9, earning.GetEventTotalCurrency().amount);

            var list = new List<Earning>();
            // Without the create flag a missing id gives null. With it, a new earning is added to
            // the list and an equal id finds it later.
            Assert.Null(Earning.GetEarning(list, Id("x")));
            Earning created = Earning.GetEarning(list, Id("x"), true);
            Assert.Same(created, Earning.GetEarning(list, Id("x")));
            // The same id string with Player type does not match.
            Assert.Null(Earning.GetEarning(list, new PlayerProfileId() { id = "x", type = ProfileType.Player }));
        }

        [Fact]
        public void InventoryQueriesFilterByStatusMaskAndCategory()
        {
            var inventory = new PlayerProfile.Inventory() { trainingQueueCapacity = 3 };
            inventory.AddStaffInstance(new StaffInstance() { staffClassId = "c1", staffInstanceId = "s1", category = StaffCategory.Coach, status = StaffInstance.Status.Hired });
            inventory.AddStaffInstance(new StaffInstance() { staffClassId = "c2", staffInstanceId = "s2", category = StaffCategory.TENNIS_COACH, status = StaffInstance.Status.Expired });
            inventory.AddTrainingInstance(new TrainingInstance() { trainingClassId = "t1", trainingInstanceId = "i1", category = TrainingCategory.Physical, status = TrainingInstance.Status.InProgress });
            inventory.AddTrainingInstance(new TrainingInstance() { trainingClassId = "t2", trainingInstanceId = "i2", status = TrainingInstance.Status.InProgress | TrainingInstance.Status.Completed });

            // The list starts with a null entry; the count of 2 shows the query clears the list
            // before filling it.
            var staff = new List<StaffInstance>() { null };
            inventory.GetStaffInstances(StaffInstance.Status.Hired | StaffInstance.Status.Expired, staff);
            Assert.Equal(2, staff.Count);
            // Adding a category keeps only s2.
            inventory.GetStaffInstances(StaffInstance.Status.Hired | StaffInstance.Status.Expired, StaffCategory.TENNIS_COACH, staff);
            Assert.Equal("s2", Assert.Single(staff).staffInstanceId);
            // GetStaffInstance looks up by class id, HasStaffInstance by instance id, so "c2"
            // gives false there.
            Assert.Equal("s1", inventory.GetStaffInstance("c1").staffInstanceId);
            Assert.True(inventory.HasStaffInstance("s2"));
            Assert.False(inventory.HasStaffInstance("c2"));

            var trainings = new List<TrainingInstance>();
            // Both trainings come back: i2 has its category left at the default and has InProgress
            // among its flags.
            inventory.GetTrainingInstances(TrainingInstance.Status.InProgress, TrainingCategory.Physical, trainings);
            Assert.Equal(2, trainings.Count);
            // The in-progress count is 1, so i2's combined flags do not count here. Free slots are
            // the capacity 3 minus that 1.
            Assert.Equal(1, inventory.trainingInProgressCount);
            Assert.Equal(2, inventory.freeTrainingSlotCount);
            // HasTraining takes a class id and HasTrainingInstance an instance id; an unknown
            // instance id gives null.
            Assert.True(inventory.HasTraining("t2") && inventory.HasTrainingInstance("i1"));
            Assert.Null(inventory.GetTrainingInstance("none"));
        }

        [Fact]
        public void PersonalInformationFormatsNames()
        {
            // fullName joins the names as given; the short form capitalises the initial and adds a
            // dot: "J. Li".
            var personal = new PlayerProfile.PersonalInformation() { firstName = "john", lastName = "Li" };
            Assert.Equal("john Li", personal.fullName);
            Assert.Equal("J. Li", personal.fullShortName);
            // With no three-letter name set, the last name is upper-cased: "LI".
            Assert.Equal("LI", personal.threeLettersName);
            // "ab" leaves the value at "LI", while "jli" is stored upper-cased.
            personal.threeLettersName = "ab";
            Assert.Equal("LI", personal.threeLettersName);
            personal.threeLettersName = "jli";
            Assert.Equal("JLI", personal.threeLettersName);
            // A one-letter first name gets no dot: "J Li".
            personal.firstName = "J";
            Assert.Equal("J Li", personal.fullShortName);
        }

        [Fact]
        public void DistributionRangesDropPartialQuadsAndReset()
        {
            var definition = new TournamentDefinition();
            // Six values hold one full group of four and two left over; the leftover pair is
            // dropped.
            definition.UpdateDistributionRanges(new List<float> { 1.9f, 0.1f, 8, 0.2f, 9, 0.3f });
            var range = Assert.Single(definition.participantDistributionRanges);
            // 1.9 is read as rank 1, and the fourth value, 0.2, is the maximum percent.
            Assert.Equal(1, range.minRank);
            Assert.Equal(0.2f, range.maxPercent);
            definition.ResetDistributionRanges();
            Assert.Empty(definition.participantDistributionRanges);
        }

        [Fact]
        public void TournamentMatchParticipantsAndWinner()
        {
            var match = new TournamentMatch();
            match.AddParticipant(Id("a"), 0, 1, 1);
            match.AddParticipant(Id("b"), 1, 2, 2);
            Assert.True(match.IsParticipant(Id("b")));
            Assert.False(match.IsParticipant(Id("c")));
            // With no match log yet there is no winner.
            Assert.Null(match.GetWinner());
            // Team 1 with player 1 resolves to b; changing the player index to 2 gives null.
            match.matchLog = new MatchLog() { winningTeamIndex = 1, winningPlayerIndex = 1 };
            Assert.Equal(Id("b"), match.GetWinner());
            match.matchLog.winningPlayerIndex = 2;
            Assert.Null(match.GetWinner());
        }

        [Fact]
        public void WeekLogsAddedAndFound()
        {
            var logs = new TournamentLogsDB();
            // Logs with the same first and third values but different second ones are kept apart,
            // and a different first value finds nothing.
            logs.AddWeekLog(1, 4, "open", "p1");
            logs.AddWeekLog(1, 5, "open", "p2");
            Assert.Equal("p2", logs.GetWeekLog(1, 5, "open").winnerId);
            Assert.Null(logs.GetWeekLog(2, 5, "open"));
        }

        [Fact]
        public void GameLogIndexesPointsAmongEvents()
        {
            var matchLog = new MatchLog();
            // Events 2 and 3 carry point logs; events 0 and 1 do not.
            matchLog.eventLogs.AddRange(new[] { new EventLog(), new EventLog(), new EventLog() { pointLog = new PointLog() }, new EventLog() { pointLog = new PointLog() } });
            GameLog game = GameLog.New();
            // The first argument is the match-log index of the first event given. Only the two
            // events with point logs count as points, so point 0 maps back to event 2.
            game.AddEventIndexesRange(1, matchLog.eventLogs.GetRange(1, 3));
            Assert.Equal(2, game.pointCount);
            Assert.Same(matchLog.eventLogs[2], game.GetPointLog(matchLog, 0));
            Assert.Same(matchLog.eventLogs[3], game.GetPointLog(matchLog, 1));
            // A point past the count, or a null match log, gives null.
            Assert.Null(game.GetPointLog(matchLog, 2));
            Assert.Null(game.GetPointLog(null, 0));
        }

        [Fact]
        public void InitialSkillsReadFromCsvCell()
        {
            var initial = new InitialPlayerParameters();
            // The private reader is called by reflection with two "name,value" pairs split by
            // "||". Lower-case "serve" still maps to Serve.
            typeof(InitialPlayerParameters).GetMethod("SkillCSVDeserialize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(initial, new object[] { "Serve,12||serve,3" });
            Assert.Equal(new[] { 12, 3 }, initial.skillValues.ConvertAll(s => s.value));
            Assert.All(initial.skillValues, s => Assert.Equal(SkillType.Serve, s.skillType));
        }
    }
}
