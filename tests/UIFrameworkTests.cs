/*
 * Exercises the UI layer: value views that redraw on a later frame, the static global event bus,
 * the router that turns a Request into an instance of a popup prefab, the black screen filter,
 * layout and scroll helpers, pooled and data lists, a time-limit progress bar, deferred animator
 * triggers, and sprite and audio dictionaries read from JSON bundles. Most tests begin with
 * TestEngine.Reset and build components with TestEngine.Build, so private fields are in place
 * before Awake. Frames advance only through EngineHost.RunFrames, and private state is read back
 * with TestEngine.Get. The two event-bus tests skip Reset and remove their own listeners before
 * they end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorriTra._Audio;
using LorriTra._Router;
using LorriTra._Sprites;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// Value views, global events, the router and its flows, the black screen,
    /// the first-commit widgets brought in, sprites and audio.
    /// </summary>
    public class UIFrameworkTests
    {
        /// <summary>
        /// Counts DoPerformUpdate calls so a test can tell how many redraws a run of value changes
        /// causes.
        /// </summary>
        private class CountingView : ValueViewBase<int>
        {
            public int updates;
            public override void DoPerformUpdate() { updates++; }
        }

        /// <summary>
        /// Records, in order, each drag callback that reaches it, so the test can check that
        /// SendScrollToChilds forwards every one of them.
        /// </summary>
        private class RecordingScrollRect : ScrollRect
        {
            public readonly List<string> calls = new List<string>();
            public override void OnInitializePotentialDrag(PointerEventData eventData) { calls.Add("init"); }
            public override void OnBeginDrag(PointerEventData eventData) { calls.Add("begin"); }
            public override void OnDrag(PointerEventData eventData) { calls.Add("drag"); }
            public override void OnEndDrag(PointerEventData eventData) { calls.Add("end"); }
        }

        /// <summary>
        /// Unlike TestEngine.Build, this does not hold the object inactive, so Awake runs as soon
        /// as the parent chain is active. The new object already has a RectTransform, and a second
        /// Transform cannot be added, so GetComponent is tried first.
        /// </summary>
        private static T Add<T>(Transform parent, string name = null) where T : Component
        {
            GameObject gameObject = new GameObject(name ?? typeof(T).Name, typeof(RectTransform));
            gameObject.transform.SetParent(parent, false);
            return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
        }

        [Fact]
        public void ValueViewUpdatesOnceAfterItsValueChangesWhileActiveAndNotWhileInactive()
        {
            TestEngine.Reset();
            CountingView view = TestEngine.Build<CountingView>();

            // Two writes before any frame should collapse into a single update, with data then
            // reporting the last value, 2.
            view.value = 1;
            view.value = 2;
            Assert.Equal(0, view.updates);
            // Three frames rather than one show that the update does not repeat once the value has
            // been drawn.
            EngineHost.RunFrames(3);
            Assert.Equal(1, view.updates);
            Assert.Equal(2, view.data);

            // While the view is inactive, a write through data changes value at once but leaves
            // the redraw pending. After reactivation, one frame runs it and takes updates to 2.
            view.gameObject.SetActive(false);
            view.data = 3;
            EngineHost.RunFrames(3);
            Assert.Equal(1, view.updates);
            Assert.Equal(3, view.value);

            view.gameObject.SetActive(true);
            EngineHost.RunFrames(1);
            Assert.Equal(2, view.updates);
        }

        [Fact]
        public void ValueViewDataRefusesAValueOfAnotherType()
        {
            TestEngine.Reset();
            CountingView view = TestEngine.Build<CountingView>();
            // data accepts any object at compile time, so the string compiles and the mismatch
            // only shows at run time as an InvalidCastException.
            Assert.Throws<InvalidCastException>(() => view.data = "3");
        }

        /// <summary>
        /// Creates a flow as a child of the router and names its object after the route. m_Route
        /// and m_Prefab are set inside Build's setup, before the flow is activated.
        /// </summary>
        private static XPLevelUpAppFlow BuildFlow(Router router, string route, BaseAnimatorAppFlowView prefab)
        {
            return TestEngine.Build<XPLevelUpAppFlow>(flow =>
            {
                TestEngine.Set(flow, "m_Route", route);
                TestEngine.Set(flow, "m_Prefab", prefab);
            }, router.transform, route);
        }

        /// <summary>
        /// A popup prefab (inactive, as an asset) whose child takes a StaffInstance posted with the route.
        /// </summary>
        private static BaseAnimatorAppFlowView BuildPopupPrefab(out StaffInstancePostRouteValueView postView)
        {
            // The prefab is kept inactive like an asset, so its own components never start. The
            // copy made on dispatch must be active, and the prefab's post view must stay empty.
            GameObject prefab = new GameObject("LevelUpPopup", typeof(RectTransform));
            prefab.SetActive(false);
            prefab.AddComponent<Animator>();
            BaseAnimatorAppFlowView view = prefab.AddComponent<BaseAnimatorAppFlowView>();
            // The post view picks out the value posted under "staff" and ignores the others.
            postView = Add<StaffInstancePostRouteValueView>(prefab.transform, "Staff");
            TestEngine.Set(postView, "m_PostKey", "staff");
            return view;
        }

        [Fact]
        public void RouterDispatchesToTheFlowOfTheRouteKeepsHistoryAndDismissesIt()
        {
            TestEngine.Reset();
            Router router = TestEngine.Build<Router>();
            StaffInstancePostRouteValueView prefabPostView;
            BaseAnimatorAppFlowView prefab = BuildPopupPrefab(out prefabPostView);
            XPLevelUpAppFlow levelUp = BuildFlow(router, "/home/levelup", prefab);
            XPLevelUpAppFlow home = BuildFlow(router, "/home", BuildPopupPrefab(out _));

            // SetPost stores the staff under "staff", the key of the post view. The query string
            // stays in url but not in baseURL, as checked below.
            var staff = new DataModel.StaffInstance { staffInstanceId = "S1" };
            Request request = new Request("/home/levelup?from=test").SetPost("staff", staff);
            Router.DispatchTo(request, true);

            // m_Instance is the flow's copy of the prefab. It is parented under the flow, active
            // and owned by the flow, it has Show set, and its post view holds the posted staff
            // while the prefab's post view stays null.
            var instance = (BaseAnimatorAppFlowView)TestEngine.Get(levelUp, "m_Instance");
            Assert.NotNull(instance);
            Assert.NotSame(prefab, instance);
            Assert.Same(levelUp.transform, instance.transform.parent);
            Assert.True(instance.gameObject.activeInHierarchy);
            Assert.Same(levelUp, instance.owner);
            Assert.True(instance.animator.IsTriggerSet("Show"));
            Assert.Same(staff, instance.GetComponentInChildren<StaffInstancePostRouteValueView>().value);
            Assert.Null(prefabPostView.value);

            // Dispatching to /home appends to history, sets Dismiss on the level-up popup and
            // clears its Show, and gives the home flow its own instance.
            Router.DispatchTo(new Request("/home"), true);
            Assert.Equal(new[] { "/home/levelup?from=test", "/home" }, router.history.Select(r => r.url));
            Assert.Equal("/home/levelup", router.history[0].baseURL);
            Assert.True(instance.animator.IsTriggerSet("Dismiss"));
            Assert.False(instance.animator.IsTriggerSet("Show"));
            Assert.NotNull(TestEngine.Get(home, "m_Instance"));
        }

        [Fact]
        public void RouterRecordsAndLogsAnUnknownRouteAndKeepsTheCurrentFlowOpen()
        {
            TestEngine.Reset();
            Router router = TestEngine.Build<Router>();
            XPLevelUpAppFlow levelUp = BuildFlow(router, "/home/levelup", BuildPopupPrefab(out _));
            Router.DispatchTo(new Request("/home/levelup"), true);
            var instance = (BaseAnimatorAppFlowView)TestEngine.Get(levelUp, "m_Instance");

            // No flow has the route /nowhere. The request is still added to history and a warning
            // naming it is logged, but the open popup receives no Dismiss.
            Router.DispatchTo(new Request("/nowhere"), true);

            Assert.Equal("/nowhere", router.history.Last().url);
            Assert.Contains(EngineHost.logs, l => l.StartsWith("Warning:") && l.Contains("/nowhere"));
            Assert.False(instance.animator.IsTriggerSet("Dismiss"));
        }

        [Fact]
        public void ForwardingKeepsTheCurrentFlowOpenAndAViewDismissesThroughItsOwner()
        {
            TestEngine.Reset();
            Router router = TestEngine.Build<Router>();
            XPLevelUpAppFlow first = BuildFlow(router, "/home/first", BuildPopupPrefab(out _));
            XPLevelUpAppFlow second = BuildFlow(router, "/home/second", BuildPopupPrefab(out _));
            Router.DispatchTo(new Request("/home/first"), true);
            // ForwardTo opens the second flow on top of the first, and the first popup receives no
            // Dismiss.
            Router.ForwardTo(new Request("/home/second"));
            var firstView = (BaseAnimatorAppFlowView)TestEngine.Get(first, "m_Instance");
            var secondView = (BaseAnimatorAppFlowView)TestEngine.Get(second, "m_Instance");
            Assert.False(firstView.animator.IsTriggerSet("Dismiss"));

            // The view's Dismiss goes through its owner flow and ends with the Dismiss trigger set
            // on this same view.
            secondView.Dismiss();
            Assert.True(secondView.animator.IsTriggerSet("Dismiss"));

            // A second dispatch reuses the instance.
            Router.DispatchTo(new Request("/home/second"), false);
            Assert.Same(secondView, TestEngine.Get(second, "m_Instance"));
            Assert.True(secondView.animator.IsTriggerSet("Show"));
        }

        [Fact]
        public void PostRouteValueViewIgnoresAPostOfAnotherTypeOrKey()
        {
            TestEngine.Reset();
            Router router = TestEngine.Build<Router>();
            XPLevelUpAppFlow levelUp = BuildFlow(router, "/home/levelup", BuildPopupPrefab(out _));
            // Two mismatches at once: the "staff" key carries a string, and the StaffInstance sits
            // under "other". The view's value stays null.
            Router.DispatchTo(new Request("/home/levelup").SetPost("staff", "not a staff").SetPost("other", new DataModel.StaffInstance()), true);
            var instance = (BaseAnimatorAppFlowView)TestEngine.Get(levelUp, "m_Instance");
            Assert.Null(instance.GetComponentInChildren<StaffInstancePostRouteValueView>().value);
        }

        /// <summary>
        /// A static list and a static handler let RemoveListener receive a new delegate built from
        /// the same method; the test expects it to match the one that was added.
        /// </summary>
        private static readonly List<string> s_Heard = new List<string>();
        private static void OnLanguageChanged(string language) { s_Heard.Add(language); }

        [Fact]
        public void GlobalEventsReachTheirListenersWithTheArgumentAndStopAfterRemoveListener()
        {
            s_Heard.Clear();
            var counts = new List<int>();
            // The int handler is kept in a variable so that the very same delegate is passed to
            // RemoveListener.
            UnityEngine.Events.UnityAction<int> onCurrency = counts.Add;
            GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, OnLanguageChanged);
            GlobalEvents.AddListener(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, onCurrency);

            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, "FR");
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, 42);
            // A listener of another argument type is not called.
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, "42");

            // Removal works with a new delegate to the same method.
            GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, OnLanguageChanged);
            GlobalEvents.RemoveListener(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, onCurrency);
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, "DE");
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, 7);

            // "DE" and 7 were pushed after the removals, and the string "42" only reaches string
            // listeners, so each list holds just the first push.
            Assert.Equal(new[] { "FR" }, s_Heard);
            Assert.Equal(new[] { 42 }, counts);
        }

        [Fact]
        public void AListenerMayRemoveItselfWhileAnEventIsPushed()
        {
            var calls = new List<string>();
            UnityEngine.Events.UnityAction<bool> first = null;
            // first removes itself while it is being called. The same push must still reach
            // second, and the next push reaches only second, giving first, second, second.
            first = b => { calls.Add("first"); GlobalEvents.RemoveListener(GlobalEventsIds.GEVENT_SAVE_END, first); };
            UnityEngine.Events.UnityAction<bool> second = b => calls.Add("second");
            GlobalEvents.AddListener(GlobalEventsIds.GEVENT_SAVE_END, first);
            GlobalEvents.AddListener(GlobalEventsIds.GEVENT_SAVE_END, second);

            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_SAVE_END, true);
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_SAVE_END, true);
            // The bus is static and Reset is not called here, so the last listener is removed to
            // leave nothing behind for later tests.
            GlobalEvents.RemoveListener(GlobalEventsIds.GEVENT_SAVE_END, second);

            Assert.Equal(new[] { "first", "second", "second" }, calls);
        }

        [Fact]
        public void BlackScreenManagerIsFoundOnceInitialisedAndShowsAndHidesItsFilter()
        {
            TestEngine.Reset();
            // Before any manager exists, Instance is null and a warning prefixed
            // "BlackScreenManager>" is logged.
            Assert.Null(BlackScreenManager.Instance);
            Assert.Contains(EngineHost.logs, l => l.StartsWith("Warning: BlackScreenManager>"));

            BaseAnimatorAppFlowView filter = null;
            BlackScreenManager manager = TestEngine.Build<BlackScreenManager>(m =>
            {
                // Add makes an object with an Animator, and the filter view is added beside it and
                // assigned to m_BlackFilter before the manager is activated.
                filter = Add<Animator>(m.transform, "BlackFilter").gameObject.AddComponent<BaseAnimatorAppFlowView>();
                TestEngine.Set(m, "m_BlackFilter", filter);
            });
            // The filter is still active after Build and is inactive once Instance has been read,
            // so the initialisation that hides it runs on that lookup and sets m_Initialized.
            Assert.True(filter.gameObject.activeSelf);

            Assert.Same(manager, BlackScreenManager.Instance);
            Assert.False(filter.gameObject.activeSelf);
            Assert.True((bool)TestEngine.Get(manager, "m_Initialized"));

            // Found once: a second manager in the scene is not picked up.
            TestEngine.Build<BlackScreenManager>();
            Assert.Same(manager, BlackScreenManager.Instance);

            bool calledBack = false;
            // The callback records whether the filter is active when it is called. True shows that
            // DisplayBlackFilter activates the filter before calling back; Show is set as well.
            BlackScreenManager.Instance.DisplayBlackFilter(() => calledBack = filter.gameObject.activeSelf);
            Assert.True(calledBack);
            Assert.True(filter.animator.IsTriggerSet("Show"));

            // The filter object is inactive straight after HideBlackFilter, with no frame run in
            // between.
            BlackScreenManager.Instance.HideBlackFilter();
            Assert.False(filter.gameObject.activeSelf);
        }

        [Fact]
        public void NumberTextSizeCopyAndScrollForwardingWork()
        {
            TestEngine.Reset();
#pragma warning disable CS0618
            // With m_Format "{0:0.00}", 2.5 shows as "2.50" and an int 3 as "3.00". Each change is
            // drawn only after a frame.
            UI.NumberText number = TestEngine.Build<UI.NumberText>(n => TestEngine.Set(n, "m_Format", "{0:0.00}"));
            number.floatValue = 2.5f;
            EngineHost.RunFrames(1);
            Assert.Equal("2.50", number.GetComponent<Text>().text);
            number.intValue = 3;
            EngineHost.RunFrames(1);
            Assert.Equal("3.00", number.GetComponent<Text>().text);
            // Reading -2.9 back as an int gives -2: the value is truncated toward zero, not
            // floored to -3.
            number.floatValue = -2.9f;
            Assert.Equal(-2, number.intValue);
#pragma warning restore CS0618

            // The child is 50 by 40 inside a 100 by 10 parent. The result, 100 by 40, keeps the
            // parent's width and takes the child's height.
            SetHorizontalSizeWithChild sized = TestEngine.Build<SetHorizontalSizeWithChild>(s =>
            {
                ((RectTransform)s.transform).sizeDelta = new Vector2(100, 10);
                ((RectTransform)Add<RectTransform>(s.transform, "Child")).sizeDelta = new Vector2(50, 40);
            });
            Assert.Equal(new Vector2(100, 40), ((RectTransform)sized.transform).sizeDelta);

            var children = new List<RecordingScrollRect>();
            // Two columns with contents 100 and 300 wide, each scrolled to the middle, so
            // ResetPositions has both a width and a position to change.
            SendScrollToChilds scroll = TestEngine.Build<SendScrollToChilds>(s =>
            {
                foreach (float width in new[] { 100f, 300f })
                {
                    RecordingScrollRect child = Add<RecordingScrollRect>(Add<RectTransform>(s.transform, "Column"));
                    child.content = Add<RectTransform>(child.transform, "Content");
                    child.content.sizeDelta = new Vector2(width, 20);
                    child.horizontalNormalizedPosition = 0.5f;
                    children.Add(child);
                }
            });
            var eventData = new PointerEventData();
            // Each drag callback is passed on to every child. After ResetPositions both contents
            // are 300 wide, the larger of 100 and 300, and each is scrolled back to 0.
            scroll.OnInitializePotentialDrag(eventData);
            scroll.OnBeginDrag(eventData);
            scroll.OnDrag(eventData);
            scroll.OnEndDrag(eventData);
            scroll.ResetPositions();

            // childs lists the two ScrollRects in the order the columns were added.
            Assert.Equal(children.Cast<ScrollRect>(), scroll.childs);
            foreach (RecordingScrollRect child in children)
            {
                Assert.Equal(300f, child.content.rect.width);
                Assert.Equal(new[] { "init", "begin", "drag", "end" }, child.calls);
                Assert.Equal(0f, child.horizontalNormalizedPosition);
            }
        }

        /// <summary>
        /// A row that keeps what the list hands it through IListItem: the data object, and whether
        /// its index is even.
        /// </summary>
        private class RecordingRow : MonoBehaviour, IListItem
        {
            public object shown;
            public bool even;
            public object data { set { shown = value; } }
            public bool isEven { set { even = value; } }
        }

        [Fact]
        public void UIHelpersHandValuesToTextsImagesAndValueViewsSkippingNulls()
        {
            TestEngine.Reset();
            Transform root = new GameObject("Root", typeof(RectTransform)).transform;
            TextIntView points = Add<TextIntView>(root, "Points");
            TestEngine.Set(points, "m_Format", "{0} pts");
            CountingView counter = Add<CountingView>(root, "Counter");
            AnimatorBoolView flag = Add<AnimatorBoolView>(root, "Flag");
            Text label = Add<Text>(root, "Label");
            Image icon = Add<Image>(root, "Icon");

            // SetViewValue also works as an extension on a Transform. TextIntView applies its
            // format, so 5 becomes "5 pts".
            points.transform.SetViewValue(5);
            // The null entries in these arrays are skipped without error. The flag later receives
            // true, which becomes its Animator bool IsOn.
            UIHelpers.SetViewValue(new[] { counter.transform, null, flag.transform }, 7);
            UIHelpers.SetViewValue(new Transform[] { flag.transform }, true);
            UIHelpers.SetViewValue(new[] { label, null }, "Name");
            // A null Image with a null Sprite must pass without throwing.
            UIHelpers.SetViewValue((Image)null, (Sprite)null);
            Sprite sprite = new Sprite { name = "flag" };
            UIHelpers.SetViewValue(icon, sprite);
            // ApplyToType finds the IValueView<int> on Counter and adds 1 to the 7 already there,
            // making 8. The two writes still produce a single update after the frame.
            UIHelpers.ApplyToType<IValueView<int>>(root.Find("Counter"), v => v.value += 1);
            EngineHost.RunFrames(1);

            Assert.Equal("5 pts", points.GetComponent<Text>().text);
            Assert.Equal(8, counter.value);
            Assert.Equal(1, counter.updates);
            Assert.True(flag.GetComponent<Animator>().GetBool("IsOn"));
            Assert.Equal("Name", label.text);
            Assert.Same(sprite, icon.sprite);
        }

        [Fact]
        public void ListsMakeTheirRowsFromTheTemplate()
        {
            TestEngine.Reset();
            // The pool makes m_ItemCapacity copies of the Slot template, so dataCount is 3. The
            // template is deactivated and the copies are active.
            UILimitedListNoData pool = TestEngine.Build<UILimitedListNoData>(l =>
            {
                TestEngine.Set(l, "m_ItemTemplate", (RectTransform)Add<RectTransform>(l.transform, "Slot"));
                TestEngine.Set(l, "m_ItemCapacity", 3);
            });
            Assert.Equal(3, pool.dataCount);
            Transform first = pool.GetInstanceAtDataIndex(0);
            Assert.True(first.gameObject.activeSelf);
            Assert.False(pool.transform.Find("Slot").gameObject.activeSelf);
            Assert.Equal(3, pool.ItemInstances.Cast<RectTransform>().Count());
            // Index 3 lies past a capacity of 3, so the lookup returns null and logs an error
            // naming the item.
            Assert.Null(pool.GetInstanceAtDataIndex(3));
            Assert.Contains(EngineHost.logs, l => l.StartsWith("Error:") && l.Contains("No item 3"));
            // After capacity drops to 1 and a frame runs, the first copy survives and the list has
            // two children: the hidden template and that one copy.
            pool.itemCapacity = 1;
            EngineHost.RunFrames(1);
            Assert.Equal(1, pool.dataCount);
            Assert.Same(first, pool.GetInstanceAtDataIndex(0));
            Assert.Equal(2, pool.transform.childCount);

            UIListBase list = TestEngine.Build<UIListBase>(l =>
                TestEngine.Set(l, "m_ItemTemplate", (RectTransform)Add<RecordingRow>(l.transform, "Row").transform));
            // Inserting "b" and then "a", both at 0, gives "a", "b". Index 3 lies beyond the end
            // of the two rows and -1 is negative, so both of those inserts fail.
            Assert.True(list.TryInsertAt(0, "b"));
            Assert.True(list.TryInsertAt(0, "a"));
            Assert.False(list.TryInsertAt(3, "z"));
            Assert.False(list.TryInsertAt(-1, "z"));
            // GetComponentsInChildren skips inactive objects, so the hidden Row template is not
            // among the rows returned.
            RecordingRow[] rows = list.GetComponentsInChildren<RecordingRow>();
            Assert.Equal(new object[] { "a", "b" }, rows.Select(r => r.shown));
            // Row 0 is even and row 1 is odd, so parity is counted from zero.
            Assert.Equal(new[] { true, false }, rows.Select(r => r.even));
            // After Clear and a frame the count is 0 and no active row object remains.
            list.Clear();
            EngineHost.RunFrames(1);
            Assert.Equal(0, list.dataCount);
            Assert.Empty(list.GetComponentsInChildren<RecordingRow>());
        }

        [Fact]
        public void TimeLimitProgressBarFillsTicksAndEndsOnce()
        {
            TestEngine.Reset();
            Image fill = null;
            TimeLimitProgressBar bar = TestEngine.Build<TimeLimitProgressBar>(b =>
            {
                fill = Add<Image>(b.transform, "Fill");
                TestEngine.Set(b, "m_Fill", fill);
                TestEngine.Set(b, "m_RemainingTimeText", Add<Text>(b.transform, "Left"));
            });
            int ticks = 0, ends = 0;
            ((UnityEngine.Events.UnityEvent)TestEngine.Get(bar, "m_OnTick")).AddListener(() => ticks++);
            ((UnityEngine.Events.UnityEvent)TestEngine.Get(bar, "m_OnEnd")).AddListener(() => ends++);

            DateTime now = DateTime.UtcNow;
            // The limit began 3 hours ago and ends in 1 hour 30 seconds. The fill is the remaining
            // share, 3630 of 14430 seconds, about 0.25, and the text starts "1:00:".
            bar.value = new TimeLimit(now.AddHours(-3), now.AddHours(1).AddSeconds(30));
            EngineHost.RunFrames(2);
            Assert.InRange(fill.fillAmount, 0.24f, 0.26f);
            Assert.StartsWith("1:00:", bar.transform.Find("Left").GetComponent<Text>().text);
            // Over the two frames, one or two ticks are accepted.
            Assert.InRange(ticks, 1, 2);
            Assert.Equal(0, ends);

            // Local dates read against the local clock.
            bar.UseLocalTime = true;
            bar.value = new TimeLimit(DateTime.Now.AddHours(-2), DateTime.Now.AddSeconds(-1));
            EngineHost.RunFrames(3);
            Assert.Equal(0f, fill.fillAmount);
            Assert.Equal("0:00:00", bar.transform.Find("Left").GetComponent<Text>().text);
            Assert.Equal(1, ends);
        }

        [Fact]
        public void LateUpdateAnimatorTriggerFiresQueuedTriggersAfterTheFrameUpdates()
        {
            TestEngine.Reset();
            LateUpdateAnimatorTrigger triggers = TestEngine.Build<LateUpdateAnimatorTrigger>();
            // The Animator is already on the object after Build, since GetComponent finds it
            // straight away.
            Animator animator = triggers.GetComponent<Animator>();
            animator.SetTrigger("Old");
            // SetTrigger only queues a name. ResetOrRemoveTrigger drops a queued name such as
            // Level2 and resets one already set on the Animator, such as Old, so before any frame
            // no trigger is set.
            triggers.SetTrigger("Show");
            triggers.SetTrigger("Level2");
            triggers.ResetOrRemoveTrigger("Level2");
            triggers.ResetOrRemoveTrigger("Old");
            Assert.False(animator.IsTriggerSet("Show"));
            Assert.False(animator.IsTriggerSet("Old"));

            // One frame fires the queue: Show is set and Level2 is not.
            EngineHost.RunFrames(1);
            Assert.True(animator.IsTriggerSet("Show"));
            Assert.False(animator.IsTriggerSet("Level2"));

            // Queued while the animator is inactive, fired once it is active again.
            triggers.gameObject.SetActive(false);
            // Hide stays queued while the object is inactive and fires on the first frame after it
            // is active again.
            triggers.SetTrigger("Hide");
            EngineHost.RunFrames(1);
            Assert.False(animator.IsTriggerSet("Hide"));
            triggers.gameObject.SetActive(true);
            EngineHost.RunFrames(1);
            Assert.True(animator.IsTriggerSet("Hide"));
        }

        /// <summary>
        /// Writes a folder that AssetBundle.LoadFromFile reads. Each JSON file becomes an asset
        /// named after the file, holding entries of an id and a sprite or clip name, and the theme
        /// carries a music flag.
        /// </summary>
        private static string WriteBundle()
        {
            string folder = Path.Combine(Path.GetTempPath(), "lorritra-tests", Guid.NewGuid().ToString("N"), "bundle");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "sprites.json"),
                "{\"m_Dictionary\":{\"m_Entries\":[{\"id\":\"ID_CHEST\",\"sprite\":\"chest\"},{\"id\":\"ID_DEFAULT\",\"sprite\":\"default\"}]}}");
            File.WriteAllText(Path.Combine(folder, "audio.json"),
                "{\"m_Dictionary\":{\"m_Entries\":[{\"id\":\"ID_CLICK\",\"clip\":\"click\"},{\"id\":\"ID_THEME\",\"clip\":\"theme\",\"music\":true}]}}");
            return folder;
        }

        [Fact]
        public void SpriteAndAudioDictionariesLoadFindPlayAndUnload()
        {
            TestEngine.Reset();
            AssetBundle bundle = AssetBundle.LoadFromFile(WriteBundle());
            SpriteDictionaryObject sprites = bundle.LoadAsset<SpriteDictionaryObject>("sprites");
            AudioDictionaryObject audio = bundle.LoadAsset<AudioDictionaryObject>("audio");

            // Sprites takes a bool when loading; the next test loads a second dictionary with true
            // to see which sprite is returned.
            Sprites.LoadDictionary(sprites.dictionary, false);
            Audio.LoadDictionary(audio.dictionary);
            try
            {
                Assert.True(Sprites.HasSprite("ID_CHEST"));
                Assert.Equal("chest", Sprites.GetSprite("ID_CHEST").name);
                // ID_UNKNOWN is not in the dictionary, so the sprite for ID_DEFAULT is returned
                // instead.
                Assert.Equal("default", Util.GetSpriteOrDefault("ID_UNKNOWN", "ID_DEFAULT").name);

                // After these calls, exactly one object is tagged SFX and one MUSIC, so Single
                // finds each; the theme, flagged as music, plays on the MUSIC source.
                Audio.Play("ID_CLICK");
                Audio.Play("ID_THEME");
                AudioSource sfx = GameObject.FindGameObjectsWithTag("SFX").Single().GetComponent<AudioSource>();
                AudioSource music = GameObject.FindGameObjectsWithTag("MUSIC").Single().GetComponent<AudioSource>();
                Assert.Equal("click", sfx.clip.name);
                Assert.True(sfx.isPlaying);
                Assert.Equal("theme", music.clip.name);

                // Pausing the music leaves the sound effect playing, and resuming starts the music
                // again.
                Audio.PauseImmediatlyAllMusics();
                Assert.False(music.isPlaying);
                Assert.True(sfx.isPlaying);
                Audio.ResumeImmediatlyAllMusics();
                Assert.True(music.isPlaying);
            }
            finally
            {
                // Unloading in finally keeps the static dictionaries empty for later tests even
                // when an assert fails.
                Sprites.UnloadDictionary(sprites.dictionary);
                Audio.UnloadDictionary(audio.dictionary);
            }

            // Once unloaded, the id has no sprite, and playing the click logs a warning prefixed
            // "Audio>" that names ID_CLICK.
            Assert.False(Sprites.HasSprite("ID_CHEST"));
            Assert.Null(Sprites.GetSprite("ID_CHEST"));
            Audio.Play("ID_CLICK");
            Assert.Contains(EngineHost.logs, l => l.StartsWith("Warning: Audio>") && l.Contains("ID_CLICK"));
        }

        [Fact]
        public void UnloadedSpritesAreNotFoundAndAFirstDictionaryWins()
        {
            TestEngine.Reset();
            AssetBundle bundle = AssetBundle.LoadFromFile(WriteBundle());
            SpriteDictionary kept = bundle.LoadAsset<SpriteDictionaryObject>("sprites").dictionary;
            // A second dictionary holding the same ID_CHEST id, mapped to a different sprite name.
            SpriteDictionary first = JsonUtilityLoad("{\"m_Dictionary\":{\"m_Entries\":[{\"id\":\"ID_CHEST\",\"sprite\":\"event chest\"}]}}");
            // kept is loaded with false and first with true. first's sprite is returned for
            // ID_CHEST until its sprites are unloaded, and then the lookup falls back to kept's
            // "chest".
            Sprites.LoadDictionary(kept, false);
            Sprites.LoadDictionary(first, true);
            try
            {
                Assert.Equal("event chest", Sprites.GetSprite("ID_CHEST").name);
                // UnloadSprites is called on the dictionary itself, not through
                // Sprites.UnloadDictionary, and the lookup still stops returning first's sprite.
                first.UnloadSprites();
                Assert.Equal("chest", Sprites.GetSprite("ID_CHEST").name);
            }
            finally
            {
                Sprites.UnloadDictionary(kept);
                Sprites.UnloadDictionary(first);
            }
        }

        /// <summary>
        /// Turns a JSON string into a SpriteDictionary by writing it as event.json in a new
        /// temporary folder and loading the asset named "event" from that folder.
        /// </summary>
        private static SpriteDictionary JsonUtilityLoad(string json)
        {
            string folder = Path.Combine(Path.GetTempPath(), "lorritra-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "event.json"), json);
            return AssetBundle.LoadFromFile(folder).LoadAsset<SpriteDictionaryObject>("event").dictionary;
        }
    }
}
