/*
 * Boots the game through BootScene and checks the data model view layer, including currencies,
 * staff hiring, training, community gifts, experience levels and game state, and then many views
 * that read a profile or game object. Boot resets the engine, runs the boot and returns the
 * managed profile. Helpers add active gifts to the player's used-gift list, using seen times in
 * Unix seconds from Now, and add NPC profiles named from the NPC definitions resource to the
 * current game state. Wire, Hold and Bind create child components and write them into a view's
 * private fields by name. Views update when frames run, so most facts set a value, run a frame,
 * then read Text, Image and Animator results.
 */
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
using Gift = LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory;
using Context = LorriTra.LoadableAssetDictionnaryManager.ContextLoadDictionnary;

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

        /// <summary>
        /// Seconds since the Unix epoch, the unit used for gift seen times and training end times.
        /// </summary>
        private static double Now => (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

        private static Gift AddGift(string id, double seenTime)
        {
            // Adds the gift directly to the player's used-gift list as Active and returns it, so a
            // fact can change its overrides or state afterwards.
            var gift = new Gift() { idCommunityGift = id, seenTime = seenTime, communityGiftState = Gift.CommunityGiftState.Active };
            Game.currentGameState.playerProfileDB.player.inventory.listIDCommunityGiftsUsed.Add(gift);
            return gift;
        }

        /// <summary>
        /// Hiring reduction for one staff category; the training category is set to undefined
        /// because only staff hiring is asked about.
        /// </summary>
        private static float Reduction(StaffCategory category) => CommunityGiftManager.Instance.GetPriceReductionBonus(
            CommunityGift.CommunityGiftType.WeekStaffHiringPrice, category, TrainingCategory.TRAINING_CATEGORY_UNDEFINED, true);

        private static DMV.StaffClass Coach => DMV.StaffClass.GetById("STAFF_COACH_1");

        /// <summary>
        /// The training id is TRAINING_PHYSICAL_ plus the level; start defaults to
        /// default(DateTime) when omitted, and free skips the cost.
        /// </summary>
        private static DMV.CanStartTrainingResult Train(DMV.PlayerProfile.Inventory inventory, int level, bool free, DateTime start = default(DateTime)) =>
            inventory.StartTraining(DMV.TrainingClass.GetById("TRAINING_PHYSICAL_" + level), start, free);

        [Fact]
        public void InventoryCreditsHiresSpeedsUpTrainsAndCollects()
        {
            DMV.PlayerProfile profile = Boot();
            DMV.PlayerProfile.Inventory inventory = profile.inventory;
            // Credits add to the new game's totals: 500 + 100 = 600 SC, 20 + 30 = 50 HC, and 40
            // experience.
            inventory.CreditSC(100);
            inventory.CreditHC(30);
            inventory.CreditXP(40);
            Assert.Equal(new[] { 600, 50, 40 }, new[] { inventory.softCurrency, inventory.hardCurrency, profile._source.currency.experience });

            // A paid hire takes the coach's 200 SC at once, leaving 400, while the staff member
            // stays in Hiring status.
            DMV.StaffInstance hired = inventory.HireStaff(Coach, DateTime.UtcNow, false);
            Assert.Equal(400, inventory.softCurrency);
            Assert.Equal(StaffInstance.Status.Hiring, hired.status);
            Assert.Equal(20, hired.CalculateSpeedUpHiringCost()); // 2 h left at 10 HC an hour
            Assert.Equal("STAFF_COACH_1", inventory.GetStaffInstance(hired._source.staffInstanceId).staffClass.staffClassId);
            // The paid speed-up takes its 20 HC, 50 → 30, and the coach is then Hired.
            Assert.True(inventory.SpeedUpHireStaff(inventory.GetStaffInstanceFromStaffClassID("STAFF_COACH_1"), false));
            Assert.Equal(30, inventory.hardCurrency);
            Assert.Equal(StaffInstance.Status.Hired, Assert.Single(inventory.GetOwnedStaff()).status);

            // A level 1 training costs 100 SC: 400 → 300.
            Assert.Equal(DMV.CanStartTrainingResult.Success, Train(inventory, 1, false));
            Assert.Equal(300, inventory.softCurrency);
            DMV.TrainingInstance training = inventory.GetBestLevelTrainingInstance("TRAINING_PHYSICAL");
            Assert.Equal(TrainingInstance.Status.InProgress, training.status);
            // This speed-up costs 10 HC: 30 → 20, and the training is completed.
            Assert.True(inventory.SpeedUpTraining(training, false));
            Assert.Equal(20, inventory.hardCurrency);
            Assert.Equal(TrainingInstance.Status.Completed, training.status);

            // Collecting adds to the counts: TACTIC_BASELINE reaches 5 after 3 more, and
            // TACTIC_NET ends at 1.
            inventory.CollectTactic("TACTIC_BASELINE", 3);
            inventory.CollectTactic("TACTIC_NET", 1);
            Assert.Equal(new[] { 5, 1 }, profile._source.inventory.tacticInstances.Select(t => t.count));
        }

        [Fact]
        public void UnpaidOrBlockedOperationsChangeNothingAndFreeOnesCostNothing()
        {
            DMV.PlayerProfile.Inventory inventory = Boot().inventory;
            inventory.CreditSC(-450); // 50 left
            // A hire the player cannot pay returns null and adds no staff; the 100 SC training is
            // refused in the same way.
            Assert.Null(inventory.HireStaff(Coach, DateTime.UtcNow, false));
            Assert.Equal(DMV.CanStartTrainingResult.NotEnoughSoftCurrency, Train(inventory, 1, false));
            Assert.Empty(inventory.GetOwnedStaff());

            // A free hire costs nothing, so the 50 SC stay.
            DMV.StaffInstance free = inventory.HireStaff(Coach, DateTime.UtcNow, true);
            inventory.CreditHC(-15); // 5 left, the speed-up costs 20
            // An unpaid speed-up that the player cannot afford returns false and leaves the status
            // unchanged.
            Assert.False(inventory.SpeedUpHireStaff(free, false));
            Assert.Equal(StaffInstance.Status.Hiring, free.status);
            // A free speed-up succeeds with only 5 HC.
            Assert.True(inventory.SpeedUpHireStaff(free, true));
            free._source.status = StaffInstance.Status.Expired;
            // 50 − 20 = 30 SC, and HC stays at 5.
            Assert.True(inventory.ExtendStaffContract(free, false)); // salary: 10 % of 200
            Assert.Equal(StaffInstance.Status.Hired, free.status);
            Assert.Equal(new[] { 30, 5 }, new[] { inventory.softCurrency, inventory.hardCurrency });

            // Being free does not lift the level rule: level 2 training needs more than experience
            // level 1.
            Assert.Equal(DMV.CanStartTrainingResult.ExperienceLevelTooLow, Train(inventory, 2, true));
            Assert.Equal(DMV.CanStartTrainingResult.Success, Train(inventory, 1, true));
            // Only one training slot exists, so a second training is refused while the first is in
            // progress.
            Assert.Equal(DMV.CanStartTrainingResult.NoFreeTrainingSlot, Train(inventory, 1, true));
            // A training whose end has passed is done and frees its slot.
            inventory.GetBestLevelTrainingInstance("TRAINING_PHYSICAL")._source.endTime = Now - 1;
            // Starting two hours back still succeeds once the previous end time has passed.
            Assert.Equal(DMV.CanStartTrainingResult.Success, Train(inventory, 1, true, DateTime.UtcNow.AddHours(-2)));
            // A category never trained gives null rather than an empty instance.
            Assert.Null(inventory.GetBestLevelTrainingInstance("TRAINING_OTHER"));
        }

        [Fact]
        public void CommunityGiftsCountWhileActiveAndForTheirCategory()
        {
            DMV.PlayerProfile profile = Boot();
            // The match gift was seen 700000 s ago, past the default duration checked on the next
            // line.
            Gift hiring = AddGift("GIFT_STAFF_HIRING", Now), match = AddGift("GIFT_MATCH_SC", Now - 700000);
            Assert.Equal(1f, CommunityGiftManager.Instance.GetMatchScBonus()); // ran out after a week
            // An override of 800000 s lasts longer than the 700000 s elapsed, so the 1.5 bonus
            // applies again.
            match.overrideDuration = 800000;
            Assert.Equal(1.5f, CommunityGiftManager.Instance.GetMatchScBonus());

            profile.inventory.HireStaff(Coach, DateTime.UtcNow, false);
            Assert.Equal(350, profile.inventory.softCurrency); // 200 less 25 %

            // With the category override, only TENNIS_COACH gets the override discount of 0.5, and
            // Coach gets none.
            hiring.staffCategoryOverride = true;
            hiring.staffCategoryType = StaffCategory.TENNIS_COACH;
            hiring.overrideDiscountAmount = 0.5f;
            Assert.Equal(new[] { 0f, 0.5f }, new[] { Reduction(StaffCategory.Coach), Reduction(StaffCategory.TENNIS_COACH) });
            // Once Completed, a gift no longer reduces prices.
            hiring.communityGiftState = Gift.CommunityGiftState.Completed;
            Assert.Equal(0f, Reduction(StaffCategory.TENNIS_COACH));
        }

        [Fact]
        public void ExperienceTableGivesWhatIsMissingTheStepAndLevelsUp()
        {
            PlayerProfile player = Boot()._source;
            player.currency.experience = 180; // level 1 ends at 100 total
            // 180 already covers level 1's 100, so nothing is missing, and the step is the full
            // 100 of level 1.
            Assert.Equal(0f, Economics.GetRequiredExperienceToLevelUp(player));
            Assert.Equal(100f, Economics.GetRequiredExperienceToNextLevelUpStep(player));
            // Levelling up pays 100 SC, 500 → 600, moves to level 2 and records one earning for
            // level 2.
            Assert.Equal(100, Economics.LevelUp(player).GetSoftCurrency());
            Assert.Equal(new[] { 2, 600, 2 }, new[] { player.currency.experienceLevel, player.currency.softCurrency, Assert.Single(player.currency.levelupEarnings).level });
            // Level 2 ends at 250: 250 − 180 = 70 missing, and the step is 250 − 100 = 150.
            Assert.Equal(new[] { 70f, 150f }, new[] { Economics.GetRequiredExperienceToLevelUp(player), Economics.GetRequiredExperienceToNextLevelUpStep(player) });
            // With 70 still missing, a second LevelUp returns null and changes nothing.
            Assert.Null(Economics.LevelUp(player));

            player.currency.experienceLevel = 4; // past the table
            // Past the table, both queries return −1, so no level-up is possible.
            Assert.Equal(new[] { -1f, -1f }, new[] { Economics.GetRequiredExperienceToLevelUp(player), Economics.GetRequiredExperienceToNextLevelUpStep(player) });
            Assert.False(Economics.CanLevelUp(player));
        }

        [Fact]
        public void GameStateViewFollowsTheStateAndRanksItsProfiles()
        {
            DMV.PlayerProfile first = Boot();
            // The view returns the same profile instance that Boot got from PlayerHelpers.
            Assert.Same(first, Game.gameState.players.firstPlayer);
            first.gameplay.rank = 12;
            AddNpc("npc_1", "npc_1", 3, 0);
            // The profile type is part of the lookup: the same id "npc_1" with type CPU matches no
            // profile and gives 0.
            Assert.Equal(new[] { 12, 3, 0 }, new[] { ("player", ProfileType.Player), ("npc_1", ProfileType.NPC), ("npc_1", ProfileType.CPU) }
                .Select(id => Game.gameState.ranking.GetRankOf(new PlayerProfileId() { id = id.Item1, type = id.Item2 })));

            Game.currentGameState = new GameState();
            // A fresh GameState holds no managed player, and a null state gives a null view.
            Assert.Null(PlayerHelpers.GetManagedPlayerProfile());
            Game.currentGameState = null;
            Assert.Null(Game.gameState);
        }

        /// <summary>
        /// Builds T on a new child of the parent with no field setup.
        /// </summary>
        private static T Child<T>(Component parent) where T : Component => TestEngine.Build<T>(null, parent.transform);

        /// <summary>
        /// Gives each named field its own new child component of type T.
        /// </summary>
        private static T[] Wire<T>(Component view, params string[] fields) where T : Component =>
            fields.Select(field => { T child = Child<T>(view); TestEngine.Set(view, field, child); return child; }).ToArray();

        /// <summary>
        /// Like Wire, but the fields hold a Transform, so each receives the child's transform and
        /// the Holder is returned to read what the view pushed.
        /// </summary>
        private static Holder<T>[] Hold<T>(Component view, params string[] fields) =>
            fields.Select(field => { var child = Child<Holder<T>>(view); TestEngine.Set(view, field, child.transform); return child; }).ToArray();

        /// <summary>Project value views of TView (on a Text, or an Animator for an AnimatorBoolView) bound to the view's fields.</summary>
        private static T[] Bind<TView, T>(Component view, params string[] fields) where TView : Component where T : Component =>
            fields.Select(field => { T child = Child<T>(view); child.gameObject.AddComponent<TView>(); TestEngine.Set(view, field, child.transform); return child; }).ToArray();

        private static string[] Texts(Text[] texts) => texts.Select(t => t.text).ToArray();

        private static void SetAll(Component view, params (string field, object value)[] values)
        {
            foreach (var (field, value) in values)
                TestEngine.Set(view, field, value);
        }

        /// <summary>A value view as a prefab's bound sub-view would be: it keeps what it is given.</summary>
        public class Holder<T> : MonoBehaviour, UI.IValueView<T>
        {
            /// <summary>
            /// Stores whatever the view pushes so a fact can read it back.
            /// </summary>
            public T value { get; set; }
        }

        private static void LoadSprites(params string[] ids)
        {
            // Each id maps to a sprite of the same name, so assertions compare sprite.name with
            // the id.
            string entries = string.Join(",", ids.Select(id => "{\"id\":\"" + id + "\",\"sprite\":\"" + id + "\"}"));
            Sprites.LoadDictionary(JsonAssets.FromJson<_Sprites.SpriteDictionaryObject>("{\"dictionary\":{\"entries\":[" + entries + "]}}").dictionary, true);
        }

        /// <summary>
        /// id becomes the profile id and key picks the definition row whose names are copied, so
        /// two profiles can share one row's names.
        /// </summary>
        private static PlayerProfile AddNpc(string id, string key, int rank, int skill)
        {
            var npc = new PlayerProfile() { id = new PlayerProfileId() { id = id, type = ProfileType.NPC } };
            // Only names come from the row; age is fixed at 25, the rank is the given one, and a
            // single Serve skill value is added.
            NPCDefinition row = Resources.Load<NPCDefinitionObject>("Config\\NPCDefinitions").definitions.First(d => d.id == key); // the plain names of an NPC row
            npc.personal.firstName = row.firstName;
            npc.personal.lastName = row.lastName;
            npc.personal.age = 25;
            npc.gameplay.rank = rank;
            npc.skills.values.Add(new InitialPlayerParameters.SkillValue() { skillType = SkillType.Serve, value = skill });
            Game.currentGameState.playerProfileDB.npcs.Add(npc);
            return npc;
        }

        private static Image Slot(Component creation)
        {
            // Makes a single Image the only body part slot, so its sprite shows what the creation
            // drew.
            Image slot = Child<Image>(creation);
            TestEngine.Set(creation, "m_BodyPartImages", new[] { slot });
            return slot;
        }

        private static UI.UILimitedListNoData Portrait(Component parent, out Image slot)
        {
            UI.UILimitedListNoData list = Child<UI.UILimitedListNoData>(parent);
            // The slot comes back through out so a fact can check the portrait sprite inside the
            // list.
            slot = Slot(Child<PortraitCreation>(list));
            return list;
        }

        [Fact]
        public void LowEnergyPopupTextsAndChoiceFollowTheEnergyStep()
        {
            PlayerProfile player = Boot()._source;
            Text[] texts = null;
            Animator buttons = null;
            EnergyPopupView popup = TestEngine.Build<EnergyPopupView>(v =>
            {
                texts = Wire<Text>(v, "m_TitleText", "m_MainText", "m_HighlightedText");
                buttons = Wire<Animator>(v, "m_ButtonsAnimator")[0];
                // Each array is indexed by the energy step, from 0 to 3, and steps 1 to 3 share
                // the main and highlighted texts.
                SetAll(v, ("m_TitleTextFormats", "ID_ENERGY_TITLE_0 ID_ENERGY_TITLE_1 ID_ENERGY_TITLE_2 ID_ENERGY_TITLE_3".Split(' ')),
                    ("m_MainTextFormats", "ID_ENERGY_REST ID_ENERGY_PLAY ID_ENERGY_PLAY ID_ENERGY_PLAY".Split(' ')),
                    ("m_HighlightedTextFormats", "ID_ENERGY_TOO_LOW ID_ENERGY_RISK ID_ENERGY_RISK ID_ENERGY_RISK".Split(' ')));
            });
            // An energy of 10 selects step 0: the title Exhausted, the rest text, and no Yes/No
            // buttons.
            player.gameplay.energy = 10;
            popup.playerProfile = player;
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "Exhausted", "Your player must rest before the next match.", "Energy too low" }, Texts(texts));
            Assert.False(buttons.GetBool("ShowYesOrNo"));

            // The next update comes a recovery tic (60 s) later and reads the energy again.
            player.gameplay.energy = 30;
            // 30 s is less than the 60 s tic, so the old texts stay.
            EngineHost.RunFrames(1, 30f);
            Assert.Equal("Exhausted", texts[0].text);
            // After 90 s in all, the tic has passed and energy 30 selects step 1, which offers Yes
            // or No.
            EngineHost.RunFrames(2, 30f);
            Assert.Equal(new[] { "Tired", "Play the match anyway?", "Risk of losing" }, Texts(texts));
            Assert.True(buttons.GetBool("ShowYesOrNo"));
        }

        [Fact]
        public void EndOfSeasonShowsTheYearThenTheNextAfterTheDelay()
        {
            Boot();
            Text year = null;
            Animator animator = null;
            EndOfSeasonView view = TestEngine.Build<EndOfSeasonView>(v =>
            {
                year = Wire<Text>(v, "m_YearText")[0];
                animator = Wire<Animator>(v, "m_ChangeYearAnimator")[0];
                SetAll(v, ("m_I18NYearFormat", "ID_END_OF_SEASON_YEAR"), ("m_AnimatorProperty", "ChangeYear"), ("m_DelayBeforeAnimation", 2f));
            });
            view.StartAnimation(0);
            // Year 0 leaves the text empty when the call is made.
            Assert.Equal("", year.text);
            view.StartAnimation(2019);
            // 1 s into the 2 s delay, the current year is shown and the trigger is not yet set.
            EngineHost.RunFrames(1, 1f);
            Assert.Equal(("Season 2019", false), (year.text, animator.IsTriggerSet("ChangeYear")));
            // At 3 s, past the delay, the year moves to 2020 and the ChangeYear trigger is set.
            EngineHost.RunFrames(2, 1f);
            Assert.Equal(("Season 2020", true), (year.text, animator.IsTriggerSet("ChangeYear")));
        }

        [Fact]
        public void EnergyBarShowsProgressTextsMaterialAndStepsAndFollowsRecovery()
        {
            PlayerProfile player = Boot()._source;
            player.gameplay.energy = 60;
            // Four materials, one per quarter of the bar; energy 60 falls in the third quarter,
            // index 2.
            Material[] materials = { new Material(), new Material(), new Material(), new Material() };
            Animator animator = null;
            Text text = null;
            Image[] images = null;
            RectTransform template = null, container = null;
            UI.EnergyBarView bar = TestEngine.Build<UI.EnergyBarView>(v =>
            {
                animator = Wire<Animator>(v, "m_EnergyProgressBarAnimator")[0];
                text = Wire<Text>(v, "m_EnergyValueText")[0];
                images = Wire<Image>(v, "m_EnergyBarImage", "m_EnergyBarPreviewImage");
                container = Child<Image>(v).rectTransform;
                template = Child<Image>(v).rectTransform;
                // Setting activateMaxFormat makes a full bar read "MAX" instead of the number.
                SetAll(v, ("m_StepSeparatorsContainer", container), ("m_StepSeparatorTemplate", template), ("m_EnergyBarMaterials", materials),
                    ("m_UnlimitedEnergyValueId", "ID_ENERGY_UNLIMITED_MATCHES"), ("activateMaxFormat", true));
            });
            Assert.Equal("0", text.text);   // enabled before a profile is bound
            bar.value = player;
            EngineHost.RunFrames(1);
            // Progress, the preview fill and the text all follow energy 60 out of 100.
            Assert.Equal(("60", 0.6f, 0.6f, materials[2]), (text.text, animator.GetFloat("Progress"), images[1].fillAmount, images[0].material));
            // Four separators are made from the template at the starts of the quarters, and the
            // template itself is hidden.
            Assert.Equal(new[] { 0f, 0.25f, 0.5f, 0.75f }, container.Cast<RectTransform>().Select(s => s.anchorMin.x));
            Assert.False(template.gameObject.activeSelf);

            // Updated again a recovery tic (60 s) later; step 0 keeps the material; the steps are made once.
            player.gameplay.energy = 20;
            // 90 s passes the 60 s tic, so energy 20 is read; four separators remain.
            EngineHost.RunFrames(3, 30f);
            Assert.Equal(("20", 0.2f, materials[2], 4), (text.text, animator.GetFloat("Progress"), images[0].material, container.childCount));

            // Unlimited matches take over the value text, showing the free match count instead of
            // the energy.
            player.gameplay.unlimitedEnergyMatches = 3;
            bar.value = player;
            EngineHost.RunFrames(1);
            Assert.Equal("3 free matches", text.text);
            player.gameplay.energy = 100;
            bar.value = player;
            EngineHost.RunFrames(1);
            // At 100 the text reads MAX and the material moves to index 3.
            Assert.Equal(("MAX", materials[3]), (text.text, images[0].material));
        }

        [Fact]
        public void ExperienceBarShowsProgressThroughTheLevel()
        {
            PlayerProfile player = Boot()._source;
            player.currency.experienceLevel = 2;
            player.currency.experience = 180; // level 2 runs from 100 to 250
            Animator animator = null;
            Text[] texts = null;
            UI.ExperienceBarView bar = TestEngine.Build<UI.ExperienceBarView>(v =>
            {
                animator = Wire<Animator>(v, "m_ExperienceProgressBarAnimator")[0];
                texts = Wire<Text>(v, "m_ExperienceValueText", "m_ExperienceRequiredForNextLevelValueText");
            });
            bar.value = player;
            EngineHost.RunFrames(1);
            // 180 − 100 = 80 out of the 150 step gives a progress of 0.533.
            Assert.Equal(80f / 150f, animator.GetFloat("Progress"), 3);
            Assert.Equal(new[] { "80", "150" }, Texts(texts));

            // 260 reaches the 250 end of level 2, so the bar is capped at full.
            player.currency.experience = 260; // enough to level up: full
            bar.value = player;
            EngineHost.RunFrames(1);
            Assert.Equal(1f, animator.GetFloat("Progress"));
            // Past the table the required experience is −1, and the bar shows 0 instead.
            player.currency.experienceLevel = 9; // past the table: empty
            bar.value = player;
            EngineHost.RunFrames(1);
            Assert.Equal(0f, animator.GetFloat("Progress"));
        }

        [Fact]
        public void NPCPreviewByRankShowsNameFlagRankAndTennisLevel()
        {
            Boot();
            LoadSprites("ES");
            Text[] texts = null;
            Image flag = null;
            var ids = new System.Collections.Generic.List<string>();
            UI.NPCDefinitionView view = TestEngine.Build<UI.NPCDefinitionView>(v =>
            {
                texts = Wire<Text>(v, "m_NPCFullName", "m_NPCRankText", "m_NPCTennisLevelText");
                flag = Wire<Image>(v, "m_NPCFlag")[0];
                // The definitions supply the name, flag and rank, and the interpolation object
                // turns a rank into the tennis level.
                SetAll(v, ("m_NPCDefinitionObject", Resources.Load<NPCDefinitionObject>("Config\\NPCDefinitions")), ("m_SkillInterpolationObject", GameConfiguration.skillInterpolation));
                ((UI.NPCDefinitionView.StringEvent)TestEngine.Get(v, "onNPCId")).AddListener(ids.Add);
            });
            // Before any SetRank, the view shows rank 1.
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "R Moreau", "#1", "TENNIS LEVEL : 90" }, Texts(texts));
            Assert.Equal("ES", flag.sprite.name);

            // A fractional rank is truncated: 2.7 shows rank 2, with tennis level 89.5.
            view.SetRank(2.7f);
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "L Kowalski", "#2", "TENNIS LEVEL : 89.5" }, Texts(texts));
            // onNPCId fires with each NPC shown, in order.
            Assert.Equal(new[] { "npc_1", "npc_2" }, ids);

            view.SetRank(9); // out of range: unchanged
            view.SetRank(3); // empty first name: the name stays
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "L Kowalski", "#3" }, Texts(texts).Take(2));
        }

        [Fact]
        public void PlayerRowShowsNamesSeedRankCountryLevelAgeAndPortrait()
        {
            PlayerProfile player = Boot()._source;
            LoadSprites("FR", "HEAD_1", "ID_PORTRAIT_EVENT_NPC");
            player.gameplay.rank = 12;
            player.skills.values[0].value = 50;
            player.personal.bodyPartsIds.Add("HEAD_1");
            Text[] texts = null;
            Image flag = null, portraitSlot = null, bodySlot = null, alternative = null;
            UI.UILimitedListNoData portrait = null;
            PlayerBodyCreation body = null;
            UI.PlayerLineView row = TestEngine.Build<UI.PlayerLineView>(v =>
            {
                texts = Wire<Text>(v, "m_DisplayName", "m_ThreeLettersName", "m_CountryName", "m_RankText", "m_ExperienceLevelText", "m_AgeText", "m_TennisLevelText");
                flag = Wire<Image>(v, "m_FlagImage")[0];
                alternative = Wire<Image>(v, "m_AlternativePortrait")[0];
                body = Wire<PlayerBodyCreation>(v, "m_PlayerBody")[0];
                bodySlot = Slot(body);
                SetAll(v, ("playerPortrait", portrait = Portrait(v, out portraitSlot)), ("m_AgeFormatId", "ID_PLAYER_AGE"),
                    ("m_DisplaySeed", true), ("m_DisplayRank", true), ("m_ApplyAutoBalancingRule", true));
            });
            row.value = player;
            EngineHost.RunFrames(1);
            // With the seed and rank shown, the name reads "P. One (12) r:12"; the tennis level 50
            // is the first skill value.
            Assert.Equal(new[] { "P. One (12) r:12", "ONE", "France", "12", "1", "18 years", "50" }, Texts(texts));
            // The portrait and the body both draw HEAD_1 from the player's body parts.
            Assert.Equal(new[] { "FR", "HEAD_1", "HEAD_1" }, new[] { flag, portraitSlot, bodySlot }.Select(i => i.sprite.name));
            Assert.False(alternative.gameObject.activeSelf);

            // An NPC 10 % above the player is shown 10 % lower.
            TestEngine.Set(row, "m_DisplaySeed", false);
            row.value = AddNpc("npc_7", "npc_1", 30, 55);
            EngineHost.RunFrames(1);
            // Auto-balancing scales the NPC's 55 by 50 / 55 × ... as 55 × 0.9 = 49.5; with the
            // seed off, "(12)" disappears.
            Assert.Equal(new[] { "R. Moreau r:30", "49.5" }, new[] { texts[0].text, texts[6].text });

            // A default NPC hides the portrait and the body; the next row shows both again.
            row.value = new PlayerProfile() { id = new PlayerProfileId() { id = "default", type = ProfileType.DefaultNPC } };
            EngineHost.RunFrames(1);
            // A DefaultNPC hides both the portrait and the body.
            Assert.False(portrait.gameObject.activeSelf || body.gameObject.activeSelf);
            row.value = player;
            EngineHost.RunFrames(1);
            Assert.True(portrait.gameObject.activeSelf && body.gameObject.activeSelf);

            // An event NPC with an alternative portrait shows only that.
            row.value = AddNpc("npc_event", "npc_2", 40, 30);
            EngineHost.RunFrames(1);
            // The npc_2 row gives this NPC the alternative portrait ID_PORTRAIT_EVENT_NPC.
            Assert.Equal("ID_PORTRAIT_EVENT_NPC", alternative.sprite.name);
            Assert.True(alternative.gameObject.activeSelf);
            Assert.False(portrait.gameObject.activeSelf || body.gameObject.activeSelf);
        }

        [Fact]
        public void PracticePartnerDetailAndOpponentInfo()
        {
            Boot();
            LoadSprites("ID_SURFACE_CLAY_ICON_GRINDING", "ID_EFFORT_HIGH");
            PlayerProfile npc = AddNpc("npc_7", "npc_1", 30, 55);
            npc.personal.mainHand = PlayerProfile.PersonalInformation.MainHand.Left;
            npc.personal.backHand = PlayerProfile.PersonalInformation.BackHand.TwoHanded;
            npc.playStyle = "id_playstyle_attacker";
            // EnergyLossIndex 2 picks the third entry of the effort lists set later.
            var special = new PersistentData.GrindingOpponent() { OpponentProfile = npc, EnergyLossIndex = 2, TrainingSurfaceId = "ID_SURFACE_CLAY", RewardVictorySC = 100, RewardDefeatSC = 40, RewardXP = 20 };
            var normal = new PersistentData.GrindingOpponent() { OpponentProfile = AddNpc("npc_8", "npc_2", 50, 40), TrainingSurfaceId = "ID_SURFACE_GRASS", RewardVictorySC = 100, RewardDefeatSC = 40, RewardXP = 20 };
            // The normal opponent comes first, so choosing must match on the shown profile and not
            // on list order.
            PersistentData.Instance.GrindingPartners.AddRange(new[] { normal, special });

            Text[] texts = null;
            UI.PlayerGrindingDetailsView details = TestEngine.Build<UI.PlayerGrindingDetailsView>(v =>
            {
                texts = Wire<Text>(v, "m_DisplayName", "m_RankText", "m_AgeText", "m_TennisLevelText", "m_MainHandText", "m_BackHandText", "m_PlayStyleText");
                TestEngine.Set(v, "m_AgeFormatId", "ID_PLAYER_AGE");
            });
            details.value = npc;
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "R. Moreau", "30", "25 years", "55", "Left-handed", "Two-handed backhand", "Attacker" }, Texts(texts));
            details.SetGrindingPlayerChosen();
            // The opponent chosen is the one whose profile the details view shows.
            Assert.Same(special, PersistentData.Instance.GetCurrentGrindingOpponent());

            Image[] icons = null;
            Animator animator = null;
            UI.PlayerGrindingAdditionalInfos infos = TestEngine.Build<UI.PlayerGrindingAdditionalInfos>(v =>
            {
                texts = Wire<Text>(v, "m_TrainingSurfaceText", "m_EffortText", "m_VictorySCText", "m_DefeatSCText", "m_XPText", "m_TacticsText", "m_SpecialMatchText");
                icons = Wire<Image>(v, "m_SurfaceIcon", "m_EffortIcon");
                animator = Wire<Animator>(v, "m_SpecialMatchAnimator")[0];
                // The first two entries are empty because only index 2 is used in this fact.
                SetAll(v, ("m_EffortTextI18NFormat", new[] { "", "", "ID_GRINDING_EFFORT_HIGH" }.ToList()), ("m_EffortIconSpriteNames", new[] { "", "", "ID_EFFORT_HIGH" }.ToList()),
                    ("m_VictorySCI18NFormat", "ID_GRINDING_VICTORY_SC"), ("m_DefeatSCI18NFormat", "ID_GRINDING_DEFEAT_SC"), ("m_XPI18NFormat", "ID_GRINDING_XP"),
                    ("m_TacticsI18NFormatIfUsed", "ID_GRINDING_TACTICS_USED"), ("m_TacticsI18NFormatIfNotUsed", "ID_GRINDING_TACTICS_NOT_USED"), ("m_SpecialMatchI18NId", "ID_GRINDING_SPECIAL_MATCH"));
            });
            infos.value = special;
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "Clay", "Hard effort: 40% energy", "Win: 100 SC", "Loss: 40 SC", "20 XP", "Tactics used", "Special match: +50% SC, +20% XP" }, Texts(texts));
            Assert.Equal(new[] { "ID_SURFACE_CLAY_ICON_GRINDING", "ID_EFFORT_HIGH" }, icons.Select(i => i.sprite.name));
            // A special opponent sets the SpecialMatch trigger and is saved as the last grinding
            // opponent.
            Assert.True(animator.IsTriggerSet("SpecialMatch"));
            Assert.Contains("npc_7", PersistentData.Instance.LastGrindingOpponent);

            // A normal match with the match SC gift active: rewards x1.5, no tactics, the bonus state.
            AddGift("GIFT_MATCH_SC", Now);
            infos.value = normal;
            EngineHost.RunFrames(1);
            // Both SC rewards are multiplied by 1.5: 100 → 150 and 40 → 60. The filter drops only
            // "20 XP", so XP is not multiplied.
            Assert.Equal(new[] { "Win: 150 SC", "Loss: 60 SC", "No tactics" }, Texts(texts).Skip(2).Take(4).Where(t => t != "20 XP"));
            // The grass icon was never loaded, so the surface icon ends with no sprite.
            Assert.Null(icons[0].sprite);
            Assert.Equal((true, false), (animator.IsTriggerSet("SpecialMatchBonusSc"), animator.IsTriggerSet("SpecialMatch")));
        }

        [Fact]
        public void DebugCurrencyButtonsChangeTheFirstPlayerInADebugBuildOnly()
        {
            PlayerProfile player = Boot()._source;
            DebugCurrencyScript hidden = TestEngine.Build<DebugCurrencyScript>();
            EngineHost.RunFrames(1);
            // Outside a debug build the object deactivates itself, and credits leave 500 SC
            // unchanged.
            Assert.False(hidden.gameObject.activeSelf);
            hidden.CreditSCDebug();
            Assert.Equal(500, player.currency.softCurrency);

            EngineHost.isDebugBuild = true;
            Holder<PlayerProfile> view = null;
            DebugCurrencyScript debug = TestEngine.Build<DebugCurrencyScript>(d => view = Hold<PlayerProfile>(d, "m_ToUpdateView")[0]);
            EngineHost.RunFrames(1);
            Assert.True(debug.gameObject.activeSelf);
            debug.CreditSCDebug();
            debug.CreditHCDebug();
            debug.CreditXPDebug();
            debug.CreditEnergyDebug();
            // Each left-click credit adds: SC 500 → 600, HC 20 → 120, experience +10, energy to
            // 10.
            Assert.Equal(new[] { 600, 120, 10, 10 }, new[] { player.currency.softCurrency, player.currency.hardCurrency, player.currency.experience, (int)player.gameplay.energy });
            // The linked view receives the first player after the credits.
            Assert.Same(player, view.value);

            EngineHost.mouseButtons.Add(1); // right click subtracts, down to 0 (experience only adds)
            foreach (Action credit in new Action[] { debug.CreditHCDebug, debug.CreditHCDebug, debug.CreditEnergyDebug, debug.CreditEnergyDebug, debug.CreditXPDebug })
                credit();
            // Two right-click presses take HC from 120 to 0 and energy to 0; experience still adds
            // 10, reaching 20.
            Assert.Equal(new[] { 0, 20, 0 }, new[] { player.currency.hardCurrency, player.currency.experience, (int)player.gameplay.energy });
        }

        [Fact]
        public void CoachViewHiringCostAndRetiringCard()
        {
            DMV.PlayerProfile profile = Boot();
            LoadSprites("FR", "US", "ID_PORTRAIT_STAFF_COACH_1", "ID_PORTRAIT_STAFF_IAP_COACH_US", "HEAD_1");
            AddGift("GIFT_STAFF_HIRING", Now);
            Text[] texts = null;
            Image[] images = null;
            Text level = null, cost = null;
            Animator animator = null;
            StaffClassView coach = TestEngine.Build<StaffClassView>(v =>
            {
                // Empty defaults make the view use the class's own portrait and bonus.
                SetAll(v, ("m_DefaultPortraitId", ""), ("m_DefaultuniqueBonusIconID", ""), ("m_DefaultuniqueBonusDescriptionID", "")); // as a prefab serializes them
                texts = Wire<Text>(v, "m_FullName", "m_UniqueBonusDescription");
                images = Wire<Image>(v, "m_Portrait", "m_Country");
                level = Bind<UI.TextIntView, Text>(v, "m_Level")[0];
                cost = Bind<UI.TextIntView, Text>(v, "m_SoftCurrencyCost")[0];
                animator = Wire<Animator>(v, "m_AnimatorStaffView")[0];
            });
            coach.data = DMV.StaffClass.GetById("STAFF_COACH_1");
            EngineHost.RunFrames(1);
            Assert.Equal(new[] { "Marie Durand", "+5 on clay" }, Texts(texts));
            Assert.Equal(new[] { "ID_PORTRAIT_STAFF_COACH_1", "FR" }, images.Select(i => i.sprite.name));
            Assert.Equal(("1", "150"), (level.text, cost.text)); // 200 less the 25 % gift
            // The coach's clay bonus selects the clay background trigger.
            Assert.True(animator.IsTriggerSet("StaffBackgroundClay"));

            // An in-app coach takes the identity localized for the player's country.
            profile._source.personal.countryCode = "US";
            // staffClasses[1] is the in-app coach; with countryCode US it takes the US name,
            // portrait and flag.
            coach.data = GameConfiguration.staffClasses[1];
            EngineHost.RunFrames(1);
            Assert.Equal("John Miller", texts[0].text);
            Assert.Equal(new[] { "ID_PORTRAIT_STAFF_IAP_COACH_US", "US" }, images.Select(i => i.sprite.name));

            // Hiring speed-up: the HC cost and whether the player has it, refreshed when currencies change.
            DMV.StaffInstance hiring = profile.inventory.HireStaff(Coach, DateTime.UtcNow, false);
            Text hcCost = null;
            Animator enough = null;
            StaffInstanceCostView costView = TestEngine.Build<StaffInstanceCostView>(v =>
            {
                hcCost = Bind<UI.TextIntView, Text>(v, "m_CompleteHCCost")[0];
                enough = Child<Animator>(v);
                enough.gameObject.AddComponent<UI.AnimatorBoolView>();
                TestEngine.Set(v, "m_EnoughMoney", new[] { enough.transform });
            });
            costView.value = hiring._source;
            EngineHost.RunFrames(1);
            // The 20 HC speed-up cost is shown, and the player holds exactly 20, so IsOn is true.
            Assert.Equal(("20", true), (hcCost.text, enough.GetBool("IsOn")));
            // Taking 15 HC leaves 5, and the next frame clears IsOn without a new value being
            // assigned.
            profile.inventory.CreditHC(-15);
            EngineHost.RunFrames(1);
            Assert.False(enough.GetBool("IsOn"));

            // The retiring and newcomer card.
            PlayerProfile retiring = AddNpc("npc_7", "npc_1", 57, 40), newcomer = AddNpc("npc_8", "npc_2", 900, 20);
            retiring.personal.age = 34;
            retiring.personal.bodyPartsIds.Add("HEAD_1");
            newcomer.potentialRankTemplate = "TOP_10";
            Image retiringSlot = null, newcomerSlot = null;
            RetiringAndNewcommerNPC card = TestEngine.Build<RetiringAndNewcommerNPC>(v =>
            {
                texts = Wire<Text>(v, "m_NPCRetiringName", "m_NPCRetiringAge", "m_NPCRetiringRank", "m_NPCNewcommerName", "m_NPCNewcommerAge", "m_NPCNewcommerLabel");
                Wire<Image>(v, "m_NPCRetiringFlag", "m_NPCNewcommerFlag");
                SetAll(v, ("m_NPCRetiringPortrait", Portrait(v, out retiringSlot)), ("m_NPCNewcommerPortrait", Portrait(v, out newcomerSlot)));
            });
            card.SetNPCs(retiring, newcomer);
            // With no best rank recorded, the current rank 57 shows; TOP_10 reads "Future top 10".
            Assert.Equal(new[] { "Rafael Moreau", "34 years old", "57", "Lena Kowalski", "25 years old", "Future top 10" }, Texts(texts));
            // The newcomer has no body parts, so its slot has no sprite.
            Assert.Equal(("HEAD_1", null), (retiringSlot.sprite.name, newcomerSlot.sprite));
            // A recorded best rank of 5 replaces the current 57, and TOP_5000 reads "Future top
            // 1000".
            retiring.maxRankAttained = 5;
            newcomer.potentialRankTemplate = "TOP_5000";
            card.SetNPCs(retiring, newcomer);
            Assert.Equal(new[] { "5", "Future top 1000" }, new[] { texts[2].text, texts[5].text });
        }

        [Fact]
        public void DictionariesLoadAndUnloadByContextAndCallBack()
        {
            // The boot loads the Init context: the tournament sprites of the bundle in the app's assets.
            string data = TestEngine.Reset(), sprites = "{\"dictionary\":{\"entries\":[{\"id\":\"{0}\",\"sprite\":\"{0}\"}]}}";
            EngineHost.dataPath = data + "/apk/";
            System.IO.Directory.CreateDirectory(data + "/apk/!assets/testtournamentsprites_ANDROID");
            System.IO.File.WriteAllText(data + "/apk/!assets/testtournamentsprites_ANDROID/tournament-default-dictionary.json", sprites.Replace("{0}", "ID_TOURNAMENT_LOGO"));
            System.IO.Directory.CreateDirectory(data + "/SaveBundles"); // an event bundle is one downloaded file
            // The event file holds two named dictionaries, sprites and audio, that the event
            // config refers to by name.
            System.IO.File.WriteAllText(data + "/SaveBundles/event1", "{\"event-dictionary\":" + sprites.Replace("{0}", "ID_EVENT_LOGO")
                + ",\"event-audio\":{\"dictionary\":{\"entries\":[{\"id\":\"ID_EVENT_MUSIC\",\"clip\":\"music\",\"music\":true}]}}}");
            BootScene.Build();
            Assert.True(BootScene.RunBoot());
            var manager = LoadableAssetDictionnaryManager.Instance;
            // Starts at 1, so after n callbacks it reads n + 1.
            int calls = 1;
            Action called = () => calls++;
            Func<bool[]> loaded = () => new[] { Sprites.HasSprite("ID_TOURNAMENT_LOGO"), Sprites.HasSprite("ID_EVENT_LOGO"), manager.m_IsLoading };
            // After the boot, the tournament logo is loaded, no event is loaded, and no load is in
            // progress.
            Assert.Equal(new[] { true, false, false }, loaded());

            var configEvent = new InGameEventConfiguration() { localAssetBundleName = "event1", assetEventDictionaryName = "event-dictionary", assetEventAudioDictionaryName = "event-audio" };
            // Launching the event unloads the tournament sprites, loads the two event
            // dictionaries, and calls back once within three frames.
            manager.ChangeContext(Context.LaunchEvent, configEvent, called);
            EngineHost.RunFrames(3);
            Assert.Equal(2, calls);
            Assert.Equal(new[] { false, true, false }, loaded());
            Assert.True(manager.m_IsEventLoaded);
            Assert.Equal(2, manager.m_NbDicoLoaded);

            // Ending the event swaps the tournament sprites back in and flags the world map to be
            // reloaded.
            manager.ChangeContext(Context.EndEvent, null, called);
            EngineHost.RunFrames(3);
            Assert.Equal(3, calls);
            Assert.Equal(new[] { true, false, false }, loaded());
            Assert.True(PersistentData.Instance.worldMapNeedToBeReloaded);

            // No stadium bundle: the load fails and still calls back. EndMatch, and a missing event file, call back at once.
            manager.ChangeContext(Context.LaunchMatch, null, called);
            EngineHost.RunFrames(3);
            Assert.Equal(4, calls);
            Assert.False(manager.m_IsLoading);
            manager.ChangeContext(Context.EndMatch, null, called);
            configEvent.localAssetBundleName = "missing";
            // EndMatch and a launch whose file is missing both call back without a frame running,
            // taking calls from 4 to 6.
            manager.ChangeContext(Context.LaunchEvent, configEvent, called);
            Assert.Equal(6, calls);
        }
    }
}
