/*
 * Tests the I18N, UIUX, DevTools and Scheduler services and several UI helpers through a test
 * engine. Each fact calls TestEngine.Reset first, builds components with TestEngine.Build, writes
 * their private fields by name with TestEngine.Set, then advances time with EngineHost.RunFrames
 * and checks the results. The helpers start the I18N host with a language table, build one-entry
 * dictionary JSON and write asset bundle folders under the data path that Reset returns. The
 * services, EngineHost fields and PlayerPrefs are static shared state. Inside a fact, later
 * assertions often depend on what earlier steps left behind, so the order of statements matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using LorriTra._DevTools;
using LorriTra._I18N;
using LorriTra._Scheduler;
using LorriTra._UIUX;
using LorriTra.DataModel;
using LorriTra.Internal;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.Profiling;
using UnityEngine.UI;
using Xunit;
using Context = LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context;
#pragma warning disable CS0618

namespace LorriTra.Tests
{
    /// <summary>The framework: I18N, UIUX, DevTools, the Scheduler and the UI helpers.</summary>
    public class FrameworkTests
    {
        /// <summary>
        /// The cast reaches members that the static I18N facade does not expose, such as
        /// m_ReturnIdIfMissing, SetCurrentLanguage with a SystemLanguage, and
        /// GetAvailableLanguages; it throws InvalidCastException if the instance is another type.
        /// </summary>
        static I18NImpl Impl => (I18NImpl)I18N.instance;

        /// <summary>
        /// Matches a substring against every captured log line, so a short text also matches any
        /// longer message that contains it.
        /// </summary>
        static bool Logged(string text) => EngineHost.logs.Any(l => l.Contains(text));

        /// <summary>Starts the I18N host on a device in the given language, with the shipped language table.</summary>
        static UnityI18N StartI18N(SystemLanguage device = SystemLanguage.English, I18NTranslateSystem table = null)
        {
            // The device language is set before the build because, with nothing saved, start-up
            // follows it: a French device starts in French in the second fact.
            EngineHost.systemLanguage = device;
            // The build callback writes the table into the host's m_Instance; a null table means
            // the shipped default.TranslateSystem resource is used.
            return TestEngine.Build<UnityI18N>(h => TestEngine.Set(TestEngine.Get(h, "m_Instance"), "m_TranslateSystem",
                table ?? Resources.Load<I18NTranslateSystem>("I18N/default.TranslateSystem")));
        }

        /// <summary>
        /// Inserts the arguments unescaped, so none may hold a quote or backslash.
        /// Dictionary("en","US","ID_SCORE","{0} wins {1}") gives one entry that maps ID_SCORE to
        /// "{0} wins {1}".
        /// </summary>
        static string Dictionary(string language, string region, string key, string value) =>
            "{\"$type\":\"LorriTra._I18N.I18NDictionaryObject\",\"dictionary\":{\"language\":\"" + language + "\",\"region\":\"" + region
            + "\",\"entries\":[{\"key\":\"" + key + "\",\"value\":\"" + value + "\"}]}}";

        /// <summary>An asset bundle folder holding the given assets.</summary>
        static AssetBundle Bundle(string dataPath, string name, params (string asset, string json)[] assets)
        {
            // Each asset becomes <asset>.json inside dataPath/name, so "System.en_US.i18n.asset"
            // is written as "System.en_US.i18n.asset.json"; with no assets the folder stays empty,
            // which is how the UIUX fact gets a bundle that lacks its config.
            string folder = Path.Combine(dataPath, name);
            Directory.CreateDirectory(folder);
            foreach (var (asset, json) in assets)
                File.WriteAllText(Path.Combine(folder, asset + ".json"), json);
            return AssetBundle.LoadFromFile(folder);
        }

        [Fact]
        public void FormatTranslatesKeysAndFillsArguments()
        {
            TestEngine.Reset();
            UnityI18N host = StartI18N();
            // GetFormat returns the raw translated format with no arguments filled in.
            Assert.Equal("Loading...", I18N.GetFormat("ID_LOADING"));
            // The output puts the third argument before the second, so the format picks its
            // arguments by index rather than by order.
            Assert.Equal("2h 5m", I18N.Format("ID_TIMEDISPLAY_HOURS", 0, 5, 2));
            // A missing key formats to an empty string and logs the key together with the current
            // language code.
            Assert.Equal("", I18N.Format("ID_NOPE"));
            Assert.True(Logged("[I18N] Missing translation for ID_NOPE (en)"));
            // With m_ReturnIdIfMissing on, a missing key comes back as the id itself instead of an
            // empty string.
            TestEngine.Set(Impl, "m_ReturnIdIfMissing", true);
            Assert.Equal("ID_NOPE", I18N.GetFormat("ID_NOPE"));

            // A disabled host makes the service unavailable. Format then returns null, not an
            // empty string, and logs the access.
            host.enabled = false;
            Assert.False(I18N.isAvailable);
            Assert.Null(I18N.Format("ID_LOADING"));
            Assert.True(Logged("Access to unavailable service: I18N"));
        }

        [Fact]
        public void LanguageFollowsTheSavedChoiceElseTheDevice()
        {
            TestEngine.Reset();
            UnityI18N host = StartI18N(SystemLanguage.French);
            Assert.Equal("Chargement...", I18N.GetFormat("ID_LOADING"));
            // With no saved choice, the marker ID_DeviceLanguage is saved rather than ID_French,
            // so later starts keep following the device.
            Assert.Equal("ID_DeviceLanguage", PlayerPrefs.GetString("LangageChosen"));

            // Choosing a language object saves its DorrobexIDSystem id, which takes precedence
            // over the device on later starts.
            I18N.SetLanguage(I18N.GetLanguageObject("ID_English"), null, false);
            Assert.Equal("Loading...", I18N.GetFormat("ID_LOADING"));
            Assert.Equal("ID_English", PlayerPrefs.GetString("LangageChosen"));

            // The next start keeps the choice over the French device.
            host.enabled = false;
            StartI18N(SystemLanguage.French);
            Assert.Equal("en-US", I18N.GetCurrentCultureInfo());
            Assert.Equal("Loading...", I18N.GetFormat("ID_LOADING"));

            // Setting by SystemLanguage also saves the matching table id, here ID_French.
            Impl.SetCurrentLanguage(SystemLanguage.French, null, false);
            Assert.Equal("Chargement...", I18N.GetFormat("ID_LOADING"));
            Assert.Equal("ID_French", PlayerPrefs.GetString("LangageChosen"));

            // An unknown saved id falls back to the device language, saved as such.
            PlayerPrefs.SetString("LangageChosen", "ID_Unknown");
            EngineHost.systemLanguage = SystemLanguage.English;
            // An id that the table lacks is treated like no choice, so the device language is used
            // and the marker is saved again.
            I18N.SetLanguageFromSaveOrSetLanguageFromSaveOrSystem(null, false);
            Assert.Equal("Loading...", I18N.GetFormat("ID_LOADING"));
            Assert.Equal("ID_DeviceLanguage", PlayerPrefs.GetString("LangageChosen"));
        }

        [Fact]
        public void LanguageQueriesAnswerFromTheTable()
        {
            TestEngine.Reset();
            var table = JsonAssets.FromJson<I18NTranslateSystem>("""
                { "dictionary": [
                  { "IDSystem": "French", "IDDorrobex": "fr", "DorrobexIDSystem": "ID_French", "CultureInfo": "fr-FR", "Position": 2 },
                  { "IDSystem": "German", "IDDorrobex": "de", "DorrobexIDSystem": "ID_German", "CultureInfo": "de-DE", "Position": 0 },
                  { "IDSystem": "English", "IDDorrobex": "en", "DorrobexIDSystem": "ID_English", "CultureInfo": "en-US", "Position": 1 } ] }
                """);
            // A device language the table lacks gives English, still followed as the device language.
            StartI18N(SystemLanguage.Spanish, table);
            // Spanish is not in the table, so English is picked, while the current id stays the
            // device marker.
            Assert.Equal("en", I18N.GetCurrentLanguage());
            Assert.Equal("Loading...", I18N.GetFormat("ID_LOADING"));
            Assert.Equal("ID_DeviceLanguage", I18N.GetCurrentLanguageDorrobexSystemID());
            Assert.Equal("en-US", I18N.GetCurrentCultureInfo());
            Assert.Equal("ID_DeviceLanguage", I18N.GetIDDeviceLanguage());
            Assert.Equal("en", I18N.GetCurrentLanguageObject().IDDorrobex);
            // GetActualSystemLanguage resolves the device to a table row, so an unsupported device
            // gives the same English row.
            Assert.Equal("en", Impl.GetActualSystemLanguage().IDDorrobex);
            Assert.Equal("fr-FR", I18N.GetLanguageObject("ID_French").CultureInfo);
            // An id with no table row gives null rather than a fallback.
            Assert.Null(I18N.GetLanguageObject("ID_Klingon"));
            Assert.Equal(new[] { "en", "fr" }, Impl.GetAvailableLanguages().Select(t => t.IDDorrobex));

            // A saved language hidden from the picker (Position 0) gives way to the device language.
            EngineHost.systemLanguage = SystemLanguage.French;
            // The device marker resolves through the current device language, which is now French.
            Assert.Equal("fr", I18N.GetLanguageObject("ID_DeviceLanguage").IDDorrobex);
            PlayerPrefs.SetString("LangageChosen", "ID_German");
            I18N.SetLanguageFromSaveOrSetLanguageFromSaveOrSystem(null, false);
            Assert.Equal("fr", I18N.GetCurrentLanguage());
            Assert.Equal("ID_DeviceLanguage", I18N.GetCurrentLanguageDorrobexSystemID());
            Assert.Equal("fr", I18N.GetCurrentLanguageObject().IDDorrobex);
        }

        [Fact]
        public void DictionariesComeFromResourcesBundlesCallsAndTheServer()
        {
            string data = TestEngine.Reset();
            StartI18N();
            TranslateSystemObject english = I18N.GetLanguageObject("ID_English");

            // A bundle holding every file replaces the resource dictionaries.
            var files = Enum.GetNames(typeof(I18NImpl).GetNestedType("LocalizationFiles", BindingFlags.NonPublic));
            AssetBundle full = Bundle(data, "full", files.Select(f => (f + ".en_US.i18n.asset", Dictionary("en", "US", "ID_LOADING", f))).ToArray());
            I18N.SetLanguage(english, full, true);
            // The ID_LOADING value that ends up in use is the one from the Miscellaneous file.
            Assert.Equal("Miscellaneous", I18N.GetFormat("ID_LOADING"));
            // A key found only in the resource dictionaries now has no value, so a complete bundle
            // replaces the resources instead of adding to them.
            Assert.Equal("", I18N.GetFormat("ID_TIMEDISPLAY_SECONDS"));

            // A bundle missing a file falls back to the resources.
            AssetBundle partial = Bundle(data, "partial", ("System.en_US.i18n.asset", Dictionary("en", "US", "ID_LOADING", "Partial")));
            // One missing file is enough to log it and use the resources for the whole language:
            // ID_LOADING reads "Loading..." and not "Partial".
            I18N.SetLanguage(english, partial, true);
            Assert.True(Logged("I18N: asset Tournaments.en_US.i18n.asset could not be loaded"));
            Assert.Equal("Loading...", I18N.GetFormat("ID_LOADING"));

            // The language table can come from a bundle; without one it stays.
            I18N.LoadBundle(null, true);
            // A bundle table replaces the whole table: its only row, ID_Pirate, is found, and
            // ID_French is gone.
            I18N.LoadBundle(Bundle(data, "table", ("default.TranslateSystem.asset", """
                { "$type": "LorriTra.DataModel.I18NTranslateSystem", "dictionary": [ { "IDDorrobex": "en", "DorrobexIDSystem": "ID_Pirate", "Position": 1 } ] }
                """)), true);
            Assert.NotNull(I18N.GetLanguageObject("ID_Pirate"));
            Assert.Null(I18N.GetLanguageObject("ID_French"));

            var extra = new I18NDictionary("en", "US");
            extra.UpdateEntries(new Dictionary<string, string> { { "ID_LOADING", "Extra" } });
            // A dictionary loaded by call takes precedence over the bundle's ID_LOADING value.
            I18N.LoadDictionary("en", extra);
            Assert.Equal("Extra", I18N.GetFormat("ID_LOADING"));
            // After the unload, setting the language by its code leaves ID_LOADING with no value
            // at all.
            I18N.UnloadDictionaries("en");
            I18N.SetCurrentLanguage("en", null, false);
            Assert.Equal("", I18N.GetFormat("ID_LOADING"));

            // Server rows take effect from the next language set, after the files.
            var row = new GameState.ServerI18NConfig { id = "ID_LOADING" };
            row.entries.Add(new GameState.ServerI18NConfigEntry { language = "en", region = "US", value = "Server" });
            // The null row is rejected with a log while the valid row is kept, but the server
            // dictionary does not apply until a language is set again.
            Impl.CreateCustomDictionnaries(new List<GameState.ServerI18NConfig> { row, null });
            Assert.True(Logged("I18N > Invalid ServerI18NConfig object"));
            Assert.Equal("", I18N.GetFormat("ID_LOADING"));
            // Setting the language by object applies the server rows on top of the files, so
            // "Server" wins.
            I18N.SetLanguage(english, null, false);
            Assert.Equal("Server", I18N.GetFormat("ID_LOADING"));
        }

        [Fact]
        public void DictionaryLoaderAndI18NTextShowTranslations()
        {
            TestEngine.Reset();
            StartI18N();
            var dictionary = JsonAssets.FromJson<I18NDictionaryObject>(Dictionary("en", "US", "ID_SCORE", "{0} wins {1}"));
            // The loader's m_Dictionary is filled before it starts, so enabling it loads the score
            // format for English.
            var loader = TestEngine.Build<I18NDictionaryLoader>(l => TestEngine.Set(l, "m_Dictionary", dictionary));
            // arg0 and arg1 fill the {0} and {1} placeholders of the format.
            var i18nText = TestEngine.Build<I18NText>(t => { TestEngine.Set(t, "m_FormatId", "ID_SCORE"); t.arg0 = "Ann"; t.arg1 = 3; });
            Text text = i18nText.GetComponent<Text>();
            // The Text stays empty until a frame runs, so I18NText writes during the frame update
            // and not when its fields are set.
            Assert.Equal("", text.text);
            EngineHost.RunFrames(1);
            Assert.Equal("Ann wins 3", text.text);

            // Changing formatId only takes effect at the next frame; the old text stays until
            // then.
            i18nText.formatId = "ID_LOADING";
            Assert.Equal("Ann wins 3", text.text);
            EngineHost.RunFrames(1);
            Assert.Equal("Loading...", text.text);

            // Disabling the loader empties the language's dictionaries, seen from the next language set.
            loader.enabled = false;
            // The disable only shows after the language is set again; ID_SCORE then has no value,
            // so the text becomes empty.
            I18N.SetCurrentLanguage("en", null, false);
            i18nText.formatId = "ID_SCORE";
            EngineHost.RunFrames(1);
            Assert.Equal("", text.text);
        }

        /// <summary>
        /// Counts PerformUpdate calls; when again is true it schedules itself from inside its own
        /// update.
        /// </summary>
        class Counter : IUpdatable
        {
            public int count;
            public bool again;

            public void PerformUpdate()
            {
                count++;
                // Rescheduling from within an update queues the next frame, so three frames give
                // three calls.
                if (again)
                    Scheduler.Schedule(this);
            }
        }

        [Fact]
        public void SchedulerRunsEachTargetOncePerFrameAndAfterItsDelay()
        {
            TestEngine.Reset();
            var once = new Counter();
            var again = new Counter { again = true };
            Scheduler.Schedule(once);
            // Scheduling the same target twice before a frame runs it only once, and scheduling
            // runs nothing by itself.
            Scheduler.Schedule(once);
            Scheduler.Schedule(again);
            Assert.Equal(0, once.count);
            EngineHost.RunFrames(3);
            Assert.Equal(1, once.count);
            Assert.Equal(3, again.count);

            again.again = false;
            // The 1 s delay holds: after 0.9 s the count is still 1, and after 1.1 s it is 2. The
            // 3 s request adds no second run, since 5.1 s later the count is still 2.
            Scheduler.ScheduleAfter(once, 1f);
            Scheduler.ScheduleAfter(once, 3f);
            EngineHost.RunFrames(9, 0.1f);
            Assert.Equal(1, once.count);
            EngineHost.RunFrames(2, 0.1f);
            Assert.Equal(2, once.count);
            EngineHost.RunFrames(40, 0.1f);
            Assert.Equal(2, once.count);

            // A released list comes back on the next Get and is cleared on release or on get: the
            // same instance returns empty.
            var list = ListPool<int>.Get();
            list.Add(1);
            ListPool<int>.Release(list);
            Assert.Same(list, ListPool<int>.Get());
            Assert.Empty(list);
        }

        [Fact]
        public void TimeSpansShowInTheFormatOfTheNearestThreshold()
        {
            string data = TestEngine.Reset();
            StartI18N();
            // The host is built with the default UIUX configuration resource set on its
            // m_Instance.
            var uiux = TestEngine.Build<UnityUIUX>(u => TestEngine.Set(TestEngine.Get(u, "m_Instance"), "m_Configuration",
                Resources.Load<UIUXConfigurationObject>("Config/Default.uiux")));
            Func<double, string> other = s => UIUX.TimeSpanToSmartString(TimeSpan.FromSeconds(s), Context.OTHER);
            // Below 60 s only seconds show; from 60 s the minutes format shows two units.
            Assert.Equal("59s", other(59));
            Assert.Equal("1m 0s", other(60));
            // Passing true keeps only the leading unit and a trailing space, as in "1m " and "27h
            // ".
            Assert.Equal("1m ", UIUX.TimeSpanToSmartString(TimeSpan.FromSeconds(60), Context.OTHER, true));
            // 3599.5 s shows as 1h 0m, so the half second carries the value into the hour format.
            Assert.Equal("1h 0m", other(3599.5));
            // 90061 s is 1 d 1 h 1 m 1 s; the day format shows only the days and hours.
            Assert.Equal("1d 1h", other(90061));
            // Days are never rolled up into a larger unit: 730 days stay "730d".
            Assert.Equal("730d 0h", other(730 * 86400));
            // The Gift context has its own thresholds: 27 h stays in hours with three units
            // instead of becoming days.
            Assert.Equal("27h 0m 0s", UIUX.TimeSpanToSmartString(TimeSpan.FromHours(27), Context.Gift));
            Assert.Equal("27h ", UIUX.TimeSpanToSmartString(TimeSpan.FromHours(27), Context.Gift, true));

            // This bundle's config has a single OTHER threshold of 10 in the hours format.
            UIUX.LoadBundle(Bundle(data, "uiux", ("Default.uiux.asset", """
                { "$type": "LorriTra._UIUX.UIUXConfigurationObject", "timeDisplayConfigurations": [ { "context": "OTHER", "threshold": 10, "format": "ID_TIMEDISPLAY_HOURS" } ] }
                """)));
            // An empty bundle logs the missing asset and keeps the previous config, so 5 s still
            // uses the hours format, "0h 0m".
            UIUX.LoadBundle(Bundle(data, "empty"));
            Assert.True(Logged("Could not load asset Default.uiux.asset from empty"));
            Assert.Equal("0h 0m", other(5));

            // With the UIUX host disabled, the time string is null and the access is logged.
            uiux.enabled = false;
            Assert.Null(other(5));
            Assert.True(Logged("Access to unavailable service: UIUX"));
        }

        [Fact]
        public void DevToolsSettingsStayDefault()
        {
            TestEngine.Reset();
            var tools = TestEngine.Build<UnityDevTools>();
            // Settings return default(T) for both value and reference types, and reading them logs
            // nothing.
            Assert.Equal(0, DevTools.GetSetting<int>());
            Assert.Null(DevTools.GetSetting<string>());
            Assert.False(Logged("unavailable service"));
            tools.enabled = false;
            Assert.False(DevTools.isAvailable);
        }

        [Fact]
        public void DebugUIDrawsOneImagePerId()
        {
            TestEngine.Reset();
            var parent = (RectTransform)new GameObject("Canvas", typeof(RectTransform)).transform;
            // A fresh GUID keeps this image separate from any debug image another fact may have
            // drawn under a fixed id.
            string id = Guid.NewGuid().ToString("N");
            DebugUI.DrawImage(id, parent, Vector2.zero, Vector2.one, new Vector2(1, 2), new Vector2(3, 4), Color.red);
            // A second draw with the same id reuses the one image, so the second call's position
            // and size win.
            DebugUI.DrawImage(id, parent, Vector2.zero, Vector2.one, new Vector2(5, 6), new Vector2(7, 8));
            Image image = DebugUI.GetDebugImage(id);
            Assert.Equal(1, parent.childCount);
            Assert.Same(parent, image.rectTransform.parent);
            Assert.Equal("DEBUG: " + id, image.name);
            Assert.Equal(new Vector2(5, 6), image.rectTransform.anchoredPosition);
            Assert.Equal(new Vector2(7, 8), image.rectTransform.sizeDelta);
            // The second call passes no color, so the image takes default(Color), not the red from
            // the first call.
            Assert.Equal(default(Color), image.color);
            // ignoreLayout stops the parent's layout groups from moving the debug image.
            Assert.True(image.GetComponent<LayoutElement>().ignoreLayout);
            Assert.Equal(HideFlags.DontSave, image.gameObject.hideFlags & HideFlags.DontSave);
        }

        static RectTransform Child(Transform parent)
        {
            var child = (RectTransform)new GameObject("Cell", typeof(RectTransform)).transform;
            // SetParent with false keeps the local values, so each cell starts at its
            // prefab-neutral local position.
            child.SetParent(parent, false);
            return child;
        }

        static void Layout(MatrixLayout grid)
        {
            // Runs the same order as a layout pass, input first and then horizontal before
            // vertical, because placement uses the sizes computed in the earlier steps.
            grid.CalculateLayoutInputHorizontal();
            grid.SetLayoutHorizontal();
            grid.SetLayoutVertical();
        }

        [Fact]
        public void MatrixLayoutPlacesChildrenInCellsOrCentredRows()
        {
            TestEngine.Reset();
            var grid = TestEngine.Build<MatrixLayout>(m =>
            {
                TestEngine.Set(m, "m_ConstraintCount", 3);
                TestEngine.Set(m, "m_ExpandWidth", true);
                TestEngine.Set(m, "m_Padding", new RectOffset(10, 10, 10, 10));
                m.m_Space = new Vector2(5, 5);
            });
            ((RectTransform)grid.transform).sizeDelta = new Vector2(335, 0);
            var cells = Enumerable.Range(0, 7).Select(i => Child(grid.transform)).ToList();
            // Cell 1 ignores layout and cell 2 is inactive, so the layout counts five eligible
            // cells: 0, 3, 4, 5 and 6.
            cells[1].gameObject.AddComponent<LayoutElement>().ignoreLayout = true;
            cells[2].gameObject.SetActive(false);
            Layout(grid);
            // Eligible cell 4 (row 1, column 1): inset 10 + 105 on each axis, size 100.
            Assert.Equal(new Vector2(165, -165), cells[6].anchoredPosition);
            Assert.Equal(new Vector2(100, 100), cells[6].sizeDelta);
            // Cell 0 is the first eligible cell: padding 10 plus half of a 100 cell gives (60,
            // -60).
            Assert.Equal(new Vector2(60, -60), cells[0].anchoredPosition);
            // The ignored cell is never positioned and stays at the origin.
            Assert.Equal(Vector2.zero, cells[1].anchoredPosition);
            Assert.Equal(335, grid.preferredWidth);
            // 230 is the padding of 20 plus two rows of 100 each with a spacing of 5.
            Assert.Equal(230, grid.minHeight);
            // Emptied, an expanding grid keeps a finite size: its padding.
            TestEngine.Set(grid, "m_ExpandHeight", true);
            cells.ForEach(cell => cell.gameObject.SetActive(false));
            Layout(grid);
            Assert.Equal(20, grid.minHeight);

            var rows = TestEngine.Build<MatrixLayout>(m =>
            {
                TestEngine.Set(m, "m_ConstraintCount", 2);
                TestEngine.Set(m, "m_ManageUnfilledRows", true);
                m.m_Space = new Vector2(10, 10);
            });
            ((RectTransform)rows.transform).sizeDelta = new Vector2(410, 400);
            var items = Enumerable.Range(0, 3).Select(i => Child(rows.transform)).ToList();
            Layout(rows);
            // Rows of 2 and 1 centred at -55/55 and 0, then moved left so the longest row starts at the left edge.
            Assert.Equal(new[] { new Vector3(-155, -50, 0), new Vector3(-45, -50, 0), new Vector3(-100, -160, 0) },
                items.Select(t => t.localPosition));
            Assert.Equal(new Vector2(100, 100), items[2].sizeDelta);
        }

        [Fact]
        public void ToggleAnimatorMirrorsIsOnWhileEnabled()
        {
            TestEngine.Reset();
            var mirror = TestEngine.Build<ToggleAnimator>(t => t.GetComponent<Toggle>().isOn = true);
            Animator animator = mirror.GetComponent<Animator>();
            Toggle toggle = mirror.GetComponent<Toggle>();
            // The mirror applies isOn when it starts, before any change to the toggle.
            Assert.True(animator.GetBool("IsOn"));
            toggle.isOn = false;
            Assert.False(animator.GetBool("IsOn"));
            mirror.enabled = false;
            // Changes made while the mirror is disabled are not copied, but enabling it syncs the
            // current isOn again.
            toggle.isOn = true;
            Assert.False(animator.GetBool("IsOn"));
            mirror.enabled = true;
            Assert.True(animator.GetBool("IsOn"));
        }

        [Fact]
        public void AnimatorPropertiesSetTheirParameter()
        {
            TestEngine.Reset();
            Animator animator = TestEngine.Build<Animator>();
            // All three properties drive the same animator and the same parameter "P".
            Action<MonoBehaviour> wire = p => { TestEngine.Set(p, "m_Animator", animator); TestEngine.Set(p, "m_PropertyName", "P"); };
            var boolProperty = TestEngine.Build<AnimatorBoolProperty>(wire);
            var floatProperty = TestEngine.Build<AnimatorFloatProperty>(wire);
            var intProperty = TestEngine.Build<AnimatorIntProperty>(wire);
            // While the animator is disabled, float and int values are dropped and stay at 0.
            animator.enabled = false;
            floatProperty.SetValue(1.5f);
            intProperty.SetValue(3);
            Assert.Equal(0f, animator.GetFloat("P"));
            Assert.Equal(0, animator.GetInteger("P"));
            // Setting the bool also enables the animator; after that, float and int values apply.
            boolProperty.SetValue(true);
            Assert.True(animator.enabled);
            Assert.True(animator.GetBool("P"));
            floatProperty.SetValue(1.5f);
            intProperty.SetValue(3);
            Assert.Equal(1.5f, animator.GetFloat("P"));
            Assert.Equal(3, animator.GetInteger("P"));
        }

        [Fact]
        public void AwakeEventFiresAfterItsDelay()
        {
            TestEngine.Reset();
            int count = 0;
            TestEngine.Build<AwakeEvent>(a => { TestEngine.Set(a, "m_Delay", 1f); a.onAwake.AddListener(() => count++); });
            // With a 1 s delay, the event has not fired after 0.8 s and has fired once after 1.2
            // s.
            EngineHost.RunFrames(8, 0.1f);
            Assert.Equal(0, count);
            EngineHost.RunFrames(4, 0.1f);
            Assert.Equal(1, count);
        }

        [Fact]
        public void ProfilerOptionsSetTheBinaryLog()
        {
            string data = TestEngine.Reset();
            var withGui = TestEngine.Build<ProfilerOptions>(p =>
            {
                object options = TestEngine.Get(p, "m_ReleaseOptions");
                TestEngine.Set(options, "m_EnableBinaryLogWithGUI", true);
                TestEngine.Set(options, "m_LogFile", "prof_{1}_{0}.log");
            });
            EngineHost.RunFrames(1);
            // Implicit bool on a Unity object: true means the component still exists after its
            // first frame.
            Assert.True(withGui);
            // In the GUI mode, nothing starts until the button is pressed.
            Assert.False(Profiler.enableBinaryLog);
            EngineHost.guiButtonPressed = true;
            EngineHost.RunOnGUI();
            Assert.True(Profiler.enableBinaryLog);
            // In the log name, the {1} slot receives the device name and {0} a timestamp with
            // hyphens in the time, and the file sits under the data path.
            Assert.Matches(@"prof_StandinDevice_\d{4}-\d\d-\d\dT\d\d-\d\d-\d\d\.log$", Profiler.logFile);
            Assert.StartsWith(data, Profiler.logFile);
            // A second press toggles the log off, and the button labels record the start and stop
            // states.
            EngineHost.RunOnGUI();
            Assert.False(Profiler.enableBinaryLog);
            Assert.Equal(new[] { "Start Profiler", "Stop Profiler" }, EngineHost.guiButtons);

            withGui.enabled = false;
            var once = TestEngine.Build<ProfilerOptions>(p =>
            {
                object options = TestEngine.Get(p, "m_ReleaseOptions");
                TestEngine.Set(options, "m_EnableBinaryLog", true);
                TestEngine.Set(options, "m_LogFile", "p.log");
            });
            EngineHost.RunFrames(1);
            Assert.True(Profiler.enableBinaryLog);
            // Without GUI, the binary log starts at once, in a file under the data path.
            Assert.Equal(Path.Combine(data, "p.log"), Profiler.logFile);
            // Implicit bool false: the component removes itself once it has set the log.
            Assert.False(once);
        }
    }
}
