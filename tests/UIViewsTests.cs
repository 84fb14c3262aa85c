/*
 * Tests UI views against a freshly booted game: popups opened through the router, value views that
 * format numbers and times, enum views that drive Animator integers, and a player row that redraws
 * when the data model changes. Each test builds its hierarchy by hand from the helpers, wiring
 * private serialized fields through TestEngine.Set as a prefab would. It then dispatches a route
 * or assigns data and runs frames so the views draw before anything is asserted. Popup tests read
 * the instantiated copy through the flow's m_Instance field, not the prefab they configured.
 */
using LorriTra.Host;
using LorriTra.UI;
using LorriTra._Router;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// Views that draw when shown, popups opened twice, and the value and row views the
    /// prefabs need.
    /// </summary>
    public class UIViewsTests
    {
        /// <summary>Starts the game as the host does.</summary>
        private static void Boot()
        {
            // Resetting first means each test boots from a clean engine, so state left by an
            // earlier test cannot leak in.
            TestEngine.Reset();
            BootScene.Build();
            Assert.True(BootScene.RunBoot());
        }

        private static T Add<T>(Transform parent, string name = null) where T : Component
        {
            // The object gets a RectTransform at creation, as UI objects need one; parenting with
            // worldPositionStays false keeps its local layout.
            GameObject gameObject = new GameObject(name ?? typeof(T).Name, typeof(RectTransform));
            gameObject.transform.SetParent(parent, false);
            // Reusing an existing component covers components the object already has, such as
            // RectTransform itself, where adding a second one would not work.
            return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
        }

        /// <summary>A popup prefab (inactive, as an asset) with its Animator and view.</summary>
        private static T Prefab<T>() where T : BaseAnimatorAppFlowView
        {
            // The object is deactivated before components are added, so they do not run Awake or
            // OnEnable on the template and behave like a prefab asset.
            GameObject prefab = new GameObject(typeof(T).Name, typeof(RectTransform));
            prefab.SetActive(false);
            prefab.AddComponent<Animator>();
            return prefab.AddComponent<T>();
        }

        /// <summary>A popup flow at route under the router, opening prefab.</summary>
        private static GenericPopupAppFlow Flow(Router router, string route, BaseAnimatorAppFlowView prefab)
        {
            // Route and prefab are set inside the builder's callback, and the flow is placed under
            // the router's transform.
            return TestEngine.Build<GenericPopupAppFlow>(f => { TestEngine.Set(f, "m_Route", route); TestEngine.Set(f, "m_Prefab", prefab); }, router.transform, route);
        }

        private static T Shown<T>(AppFlow flow) where T : Component
        {
            // The component is searched on the popup's instance, which includes the instance
            // object itself.
            return ((Component)TestEngine.Get(flow, "m_Instance")).GetComponentInChildren<T>();
        }

        /// <summary>
        /// The managed player's row (tennis level as "{0} TL") and the inventory, after the row first
        /// drew.
        /// </summary>
        private static Text PlayerRow(out DataModelView.PlayerProfile.Inventory inventory)
        {
            Boot();
            DataModelView.PlayerProfile profile = PlayerHelpers.GetManagedPlayerProfile();
            Text level = null;
            PlayerLineView row = TestEngine.Build<PlayerLineView>(v =>
            {
                level = Add<Text>(v.transform, "TennisLevel");
                TestEngine.Set(v, "m_TennisLevelText", level);
                TestEngine.Set(v, "m_TennisLevelFormat", "{0} TL");
            });
            // The row takes the profile's underlying _source object, not the view wrapper.
            row.value = profile._source;
            EngineHost.RunFrames(1);
            // The " TL" suffix proves the format was applied on the first draw, so later tests can
            // compare against it.
            Assert.EndsWith(" TL", level.text);
            inventory = profile.inventory;
            return level;
        }

        // ---- Jobs

        [Fact]
        public void SettingsLoginAndLikeBlocksShowTheirStateAndRewardAsTheScreenOpens()
        {
            Boot();
            Router router = TestEngine.Build<Router>();
            BaseAnimatorAppFlowView prefab = Prefab<BaseAnimatorAppFlowView>();
            SocialFacebookLogin login = Add<SocialFacebookLogin>(prefab.transform);
            TestEngine.Set(login, "m_SocialFacebookLoginAnimator", Add<Animator>(login.transform));
            TestEngine.Set(login, "m_CurrencyReward", Add<Text>(login.transform));
            FacebookLikeSettings like = Add<FacebookLikeSettings>(prefab.transform);
            TestEngine.Set(like, "m_FacebookLikeSettingsAnimator", Add<Animator>(like.transform));
            TestEngine.Set(like, "m_CurrencyReward", Add<Text>(like.transform));
            GenericPopupAppFlow settings = Flow(router, "/home/settings", prefab);

            // Dispatching the route opens the settings popup; the frame lets the instantiated
            // blocks draw before they are checked.
            Router.DispatchTo(new Request("/home/settings"), true);
            EngineHost.RunFrames(1);

            // These lookups replace the prefab's components with the shown copies, since only the
            // copies receive state.
            login = Shown<SocialFacebookLogin>(settings);
            like = Shown<FacebookLikeSettings>(settings);
            Assert.True(login.GetComponentInChildren<Animator>().IsTriggerSet("FirstLogin"));
            Assert.Equal("+15 HC", login.GetComponentInChildren<Text>().text);
            Assert.True(like.GetComponentInChildren<Animator>().IsTriggerSet("FirstLike"));
            Assert.Equal("Like: +10 HC", like.GetComponentInChildren<Text>().text);
        }

        [Fact]
        public void StaffSpeedUpPopupOpenedAgainForAnotherCoachShowsThatCoachsCost()
        {
            Boot();
            DataModelView.PlayerProfile.Inventory inventory = PlayerHelpers.GetManagedPlayerProfile().inventory;
            DataModelView.StaffClass coach = DataModelView.StaffClass.GetById("STAFF_COACH_1");
            // The second coach is hired an hour earlier than the first, and the test expects its
            // popup to show the lower cost.
            DataModelView.StaffInstance first = inventory.HireStaff(coach, System.DateTime.UtcNow, true);
            DataModelView.StaffInstance second = inventory.HireStaff(coach, System.DateTime.UtcNow.AddHours(-1), true);
            Router router = TestEngine.Build<Router>();
            BaseAnimatorAppFlowView prefab = Prefab<BaseAnimatorAppFlowView>();
            StaffInstancePostRouteValueView post = Add<StaffInstancePostRouteValueView>(prefab.transform);
            StaffInstanceCostView cost = Add<StaffInstanceCostView>(post.transform);
            TestEngine.Set(post, "m_PostKey", "staffInstance");
            // The post view hands the posted "staffInstance" value to the cost view listed in
            // m_Views.
            TestEngine.Set(post, "m_Views", new[] { cost.transform });
            TestEngine.Set(cost, "m_CompleteHCCost", Add<TextIntView>(cost.transform).transform);
            GenericPopupAppFlow flow = Flow(router, "/home/staffSpeedUp", prefab);
            string Open(DataModelView.StaffInstance staff)
            {
                // Each open posts a different staff instance under the key the post view reads.
                Router.DispatchTo(new Request("/home/staffSpeedUp").SetPost("staffInstance", staff._source), true);
                // Three frames are given so the popup can open and the value can pass down to the
                // text before it is read.
                EngineHost.RunFrames(3);
                return Shown<Text>(flow).text;
            }

            Assert.Equal("20", Open(first));
            // Dismissing the first popup lets the same flow open again and show the second coach.
            Shown<BaseAnimatorAppFlowView>(flow).Dismiss();
            Assert.Equal("10", Open(second));
        }

        [Fact]
        public void CoachCardShowsPriceNegotiationTimeGenderAndCategoryThroughProjectViews()
        {
            Boot();
            TextIntView price = null;
            TextTimeSpanView time = null;
            GenderAnimatorEnumView gender = null;
            StaffCategoryAnimatorEnumView category = null;
            StaffClassView card = TestEngine.Build<StaffClassView>(v =>
            {
                foreach (string id in new[] { "m_DefaultPortraitId", "m_DefaultuniqueBonusIconID", "m_DefaultuniqueBonusDescriptionID" })
                    TestEngine.Set(v, id, ""); // as a prefab serializes them
                price = Add<TextIntView>(v.transform, "Price");
                time = Add<TextTimeSpanView>(v.transform, "Time");
                gender = Add<GenderAnimatorEnumView>(v.transform, "Gender");
                // Starting at -1 means that reading the female and coach values afterwards shows
                // the views actually wrote to the Animator.
                gender.GetComponent<Animator>().SetInteger("Value", -1); // the controller's default
                category = Add<StaffCategoryAnimatorEnumView>(v.transform, "Category");
                TestEngine.Set(v, "m_SoftCurrencyCost", price.transform);
                TestEngine.Set(v, "m_NegociationTime", time.transform);
                TestEngine.Set(v, "m_Gender", gender.transform);
                TestEngine.Set(v, "m_Category", category.transform);
            });

            card.data = DataModelView.StaffClass.GetById("STAFF_COACH_1");
            // The card gets two frames before its price, time, gender and category are checked.
            EngineHost.RunFrames(2);

            Assert.Equal("200", price.GetComponent<Text>().text);
            Assert.Equal("2h 0m", time.GetComponent<Text>().text);
            Assert.Equal((int)DataModel.Gender.GENDER_FEMALE, gender.GetComponent<Animator>().GetInteger("Value"));
            Assert.Equal((int)DataModel.StaffCategory.Coach, category.GetComponent<Animator>().GetInteger("Value"));
        }

        [Fact]
        public void PlayerRowRedrawsItsTennisLevelWhenATrainingIsSpedUp()
        {
            Text level = PlayerRow(out DataModelView.PlayerProfile.Inventory inventory);
            string shown = level.text;
            // The training must start successfully, or the speed-up below would have nothing to
            // act on.
            Assert.Equal(DataModelView.CanStartTrainingResult.Success, inventory.StartTraining(DataModelView.TrainingClass.GetById("TRAINING_PHYSICAL_1"), System.DateTime.UtcNow, true));

            Assert.True(inventory.SpeedUpTraining(inventory.GetBestLevelTrainingInstance("TRAINING_PHYSICAL"), true));

            // The redraw is expected to show the first draw's text with " TL" removed.
            Assert.Equal(shown.Replace(" TL", ""), level.text);
        }

        // ---- The rules they rest on

        [Fact]
        public void AFloatReachesAnIntViewRoundedHalfAwayFromZero()
        {
            TestEngine.Reset();
            TextIntView view = TestEngine.Build<TextIntView>();
            // A float of 2.5 must show as "3"; rounding half to even would give "2", so this
            // separates the two rules.
            UIHelpers.SetViewValue(new[] { view.transform }, 2.5f);
            EngineHost.RunFrames(1);
            Assert.Equal("3", view.GetComponent<Text>().text);
        }

        [Fact]
        public void ATrainingPastItsEndCompletesWhenReadAndRedrawsThePlayerRowOnce()
        {
            Text level = PlayerRow(out DataModelView.PlayerProfile.Inventory inventory);
            // Starting two hours in the past leaves the training already past its end when its
            // status is read.
            inventory.StartTraining(DataModelView.TrainingClass.GetById("TRAINING_PHYSICAL_1"), System.DateTime.UtcNow.AddHours(-2), true);
            DataModelView.TrainingInstance training = inventory.GetBestLevelTrainingInstance("TRAINING_PHYSICAL");
            string shown = level.text;

            // Reading the status is what completes the training and triggers the row's redraw
            // checked on the next line.
            Assert.Equal(DataModel.TrainingInstance.Status.Completed, training.status);
            Assert.Equal(shown.Replace(" TL", ""), level.text);
            // Restoring the old text means any second redraw would change it again and fail the
            // final check.
            level.text = shown;
            Assert.Equal(DataModel.TrainingInstance.Status.Completed, training.status);
            Assert.Equal(shown, level.text); // already completed: no second event
        }
    }
}
