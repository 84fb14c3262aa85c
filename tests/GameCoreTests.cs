using System;
using System.Linq;
using LorriTra.DataModel;
using LorriTra.Host;
using LorriTra.Tennis;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using DMV = LorriTra.DataModelView;
using PlayerProfile = LorriTra.DataModel.PlayerProfile;

namespace LorriTra.Tests
{
    public class GameCoreTests
    {
        /// <summary>Boots the game as the start does (a new game: SC 500, HC 20, level 1) and gives the managed profile.</summary>
        private static DMV.PlayerProfile Boot()
        {
            BootScene.SetUp(TestEngine.Reset());
            BootScene.Build();
            Assert.True(BootScene.RunBoot());
            return PlayerHelpers.GetManagedPlayerProfile();
        }

        private static double Now => (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

        [Fact]
        public void InventoryCreditsHiresSpeedsUpTrainsAndCollects()
        {
            DMV.PlayerProfile profile = Boot();
            DMV.PlayerProfile.Inventory inventory = profile.inventory;
            inventory.CreditSC(100);
            inventory.CreditHC(30);
            inventory.CreditXP(40);
            Assert.Equal(600, inventory.softCurrency);
            Assert.Equal(50, inventory.hardCurrency);
            Assert.Equal(40, profile._source.currency.experience);

            DMV.StaffInstance hired = inventory.HireStaff(DMV.StaffClass.GetById("STAFF_COACH_1"), DateTime.UtcNow, false);
            Assert.Equal(400, inventory.softCurrency);
            Assert.Equal(StaffInstance.Status.Hiring, hired.status);
            Assert.Equal(20, hired.CalculateSpeedUpHiringCost()); // 2 h left at 10 HC an hour
            Assert.Equal("STAFF_COACH_1", inventory.GetStaffInstance(hired._source.staffInstanceId).staffClass.staffClassId);
            Assert.True(inventory.SpeedUpHireStaff(inventory.GetStaffInstanceFromStaffClassID("STAFF_COACH_1"), false));
            Assert.Equal(30, inventory.hardCurrency);
            Assert.Equal(StaffInstance.Status.Hired, Assert.Single(inventory.GetOwnedStaff()).status);
            Assert.Equal(0, hired.CalculateSpeedUpHiringCost());

            Assert.Equal(DMV.CanStartTrainingResult.Success, inventory.StartTraining(DMV.TrainingClass.GetById("TRAINING_PHYSICAL_1"), default(DateTime), false));
            Assert.Equal(300, inventory.softCurrency);
            DMV.TrainingInstance training = inventory.GetBestLevelTrainingInstance("TRAINING_PHYSICAL");
            Assert.Equal(TrainingInstance.Status.InProgress, training.status);
            Assert.True(inventory.SpeedUpTraining(training, false));
            Assert.Equal(20, inventory.hardCurrency);
            Assert.Equal(TrainingInstance.Status.Completed, training.status);

            inventory.CollectTactic("TACTIC_BASELINE", 3);
            inventory.CollectTactic("TACTIC_NET", 1);
            Assert.Equal(5, profile._source.inventory.tacticInstances.Single(t => t.tacticClassId == "TACTIC_BASELINE").count);
            Assert.Equal(1, profile._source.inventory.tacticInstances.Single(t => t.tacticClassId == "TACTIC_NET").count);
        }

        [Fact]
        public void OperationsThatCantBePaidChangeNothingAndFreeOnesCostNothing()
        {
            DMV.PlayerProfile.Inventory inventory = Boot().inventory;
            inventory.CreditSC(-450); // 50 left
            Assert.Null(inventory.HireStaff(DMV.StaffClass.GetById("STAFF_COACH_1"), DateTime.UtcNow, false));
            Assert.Empty(inventory.GetOwnedStaff());
            Assert.Equal(DMV.CanStartTrainingResult.NotEnoughSoftCurrency, inventory.StartTraining(DMV.TrainingClass.GetById("TRAINING_PHYSICAL_1"), DateTime.UtcNow, false));
            Assert.Equal(50, inventory.softCurrency);

            DMV.StaffInstance free = inventory.HireStaff(DMV.StaffClass.GetById("STAFF_COACH_1"), DateTime.UtcNow, true);
            Assert.Equal(50, inventory.softCurrency);
            inventory.CreditHC(-15); // 5 left, the speed-up costs 20
            Assert.False(inventory.SpeedUpHireStaff(free, false));
            Assert.Equal(StaffInstance.Status.Hiring, free.status);
            Assert.True(inventory.SpeedUpHireStaff(free, true));
            Assert.Equal(5, inventory.hardCurrency);

            free._source.status = StaffInstance.Status.Expired;
            Assert.True(inventory.ExtendStaffContract(free, false)); // salary: 10 % of 200
            Assert.Equal(30, inventory.softCurrency);
            Assert.Equal(StaffInstance.Status.Hired, free.status);
        }

        [Fact]
        public void TrainingNeedsAFreeSlotAndTheLevel()
        {
            DMV.PlayerProfile.Inventory inventory = Boot().inventory;
            Assert.Equal(DMV.CanStartTrainingResult.ExperienceLevelTooLow, inventory.StartTraining(DMV.TrainingClass.GetById("TRAINING_PHYSICAL_2"), DateTime.UtcNow, true));
            Assert.Equal(DMV.CanStartTrainingResult.Success, inventory.StartTraining(DMV.TrainingClass.GetById("TRAINING_PHYSICAL_1"), DateTime.UtcNow, true));
            Assert.Equal(DMV.CanStartTrainingResult.NoFreeTrainingSlot, inventory.StartTraining(DMV.TrainingClass.GetById("TRAINING_PHYSICAL_1"), DateTime.UtcNow, true));
            Assert.Equal(500, inventory.softCurrency);

            // A hiring or training whose end has passed reads as done, and its speed-up is free.
            DMV.TrainingInstance training = inventory.GetBestLevelTrainingInstance("TRAINING_PHYSICAL");
            training._source.endTime = Now - 1;
            Assert.Equal(TrainingInstance.Status.Completed, training.status);
            Assert.Equal(DMV.CanStartTrainingResult.Success, inventory.StartTraining(DMV.TrainingClass.GetById("TRAINING_PHYSICAL_1"), DateTime.UtcNow.AddHours(-2), true));
            Assert.Null(inventory.GetBestLevelTrainingInstance("TRAINING_OTHER"));
        }

        [Fact]
        public void CommunityGiftsCountWhileActiveAndForTheirCategory()
        {
            DMV.PlayerProfile profile = Boot();
            var gifts = profile._source.inventory.listIDCommunityGiftsUsed;
            var hiring = new PlayerProfile.Inventory.CommunityGiftHistory() { idCommunityGift = "GIFT_STAFF_HIRING", seenTime = Now,
                communityGiftState = PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.Active };
            var match = new PlayerProfile.Inventory.CommunityGiftHistory() { idCommunityGift = "GIFT_MATCH_SC", seenTime = Now - 700000,
                communityGiftState = PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.Active };
            gifts.Add(hiring);
            gifts.Add(match);
            Assert.Equal(1f, CommunityGiftManager.Instance.GetMatchScBonus()); // ran out after a week
            match.overrideDuration = 800000;
            Assert.Equal(1.5f, CommunityGiftManager.Instance.GetMatchScBonus());

            // The hiring price is 200 less 25 %.
            profile.inventory.HireStaff(DMV.StaffClass.GetById("STAFF_COACH_1"), DateTime.UtcNow, false);
            Assert.Equal(350, profile.inventory.softCurrency);

            hiring.staffCategoryOverride = true;
            hiring.staffCategoryType = StaffCategory.TENNIS_COACH;
            Assert.Equal(0f, CommunityGiftManager.Instance.GetPriceReductionBonus(CommunityGift.CommunityGiftType.WeekStaffHiringPrice, StaffCategory.Coach, TrainingCategory.TRAINING_CATEGORY_UNDEFINED, true));
            hiring.overrideDiscountAmount = 0.5f;
            Assert.Equal(0.5f, CommunityGiftManager.Instance.GetPriceReductionBonus(CommunityGift.CommunityGiftType.WeekStaffHiringPrice, StaffCategory.TENNIS_COACH, TrainingCategory.TRAINING_CATEGORY_UNDEFINED, true));
            hiring.communityGiftState = PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.Completed;
            Assert.Equal(0f, CommunityGiftManager.Instance.GetPriceReductionBonus(CommunityGift.CommunityGiftType.WeekStaffHiringPrice, StaffCategory.TENNIS_COACH, TrainingCategory.TRAINING_CATEGORY_UNDEFINED, true));
        }

        [Fact]
        public void ExperienceTableGivesWhatIsMissingTheStepAndLevelsUp()
        {
            PlayerProfile player = Boot()._source;
            player.currency.experience = 180; // level 1 ends at 100 total
            Assert.Equal(0f, Economics.GetRequiredExperienceToLevelUp(player));
            Assert.Equal(100f, Economics.GetRequiredExperienceToNextLevelUpStep(player));
            PlayerProfile.PlayerEarning earning = Economics.LevelUp(player);
            Assert.Equal(2, player.currency.experienceLevel);
            Assert.Equal(600, player.currency.softCurrency);
            Assert.Equal(100, earning.GetSoftCurrency());
            Assert.Equal(2, Assert.Single(player.currency.levelupEarnings).level);
            Assert.Equal(70f, Economics.GetRequiredExperienceToLevelUp(player));
            Assert.Equal(150f, Economics.GetRequiredExperienceToNextLevelUpStep(player));
            Assert.False(Economics.CanLevelUp(player));
            Assert.Null(Economics.LevelUp(player));

            player.currency.experienceLevel = 4; // past the table
            Assert.Equal(-1f, Economics.GetRequiredExperienceToLevelUp(player));
            Assert.Equal(-1f, Economics.GetRequiredExperienceToNextLevelUpStep(player));
            Assert.False(Economics.CanLevelUp(player));
        }

        [Fact]
        public void StepCurveSkillInterpolationAndTennisLevel()
        {
            Boot();
            StepCurve curve = GameConfiguration.energyConfiguration.visualImpactCurve; // 0, 25, 50, 75
            Assert.Equal(new[] { 0, 0, 1, 2, 3, 3 }, new[] { -5f, 24.9f, 25f, 74f, 75f, 500f }.Select(curve.EvaluateStepIndex));

            SkillInterpolationObject skills = GameConfiguration.skillInterpolation; // (1, 90), (101, 40), (1001, 10)
            Assert.Equal(90f, skills.GetSkillValue(0));
            Assert.Equal(65f, skills.GetSkillValue(51));
            Assert.Equal(10f, skills.GetSkillValue(5000));
            Assert.Equal(65f, TennisLevel.CalculateFromRankSkillsInterpolation(skills, 51, false));

            var profile = new PlayerProfile();
            Assert.Equal(0f, PlayerHelpers.GetPlayersTennisLevel(profile));
            profile.skills.values.Add(new InitialPlayerParameters.SkillValue() { skillType = SkillType.Serve, value = 30 });
            profile.skills.values.Add(new InitialPlayerParameters.SkillValue() { skillType = SkillType.Serve, value = 50 });
            Assert.Equal(40f, PlayerHelpers.GetPlayersTennisLevel(profile));
        }

        [Fact]
        public void GameStateViewFollowsTheStateAndRanksItsProfiles()
        {
            DMV.PlayerProfile first = Boot();
            Assert.Same(first, Game.gameState.players.firstPlayer);
            GameState state = Game.currentGameState;
            state.playerProfileDB.player.gameplay.rank = 12;
            state.playerProfileDB.npcs.Add(new PlayerProfile() { id = new PlayerProfileId() { id = "npc_1", type = ProfileType.NPC } });
            state.playerProfileDB.npcs[0].gameplay.rank = 3;
            Assert.Equal(12, Game.gameState.ranking.GetRankOf(new PlayerProfileId() { id = "player", type = ProfileType.Player }));
            Assert.Equal(3, Game.gameState.ranking.GetRankOf(new PlayerProfileId() { id = "npc_1", type = ProfileType.NPC }));
            Assert.Equal(0, Game.gameState.ranking.GetRankOf(new PlayerProfileId() { id = "npc_1", type = ProfileType.CPU }));

            Game.currentGameState = new GameState();
            Assert.Null(PlayerHelpers.GetManagedPlayerProfile());
            Game.currentGameState = null;
            Assert.Null(Game.gameState);
        }

        private static T Child<T>(Component parent, string name = null) where T : Component => TestEngine.Build<T>(null, parent.transform, name);

        [Fact]
        public void LowEnergyPopupTextsAndChoiceFollowTheEnergyStep()
        {
            PlayerProfile player = Boot()._source;
            Assert.Equal("MAX", I18N.GetFormat("ID_MAX_ENERGY_BAR"));
            Text title = null, main = null, highlight = null;
            Animator buttons = null;
            EnergyPopupView popup = TestEngine.Build<EnergyPopupView>(v =>
            {
                TestEngine.Set(v, "m_TitleText", title = Child<Text>(v));
                TestEngine.Set(v, "m_MainText", main = Child<Text>(v));
                TestEngine.Set(v, "m_HighlightedText", highlight = Child<Text>(v));
                TestEngine.Set(v, "m_ButtonsAnimator", buttons = Child<Animator>(v));
                TestEngine.Set(v, "m_TitleTextFormats", new[] { "ID_ENERGY_POPUP_TITLE_EXHAUSTED", "ID_ENERGY_POPUP_TITLE_TIRED", "ID_ENERGY_POPUP_TITLE_FIT", "ID_ENERGY_POPUP_TITLE_FRESH" });
                TestEngine.Set(v, "m_MainTextFormats", new[] { "ID_ENERGY_POPUP_MAIN_REST", "ID_ENERGY_POPUP_MAIN_PLAY", "ID_ENERGY_POPUP_MAIN_PLAY", "ID_ENERGY_POPUP_MAIN_PLAY" });
                TestEngine.Set(v, "m_HighlightedTextFormats", new[] { "ID_ENERGY_POPUP_HIGHLIGHT_REST", "ID_ENERGY_POPUP_HIGHLIGHT_PLAY", "ID_ENERGY_POPUP_HIGHLIGHT_PLAY", "ID_ENERGY_POPUP_HIGHLIGHT_PLAY" });
            });
            player.gameplay.energy = 10;
            popup.playerProfile = player;
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "Exhausted", "Your player must rest before the next match.", "Energy too low" }, new[] { title.text, main.text, highlight.text });
            Assert.False(buttons.GetBool("ShowYesOrNo"));

            // The next update comes after a recovery tic (60 s) and reads the energy again.
            player.gameplay.energy = 30;
            EngineHost.RunFrames(1, 30f);
            Assert.Equal("Exhausted", title.text);
            EngineHost.RunFrames(2, 30f);
            Assert.Equal(new[] { "Tired", "Play the match anyway?", "Risk of losing" }, new[] { title.text, main.text, highlight.text });
            Assert.True(buttons.GetBool("ShowYesOrNo"));

            // Format arrays that don't have one entry a step keep the popup from updating.
            TestEngine.Set(popup, "m_MainTextFormats", new[] { "ID_ENERGY_POPUP_MAIN_REST" });
            player.gameplay.energy = 80;
            popup.playerProfile = player;
            EngineHost.RunFrames(1);
            Assert.Equal("Tired", title.text);
        }

        [Fact]
        public void EndOfSeasonShowsTheYearThenTheNextAfterTheDelay()
        {
            Boot();
            Text year = null;
            Animator animator = null;
            EndOfSeasonView view = TestEngine.Build<EndOfSeasonView>(v =>
            {
                TestEngine.Set(v, "m_YearText", year = Child<Text>(v));
                TestEngine.Set(v, "m_ChangeYearAnimator", animator = Child<Animator>(v));
                TestEngine.Set(v, "m_I18NYearFormat", "ID_END_OF_SEASON_YEAR");
                TestEngine.Set(v, "m_AnimatorProperty", "ChangeYear");
                TestEngine.Set(v, "m_DelayBeforeAnimation", 2f);
            });
            view.StartAnimation(0);
            Assert.Equal("", year.text);
            view.StartAnimation(2019);
            Assert.Equal("Season 2019", year.text);
            EngineHost.RunFrames(1, 1f);
            Assert.False(animator.IsTriggerSet("ChangeYear"));
            EngineHost.RunFrames(2, 1f);
            Assert.Equal("Season 2020", year.text);
            Assert.True(animator.IsTriggerSet("ChangeYear"));
        }
    }
}
