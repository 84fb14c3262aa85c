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

        /// <summary>Loads sprites with the given ids (blank placeholders) into Sprites.</summary>
        private static void LoadSprites(params string[] ids)
        {
            string entries = string.Join(",", ids.Select(id => "{\"id\":\"" + id + "\",\"sprite\":\"" + id + "\"}"));
            Sprites.LoadDictionary(JsonAssets.FromJson<_Sprites.SpriteDictionaryObject>("{\"dictionary\":{\"entries\":[" + entries + "]}}").dictionary, true);
        }

        private static RectTransform ChildRect(Component parent, string name = null) => (RectTransform)Child<Image>(parent, name).transform;

        [Fact]
        public void EnergyBarShowsProgressTextsMaterialAndStepsAndFollowsRecovery()
        {
            PlayerProfile player = Boot()._source;
            player.gameplay.energy = 60;
            Material[] materials = { new Material(), new Material(), new Material(), new Material() };
            Animator animator = null;
            Text text = null;
            Image image = null, preview = null;
            RectTransform template = null, container = null;
            UI.EnergyBarView bar = TestEngine.Build<UI.EnergyBarView>(v =>
            {
                TestEngine.Set(v, "m_EnergyProgressBarAnimator", animator = Child<Animator>(v));
                TestEngine.Set(v, "m_EnergyValueText", text = Child<Text>(v));
                TestEngine.Set(v, "m_UnlimitedEnergyValueId", "ID_ENERGY_UNLIMITED_MATCHES");
                TestEngine.Set(v, "activateMaxFormat", true);
                TestEngine.Set(v, "m_EnergyBarImage", image = Child<Image>(v));
                TestEngine.Set(v, "m_EnergyBarMaterials", materials);
                TestEngine.Set(v, "m_EnergyBarPreviewImage", preview = Child<Image>(v));
                TestEngine.Set(v, "m_StepSeparatorsContainer", container = ChildRect(v));
                TestEngine.Set(v, "m_StepSeparatorTemplate", template = ChildRect(v));
            });
            bar.value = player;
            EngineHost.RunFrames(1);
            Assert.Equal(0.6f, animator.GetFloat("Progress"), 3);
            Assert.Equal("60", text.text);
            Assert.Same(materials[2], image.material);
            Assert.Equal(0.6f, preview.fillAmount, 3);
            Assert.Equal(new[] { 0f, 0.25f, 0.5f, 0.75f }, container.Cast<RectTransform>().Select(s => s.anchorMin.x));
            Assert.False(template.gameObject.activeSelf);

            // Re-scheduled a recovery tic (60 s) later; step 0 keeps the material; the steps are made once.
            player.gameplay.energy = 20;
            EngineHost.RunFrames(3, 30f);
            Assert.Equal("20", text.text);
            Assert.Equal(0.2f, animator.GetFloat("Progress"), 3);
            Assert.Same(materials[2], image.material);
            Assert.Equal(4, container.childCount);

            player.gameplay.unlimitedEnergyMatches = 3;
            bar.value = player;
            EngineHost.RunFrames(1);
            Assert.Equal("3 free matches", text.text);
            player.gameplay.energy = 100;
            bar.value = player;
            EngineHost.RunFrames(1);
            Assert.Equal("MAX", text.text);
            Assert.Same(materials[3], image.material);
        }

        [Fact]
        public void ExperienceBarShowsProgressThroughTheLevel()
        {
            PlayerProfile player = Boot()._source;
            player.currency.experienceLevel = 2;
            player.currency.experience = 180; // level 2 runs from 100 to 250
            Animator animator = null;
            Text current = null, required = null;
            UI.ExperienceBarView bar = TestEngine.Build<UI.ExperienceBarView>(v =>
            {
                TestEngine.Set(v, "m_ExperienceProgressBarAnimator", animator = Child<Animator>(v));
                TestEngine.Set(v, "m_ExperienceValueText", current = Child<Text>(v));
                TestEngine.Set(v, "m_ExperienceRequiredForNextLevelValueText", required = Child<Text>(v));
            });
            bar.value = player;
            EngineHost.RunFrames(1);
            Assert.Equal(80f / 150f, animator.GetFloat("Progress"), 3);
            Assert.Equal(new[] { "80", "150" }, new[] { current.text, required.text });

            player.currency.experience = 260; // enough to level up: full
            bar.value = player;
            EngineHost.RunFrames(1);
            Assert.Equal(1f, animator.GetFloat("Progress"));
            player.currency.experienceLevel = 9; // past the table: empty
            bar.value = player;
            EngineHost.RunFrames(1);
            Assert.Equal(0f, animator.GetFloat("Progress"));
        }

        [Fact]
        public void NPCPreviewByRankShowsNameFlagRankAndTennisLevel()
        {
            Boot();
            LoadSprites("ES", "PL");
            Text name = null, rank = null, level = null;
            Image flag = null;
            var ids = new System.Collections.Generic.List<string>();
            UI.NPCDefinitionView view = TestEngine.Build<UI.NPCDefinitionView>(v =>
            {
                TestEngine.Set(v, "m_NPCDefinitionObject", Resources.Load<NPCDefinitionObject>("Config\\NPCDefinitions"));
                TestEngine.Set(v, "m_SkillInterpolationObject", GameConfiguration.skillInterpolation);
                TestEngine.Set(v, "m_NPCFullName", name = Child<Text>(v));
                TestEngine.Set(v, "m_NPCFlag", flag = Child<Image>(v));
                TestEngine.Set(v, "m_NPCRankText", rank = Child<Text>(v));
                TestEngine.Set(v, "m_NPCTennisLevelText", level = Child<Text>(v));
                ((UI.NPCDefinitionView.StringEvent)TestEngine.Get(v, "onNPCId")).AddListener(ids.Add);
            });
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "R Moreau", "#1", "TENNIS LEVEL : 90" }, new[] { name.text, rank.text, level.text });
            Assert.Equal("ES", flag.sprite.name);

            view.SetRank(2.7f);
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "L Kowalski", "#2", "TENNIS LEVEL : 89.5" }, new[] { name.text, rank.text, level.text });
            Assert.Equal(new[] { "npc_1", "npc_2" }, ids);

            view.SetRank(9); // out of range: unchanged
            view.SetRank(3); // empty first name: the name stays
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "L Kowalski", "#3" }, new[] { name.text, rank.text });
        }

        /// <summary>A value view as a prefab's bound sub-view would be: it keeps what it is given.</summary>
        public class Holder<T> : MonoBehaviour, UI.IValueView<T>
        {
            public T value { get; set; }
        }

        private static PlayerProfile AddNpc(string id, string key, int rank, params int[] skills)
        {
            var npc = new PlayerProfile() { id = new PlayerProfileId() { id = id, type = ProfileType.NPC } };
            npc.personal.firstName = "ID_NPC_" + key + "_FIRSTNAME";
            npc.personal.lastName = "ID_NPC_" + key + "_LASTNAME";
            npc.personal.countryCode = "ES";
            npc.personal.age = 25;
            npc.gameplay.rank = rank;
            foreach (int value in skills)
                npc.skills.values.Add(new InitialPlayerParameters.SkillValue() { skillType = SkillType.Serve, value = value });
            Game.currentGameState.playerProfileDB.npcs.Add(npc);
            return npc;
        }

        /// <summary>A portrait list holding a PortraitCreation with one image slot.</summary>
        private static UI.UILimitedListNoData Portrait(Component parent, out Image slot)
        {
            UI.UILimitedListNoData list = Child<UI.UILimitedListNoData>(parent);
            PortraitCreation creation = Child<PortraitCreation>(list);
            TestEngine.Set(creation, "m_BodyPartImages", new[] { slot = Child<Image>(creation) });
            return list;
        }

        [Fact]
        public void PlayerRowShowsNamesSeedRankCountryLevelAgeAndPortrait()
        {
            PlayerProfile player = Boot()._source;
            LoadSprites("FR", "HEAD_1", "ID_PORTRAIT_EVENT_NPC");
            player.gameplay.rank = 12;
            player.skills.values[0].value = 50;
            player.personal.bodyPartsIds.Add("HEAD_1");
            Text name = null, three = null, country = null, rank = null, xp = null, age = null, level = null;
            Image flag = null, portraitSlot = null, bodySlot = null, alternative = null;
            UI.UILimitedListNoData portrait = null;
            PlayerBodyCreation body = null;
            UI.PlayerLineView row = TestEngine.Build<UI.PlayerLineView>(v =>
            {
                TestEngine.Set(v, "m_DisplayName", name = Child<Text>(v));
                TestEngine.Set(v, "m_ThreeLettersName", three = Child<Text>(v));
                TestEngine.Set(v, "m_FlagImage", flag = Child<Image>(v));
                TestEngine.Set(v, "m_CountryName", country = Child<Text>(v));
                TestEngine.Set(v, "m_RankText", rank = Child<Text>(v));
                TestEngine.Set(v, "m_ExperienceLevelText", xp = Child<Text>(v));
                TestEngine.Set(v, "m_AgeText", age = Child<Text>(v));
                TestEngine.Set(v, "m_TennisLevelText", level = Child<Text>(v));
                TestEngine.Set(v, "m_AgeFormatId", "ID_PLAYER_AGE");
                TestEngine.Set(v, "m_DisplaySeed", true);
                TestEngine.Set(v, "m_DisplayRank", true);
                TestEngine.Set(v, "m_ApplyAutoBalancingRule", true);
                TestEngine.Set(v, "playerPortrait", portrait = Portrait(v, out portraitSlot));
                TestEngine.Set(v, "m_PlayerBody", body = Child<PlayerBodyCreation>(v));
                TestEngine.Set(body, "m_BodyPartImages", new[] { bodySlot = Child<Image>(body) });
                TestEngine.Set(v, "m_AlternativePortrait", alternative = Child<Image>(v));
            });
            row.value = player;
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "P. One (12) r:12", "ONE", "France", "12", "1", "18 years", "50" },
                new[] { name.text, three.text, country.text, rank.text, xp.text, age.text, level.text });
            Assert.Equal("FR", flag.sprite.name);
            Assert.Equal("HEAD_1", portraitSlot.sprite.name);
            Assert.Equal("HEAD_1", bodySlot.sprite.name);
            Assert.False(alternative.gameObject.activeSelf);

            // An NPC 10 % above the player is shown 10 % lower; its portrait comes from its saved parts.
            PlayerProfile npc = AddNpc("npc_7", "NPC7", 30, 55);
            npc.personal.bodyPartsIds.Add("HEAD_1");
            TestEngine.Set(row, "m_DisplaySeed", false);
            row.value = npc;
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "R. Moreau r:30", "49.5" }, new[] { name.text, level.text });

            // A default NPC hides the portrait and the body; the next row shows both again.
            row.value = new PlayerProfile() { id = new PlayerProfileId() { id = "default", type = ProfileType.DefaultNPC } };
            EngineHost.RunFrames(1);
            Assert.False(portrait.gameObject.activeSelf);
            Assert.False(body.gameObject.activeSelf);
            row.value = player;
            EngineHost.RunFrames(1);
            Assert.True(portrait.gameObject.activeSelf);
            Assert.True(body.gameObject.activeSelf);

            // An event NPC with an alternative portrait shows only that.
            row.value = AddNpc("npc_event", "NPC8", 40, 30);
            EngineHost.RunFrames(1);
            Assert.True(alternative.gameObject.activeSelf);
            Assert.Equal("ID_PORTRAIT_EVENT_NPC", alternative.sprite.name);
            Assert.False(portrait.gameObject.activeSelf);
            Assert.False(body.gameObject.activeSelf);
        }

        [Fact]
        public void PracticePartnerDetailAndOpponentInfo()
        {
            Boot();
            LoadSprites("ES", "ID_SURFACE_CLAY_ICON_GRINDING", "ID_EFFORT_HIGH");
            PlayerProfile npc = AddNpc("npc_7", "NPC7", 30, 55);
            npc.personal.mainHand = PlayerProfile.PersonalInformation.MainHand.Left;
            npc.personal.backHand = PlayerProfile.PersonalInformation.BackHand.TwoHanded;
            npc.playStyle = "id_playstyle_attacker";
            var special = new PersistentData.GrindingOpponent() { OpponentProfile = npc, EnergyLossIndex = 2, TrainingSurfaceId = "ID_SURFACE_CLAY", RewardVictorySC = 100, RewardDefeatSC = 40, RewardXP = 20 };
            var normal = new PersistentData.GrindingOpponent() { OpponentProfile = AddNpc("npc_8", "NPC8", 50, 40), EnergyLossIndex = 0, TrainingSurfaceId = "ID_SURFACE_GRASS", RewardVictorySC = 100, RewardDefeatSC = 40, RewardXP = 20 };
            PersistentData.Instance.GrindingPartners.AddRange(new[] { normal, special });

            Text name = null, rank = null, age = null, level = null, main = null, back = null, style = null;
            UI.PlayerGrindingDetailsView details = TestEngine.Build<UI.PlayerGrindingDetailsView>(v =>
            {
                TestEngine.Set(v, "m_DisplayName", name = Child<Text>(v));
                TestEngine.Set(v, "m_RankText", rank = Child<Text>(v));
                TestEngine.Set(v, "m_AgeText", age = Child<Text>(v));
                TestEngine.Set(v, "m_TennisLevelText", level = Child<Text>(v));
                TestEngine.Set(v, "m_MainHandText", main = Child<Text>(v));
                TestEngine.Set(v, "m_BackHandText", back = Child<Text>(v));
                TestEngine.Set(v, "m_PlayStyleText", style = Child<Text>(v));
                TestEngine.Set(v, "m_AgeFormatId", "ID_PLAYER_AGE");
            });
            details.value = npc;
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "R. Moreau", "30", "25 years", "55", "Left-handed", "Two-handed backhand", "Attacker" },
                new[] { name.text, rank.text, age.text, level.text, main.text, back.text, style.text });
            details.SetGrindingPlayerChosen();
            Assert.Same(special, PersistentData.Instance.GetCurrentGrindingOpponent());
            details.value = new PlayerProfile();
            EngineHost.RunFrames(1);
            Assert.False(name.gameObject.activeSelf);

            Text surface = null, effort = null, victory = null, defeat = null, xp = null, tactics = null, specialText = null;
            Image surfaceIcon = null, effortIcon = null;
            Animator animator = null;
            UI.PlayerGrindingAdditionalInfos infos = TestEngine.Build<UI.PlayerGrindingAdditionalInfos>(v =>
            {
                TestEngine.Set(v, "m_TrainingSurfaceText", surface = Child<Text>(v));
                TestEngine.Set(v, "m_EffortText", effort = Child<Text>(v));
                TestEngine.Set(v, "m_VictorySCText", victory = Child<Text>(v));
                TestEngine.Set(v, "m_DefeatSCText", defeat = Child<Text>(v));
                TestEngine.Set(v, "m_XPText", xp = Child<Text>(v));
                TestEngine.Set(v, "m_TacticsText", tactics = Child<Text>(v));
                TestEngine.Set(v, "m_SurfaceIcon", surfaceIcon = Child<Image>(v));
                TestEngine.Set(v, "m_EffortIcon", effortIcon = Child<Image>(v));
                TestEngine.Set(v, "m_SpecialMatchText", specialText = Child<Text>(v));
                TestEngine.Set(v, "m_SpecialMatchAnimator", animator = Child<Animator>(v));
                TestEngine.Set(v, "m_EffortTextI18NFormat", new System.Collections.Generic.List<string> { "ID_GRINDING_EFFORT_LOW", "ID_GRINDING_EFFORT_MEDIUM", "ID_GRINDING_EFFORT_HIGH" });
                TestEngine.Set(v, "m_EffortIconSpriteNames", new System.Collections.Generic.List<string> { "ID_EFFORT_LOW", "ID_EFFORT_MEDIUM", "ID_EFFORT_HIGH" });
                TestEngine.Set(v, "m_VictorySCI18NFormat", "ID_GRINDING_VICTORY_SC");
                TestEngine.Set(v, "m_DefeatSCI18NFormat", "ID_GRINDING_DEFEAT_SC");
                TestEngine.Set(v, "m_XPI18NFormat", "ID_GRINDING_XP");
                TestEngine.Set(v, "m_TacticsI18NFormatIfUsed", "ID_GRINDING_TACTICS_USED");
                TestEngine.Set(v, "m_TacticsI18NFormatIfNotUsed", "ID_GRINDING_TACTICS_NOT_USED");
                TestEngine.Set(v, "m_SpecialMatchI18NId", "ID_GRINDING_SPECIAL_MATCH");
            });
            infos.value = special;
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "Clay", "Hard effort: 40% energy", "Win: 100 SC", "Loss: 40 SC", "20 XP", "Tactics used", "Special match: +50% SC, +20% XP" },
                new[] { surface.text, effort.text, victory.text, defeat.text, xp.text, tactics.text, specialText.text });
            Assert.Equal("ID_SURFACE_CLAY_ICON_GRINDING", surfaceIcon.sprite.name);
            Assert.Equal("ID_EFFORT_HIGH", effortIcon.sprite.name);
            Assert.True(animator.IsTriggerSet("SpecialMatch"));
            Assert.Contains("npc_7", PersistentData.Instance.LastGrindingOpponent);

            // A normal match with the match SC gift active: rewards x1.5, no tactics, the bonus state.
            Game.currentGameState.playerProfileDB.player.inventory.listIDCommunityGiftsUsed.Add(new PlayerProfile.Inventory.CommunityGiftHistory()
            {
                idCommunityGift = "GIFT_MATCH_SC", seenTime = Now, communityGiftState = PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.Active
            });
            infos.value = normal;
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "Win: 150 SC", "Loss: 60 SC", "No tactics" }, new[] { victory.text, defeat.text, tactics.text });
            Assert.Null(surfaceIcon.sprite);
            Assert.True(animator.IsTriggerSet("SpecialMatchBonusSc"));
            Assert.False(animator.IsTriggerSet("SpecialMatch"));
        }

        [Fact]
        public void DebugCurrencyButtonsChangeTheFirstPlayerInADebugBuildOnly()
        {
            PlayerProfile player = Boot()._source;
            DebugCurrencyScript hidden = TestEngine.Build<DebugCurrencyScript>();
            EngineHost.RunFrames(1);
            Assert.False(hidden.gameObject.activeSelf);
            hidden.CreditSCDebug();
            Assert.Equal(500, player.currency.softCurrency);

            EngineHost.isDebugBuild = true;
            Holder<PlayerProfile> view = null;
            DebugCurrencyScript debug = TestEngine.Build<DebugCurrencyScript>(d => TestEngine.Set(d, "m_ToUpdateView", (view = Child<Holder<PlayerProfile>>(d)).transform));
            EngineHost.RunFrames(1);
            Assert.True(debug.gameObject.activeSelf);
            debug.CreditSCDebug();
            debug.CreditHCDebug();
            debug.CreditXPDebug();
            debug.CreditEnergyDebug();
            Assert.Equal(new[] { 600, 120, 10 }, new[] { player.currency.softCurrency, player.currency.hardCurrency, player.currency.experience });
            Assert.Equal(10f, player.gameplay.energy);
            Assert.Same(player, view.value);

            EngineHost.mouseButtons.Add(1); // right click subtracts, down to 0
            debug.CreditHCDebug();
            debug.CreditHCDebug();
            debug.CreditEnergyDebug();
            debug.CreditEnergyDebug();
            debug.CreditXPDebug();
            Assert.Equal(new[] { 0, 20 }, new[] { player.currency.hardCurrency, player.currency.experience });
            Assert.Equal(0f, player.gameplay.energy);
        }

        [Fact]
        public void CoachViewHiringCostAndRetiringCard()
        {
            DMV.PlayerProfile profile = Boot();
            LoadSprites("FR", "US", "ID_PORTRAIT_STAFF_COACH_1", "ID_PORTRAIT_STAFF_IAP_COACH_US", "ID_ICON_BONUS_CLAY", "ES", "HEAD_1");
            profile._source.inventory.listIDCommunityGiftsUsed.Add(new PlayerProfile.Inventory.CommunityGiftHistory()
            {
                idCommunityGift = "GIFT_STAFF_HIRING", seenTime = Now, communityGiftState = PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.Active
            });
            Text fullName = null, bonus = null;
            Image portrait = null, country = null;
            Holder<int> level = null;
            Holder<float> cost = null;
            Holder<Gender> gender = null;
            Animator animator = null;
            StaffClassView coach = TestEngine.Build<StaffClassView>(v =>
            {
                foreach (string id in new[] { "m_DefaultPortraitId", "m_DefaultuniqueBonusIconID", "m_DefaultuniqueBonusDescriptionID" })
                    TestEngine.Set(v, id, ""); // as the prefab serializes an empty string
                TestEngine.Set(v, "m_FullName", fullName = Child<Text>(v));
                TestEngine.Set(v, "m_UniqueBonusDescription", bonus = Child<Text>(v));
                TestEngine.Set(v, "m_Portrait", portrait = Child<Image>(v));
                TestEngine.Set(v, "m_Country", country = Child<Image>(v));
                TestEngine.Set(v, "m_Level", (level = Child<Holder<int>>(v)).transform);
                TestEngine.Set(v, "m_SoftCurrencyCost", (cost = Child<Holder<float>>(v)).transform);
                TestEngine.Set(v, "m_Gender", (gender = Child<Holder<Gender>>(v)).transform);
                TestEngine.Set(v, "m_AnimatorStaffView", animator = Child<Animator>(v));
            });
            coach.data = DMV.StaffClass.GetById("STAFF_COACH_1");
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "Marie Durand", "+5 on clay" }, new[] { fullName.text, bonus.text });
            Assert.Equal(new[] { "ID_PORTRAIT_STAFF_COACH_1", "FR" }, new[] { portrait.sprite.name, country.sprite.name });
            Assert.Equal(1, level.value);
            Assert.Equal(150f, cost.value); // 200 less the 25 % gift
            Assert.True(animator.IsTriggerSet("StaffBackgroundClay"));

            // An in-app coach takes the identity localized for the player's country.
            profile._source.personal.countryCode = "US";
            coach.data = GameConfiguration.staffClasses[1];
            EngineHost.RunFrames(1);
            Assert.Equal("John Miller", fullName.text); // the speciality line goes with the base name
            Assert.Equal(Gender.GENDER_MALE, gender.value);
            Assert.Equal(new[] { "ID_PORTRAIT_STAFF_IAP_COACH_US", "US" }, new[] { portrait.sprite.name, country.sprite.name });

            // Hiring speed-up: the HC cost and whether the player has it, refreshed when currencies change.
            DMV.StaffInstance hiring = profile.inventory.HireStaff(DMV.StaffClass.GetById("STAFF_COACH_1"), DateTime.UtcNow, false);
            Holder<int> hcCost = null;
            Holder<bool> enough = null;
            StaffInstanceCostView costView = TestEngine.Build<StaffInstanceCostView>(v =>
            {
                TestEngine.Set(v, "m_CompleteHCCost", (hcCost = Child<Holder<int>>(v)).transform);
                TestEngine.Set(v, "m_EnoughMoney", new[] { (enough = Child<Holder<bool>>(v)).transform });
            });
            costView.value = hiring._source;
            EngineHost.RunFrames(1);
            Assert.Equal(20, hcCost.value);
            Assert.True(enough.value);
            profile.inventory.CreditHC(-15);
            Assert.False(enough.value);
            costView.value = new StaffInstance() { staffClassId = "STAFF_COACH_1", staffInstanceId = "not-owned" };
            EngineHost.RunFrames(1);
            Assert.Equal(20, hcCost.value);

            // The retiring and newcomer card.
            PlayerProfile retiring = AddNpc("npc_7", "NPC7", 57, 40);
            retiring.personal.age = 34;
            retiring.personal.bodyPartsIds.Add("HEAD_1");
            PlayerProfile newcomer = AddNpc("npc_8", "NPC8", 900, 20);
            newcomer.personal.age = 17;
            newcomer.potentialRankTemplate = "TOP_10";
            Text retiringName = null, retiringAge = null, retiringRank = null, newcomerName = null, newcomerAge = null, label = null;
            Image retiringFlag = null, newcomerFlag = null, retiringSlot = null, newcomerSlot = null;
            RetiringAndNewcommerNPC card = TestEngine.Build<RetiringAndNewcommerNPC>(v =>
            {
                TestEngine.Set(v, "m_NPCRetiringName", retiringName = Child<Text>(v));
                TestEngine.Set(v, "m_NPCRetiringAge", retiringAge = Child<Text>(v));
                TestEngine.Set(v, "m_NPCRetiringRank", retiringRank = Child<Text>(v));
                TestEngine.Set(v, "m_NPCRetiringFlag", retiringFlag = Child<Image>(v));
                TestEngine.Set(v, "m_NPCRetiringPortrait", Portrait(v, out retiringSlot));
                TestEngine.Set(v, "m_NPCNewcommerName", newcomerName = Child<Text>(v));
                TestEngine.Set(v, "m_NPCNewcommerAge", newcomerAge = Child<Text>(v));
                TestEngine.Set(v, "m_NPCNewcommerLabel", label = Child<Text>(v));
                TestEngine.Set(v, "m_NPCNewcommerFlag", newcomerFlag = Child<Image>(v));
                TestEngine.Set(v, "m_NPCNewcommerPortrait", Portrait(v, out newcomerSlot));
            });
            card.SetNPCs(retiring, newcomer);
            Assert.Equal(new[] { "Rafael Moreau", "34 years old", "57", "Lena Kowalski", "17 years old", "Future top 10" },
                new[] { retiringName.text, retiringAge.text, retiringRank.text, newcomerName.text, newcomerAge.text, label.text });
            Assert.Equal("HEAD_1", retiringSlot.sprite.name);
            Assert.Null(newcomerSlot.sprite);
            retiring.maxRankAttained = 5;
            newcomer.potentialRankTemplate = "TOP_5000";
            card.SetNPCs(retiring, newcomer);
            Assert.Equal(new[] { "5", "Future top 1000" }, new[] { retiringRank.text, label.text });
        }

        private static void WriteAsset(string folder, string name, string json)
        {
            System.IO.Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(System.IO.Path.Combine(folder, name + ".json"), json);
        }

        [Fact]
        public void DictionariesLoadAndUnloadByContextAndCallBack()
        {
            string data = TestEngine.Reset();
            BootScene.SetUp(data);
            BootScene.Build();
            BootScene.RunBoot();
            EngineHost.dataPath = System.IO.Path.Combine(data, "apk") + "/";
            string sprites = "{\"dictionary\":{\"entries\":[{\"id\":\"{0}\",\"sprite\":\"{0}\"}]}}";
            WriteAsset(EngineHost.dataPath + "!assets/testtournamentsprites_ANDROID", "tournament-default-dictionary", sprites.Replace("{0}", "ID_TOURNAMENT_LOGO"));
            // An event bundle is one file, as downloaded.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(data, "SaveBundles"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(data, "SaveBundles", "event1"), "{\"event-dictionary\":" + sprites.Replace("{0}", "ID_EVENT_LOGO")
                + ",\"event-audio\":{\"dictionary\":{\"entries\":[{\"id\":\"ID_EVENT_MUSIC\",\"clip\":\"music\",\"music\":true}]}}}");
            var manager = LoadableAssetDictionnaryManager.Instance;
            int calls = 0;

            manager.ChangeContext(LoadableAssetDictionnaryManager.ContextLoadDictionnary.Init, null, () => calls++);
            EngineHost.RunFrames(3);
            Assert.Equal(1, calls);
            Assert.True(Sprites.HasSprite("ID_TOURNAMENT_LOGO"));
            Assert.False(manager.m_IsLoading);

            var configEvent = new InGameEventConfiguration() { localAssetBundleName = "event1", assetEventDictionaryName = "event-dictionary", assetEventAudioDictionaryName = "event-audio" };
            manager.ChangeContext(LoadableAssetDictionnaryManager.ContextLoadDictionnary.LaunchEvent, configEvent, () => calls++);
            EngineHost.RunFrames(3);
            Assert.Equal(2, calls);
            Assert.False(Sprites.HasSprite("ID_TOURNAMENT_LOGO"));
            Assert.True(Sprites.HasSprite("ID_EVENT_LOGO"));
            Assert.True(manager.m_IsEventLoaded);
            Assert.Equal(2, manager.m_NbDicoLoaded);

            manager.ChangeContext(LoadableAssetDictionnaryManager.ContextLoadDictionnary.EndEvent, null, () => calls++);
            EngineHost.RunFrames(3);
            Assert.Equal(3, calls);
            Assert.False(Sprites.HasSprite("ID_EVENT_LOGO"));
            Assert.True(Sprites.HasSprite("ID_TOURNAMENT_LOGO"));
            Assert.True(PersistentData.Instance.worldMapNeedToBeReloaded);

            // No stadium bundle: the load fails and still calls back. EndMatch calls back at once.
            manager.ChangeContext(LoadableAssetDictionnaryManager.ContextLoadDictionnary.LaunchMatch, null, () => calls++);
            EngineHost.RunFrames(3);
            Assert.Equal(4, calls);
            Assert.False(manager.m_IsLoading);
            manager.ChangeContext(LoadableAssetDictionnaryManager.ContextLoadDictionnary.EndMatch, null, () => calls++);
            Assert.Equal(5, calls);
            configEvent.localAssetBundleName = "missing";
            manager.ChangeContext(LoadableAssetDictionnaryManager.ContextLoadDictionnary.LaunchEvent, configEvent, () => calls++);
            Assert.Equal(6, calls);
        }
    }
}
