/*
 * Checks that the chosen language reaches the texts shown on screen, both when it is picked in the
 * settings and when it comes from the device. It also checks that the NPCs' names appear on the
 * match views, and that each French dictionary file has every key of its English one. Views are
 * built bare with TestEngine.Build, and each needed child is wired to its private field through
 * Part. Frames run through EngineHost before any text is read, and reads go through the
 * field-reading helpers Text and CurrentLanguage.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using LorriTra.DataModel;
using LorriTra.Host;
using LorriTra.Tennis;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using PlayerProfile = LorriTra.DataModel.PlayerProfile;

namespace LorriTra.Tests
{
    /// <summary>
    /// The language picker, the texts the shown screens look up in both shipped languages,
    /// and the NPCs' names.
    /// </summary>
    public class LanguageTests
    {
        /// <summary>A child of the view wired to its serialized field, as the prefab holds it.</summary>
        static T Part<T>(Component view, string field) where T : Component
        {
            // Gets the child named after the field, stores it in the view's private field of that
            // name, and returns it so callers can wire that child's own fields too.
            T part = SettingsTests.Child<T>(view.transform, field);
            TestEngine.Set(view, field, part);
            return part;
        }

        static string Text(Component view, string field) => SettingsTests.Field<Text>(view, field).text;

        /// <summary>
        /// The picked language's display name is the m_Name text of the LanguageDisplayView that
        /// the settings view holds in m_CurrentLanguage.
        /// </summary>
        static string CurrentLanguage(SettingsAppFlowView settings) => Text(SettingsTests.Field<LanguageDisplayView>(settings, "m_CurrentLanguage"), "m_Name");

        // ---- Jobs

        [Fact]
        public void PickingFrenchSwitchesTheSettingsTheEnergyBarAndAPlayerRowAndStaysAfterARestartThenEnglishSwitchesBack()
        {
            // Boot and the settings scene must come before OpenSettings, and the language picked
            // here must outlive the restart below.
            SettingsTests.Boot();
            SettingsTests.SettingsScene();
            SettingsAppFlowView settings = SettingsTests.OpenSettings();
            Text barTitle = null;
            // The bar's title gets its text from an I18NText on the Title child with format id
            // ID_ENERGY_TOO_LOW, not from the bar itself.
            EnergyBarView bar = TestEngine.Build<EnergyBarView>(v =>
            {
                TestEngine.Set(v, "m_EnergyProgressBarAnimator", v.gameObject.AddComponent<Animator>());
                barTitle = SettingsTests.Child<Text>(v.transform, "Title");
                TestEngine.Set(barTitle.gameObject.AddComponent<I18NText>(), "m_FormatId", "ID_ENERGY_TOO_LOW");
            });
            PlayerLineView row = TestEngine.Build<PlayerLineView>(v =>
            {
                Part<Text>(v, "m_AgeText");
                TestEngine.Set(v, "m_AgeFormatId", "ID_PLAYER_AGE");
            });
            // The row formats the age only when given a value, and a frame must run before it is
            // read; the new game's player is 18, so the first check expects "18 years".
            row.value = Game.currentGameState.playerProfileDB.player;
            EngineHost.RunFrames(1);
            Assert.Equal(("Energy too low", "18 years"), (barTitle.text, Text(row, "m_AgeText")));

            SelectableLanguage[] languages = SettingsTests.OpenLanguagePicker(settings);
            // The picker lists English then Français, so index 1 picks French and index 0 picks
            // English.
            Assert.Equal(new[] { "English", "Français" }, languages.Select(l => Text(l.GetComponent<LanguageDisplayView>(), "m_Name")));
            languages[1].OnClick();
            // Clicking entry 1 also sets the Color1 trigger on entry 0's animator.
            Assert.True(languages[0].GetComponent<Animator>().IsTriggerSet("Color1"));
            Assert.Equal(("Français", "Vitesses en km/h", "Choisissez la vitesse de vos matchs."), (CurrentLanguage(settings), Text(settings, "m_SpeedUnitChosen"), Text(settings, "m_DetailedSpeedText")));
            // The I18NText title is read straight after the click with no frame run.
            Assert.Equal("Énergie trop basse", barTitle.text);
            // The row is given its value again and a frame is run, and only then does its age read
            // "18 ans".
            row.value = Game.currentGameState.playerProfileDB.player;
            EngineHost.RunFrames(1);
            Assert.Equal("18 ans", Text(row, "m_AgeText"));

            // A restart stays French; English picked there switches back.
            BootScene.SetUp(EngineHost.persistentDataPath);
            // SetUp gets the same persistent data path, so the rebuilt boot reads the choice saved
            // before; RunBoot must report true.
            BootScene.Build();
            Assert.True(BootScene.RunBoot());
            SettingsTests.SettingsScene();
            settings = SettingsTests.OpenSettings();
            Assert.Equal(("Français", "Vitesses en km/h"), (CurrentLanguage(settings), Text(settings, "m_SpeedUnitChosen")));
            SettingsTests.OpenLanguagePicker(settings)[0].OnClick();
            Assert.Equal(("English", "Speeds in km/h"), (CurrentLanguage(settings), Text(settings, "m_SpeedUnitChosen")));
            // The choice is stored in PlayerPrefs under LangageChosen as ID_English.
            Assert.Equal("ID_English", PlayerPrefs.GetString("LangageChosen"));
        }

        /// <summary>
        /// Runs once per device language; the nine expected texts line up with the order the test
        /// collects them in.
        /// </summary>
        [Theory]
        [InlineData(SystemLanguage.French, new[] { "Français", "Vitesses en km/h", "Sauvegarde auto Facebook\nDésactivée", "J'aime : +10 HC",
            "Restauration de vos achats", "Veuillez patienter...", "Offre spéciale (3 restantes)", "Pack de départ", "Se termine dans" })]
        [InlineData(SystemLanguage.English, new[] { "English", "Speeds in km/h", "Facebook auto-save\nDisabled", "Like: +10 HC",
            "Restoring your purchases", "Please wait...", "Special offer (3 left)", "Starter pack", "Ends in" })]
        public void SettingsFacebookBlocksBankPopupAndOfferCardShowTheTextsOfTheDevicesLanguage(SystemLanguage language, string[] expected)
        {
            // Boot's callback sets the device language before booting, and nothing is picked in
            // the settings.
            SettingsTests.Boot(() => EngineHost.systemLanguage = language);
            SettingsTests.SettingsScene();
            SettingsAppFlowView settings = SettingsTests.OpenSettings();
            string[] shown = { CurrentLanguage(settings), Text(settings, "m_SpeedUnitChosen") };
            FacebookLikeSettings like = TestEngine.Build<FacebookLikeSettings>(l =>
            {
                TestEngine.Set(l, "m_FacebookLikeSettingsAnimator", l.gameObject.AddComponent<Animator>());
                Part<Text>(l, "m_CurrencyReward");
            });
            EngineHost.RunFrames(1);
            // DoPerformUpdate fills the like reward text and DisplayGameSave fills the auto-save
            // text; the two frames after them come before any read.
            like.DoPerformUpdate();
            settings.DisplayGameSave();
            EngineHost.RunFrames(2);

            // RestorePurchases runs with the platform set to iPhone; the popup it fills is then
            // read from BankManager's private m_BankPopup field for its two info texts.
            EngineHost.platform = RuntimePlatform.IPhonePlayer;
            BankManager.Instance.RestorePurchases();
            Component popup = SettingsTests.Field<Component>(BankManager.Instance, "m_BankPopup");

            // The count 3 is the number both expected offer titles show.
            BankTests.AddOffer("STARTER_PACK", 3, DateTime.UtcNow.AddHours(-1), 5 * 3600);
            SpecialOfferLayout card = BankTests.BuildCard();
            card.SetSpecialOffer(BankManager.Instance.GetBankPurchaseDefinition("STARTER_PACK"));
            EngineHost.RunFrames(2);

            // The chrono text goes on to a remaining time that changes as the clock runs, so only
            // its prefix is kept: for English, expected[8] is "Ends in", 7 characters, so
            // everything from index 7 is removed.
            shown = shown.Concat(new[] { Text(settings, "m_FacebookAutoSaveText"), Text(like, "m_CurrencyReward"), Text(popup, "m_InfoText"), Text(popup, "m_InfoLowerText"),
                BankTests.CardText(card, "m_TitleOffer"), BankTests.CardText(card, "m_TitleNamePack"), BankTests.CardText(card, "m_ChronoText").Remove(expected[8].Length) }).ToArray();
            Assert.Equal(expected, shown);
        }

        [Fact]
        public void TheNpcsNameShowsAtTheEndOfItsMatchOnTheOutcomeBannerItsPlayerRowAndTheSimulationRoundRow()
        {
            // The first NPC takes the first and last name of the first loaded NPC definition, and
            // it plays "npc_1" against "player" in a turn of the active MADRID_MASTERS tournament.
            GameState state = TournamentTests.NewGame();
            PlayerProfile npc = state.playerProfileDB.npcs[0];
            NPCDefinition definition = Resources.Load<NPCDefinitionObject>("Config\\NPCDefinitions").definitions[0];
            npc.personal.firstName = definition.firstName;
            npc.personal.lastName = definition.lastName;
            TournamentMatch match = TournamentTests.Match("npc_1", "player", 0);
            TournamentTests.Active(state, "MADRID_MASTERS", TournamentTests.Turn(match));
            MatchGameOverView gameOver = TestEngine.Build<MatchGameOverView>(v =>
            {
                Part<Text>(v, "m_WinnerFullNameText");
                Part<Text>(v, "m_TimeText");
                Part<Image>(v, "m_Player1Image");
                Part<Image>(v, "m_TournamentSurfaceBackground");
                TestEngine.Set(v, "m_WinnerAnimator", v.gameObject.AddComponent<Animator>());
            });
            MatchOutcomeView outcome = TestEngine.Build<MatchOutcomeView>(v =>
            {
                Part<Text>(v, "m_WinnerFullNameAndRoundText");
                Part<Image>(v, "m_TournamentDefinitionIconImage");
            });
            PlayerLineView line = TestEngine.Build<PlayerLineView>(v =>
            {
                Part<Text>(v, "m_DisplayName");
                Part<Text>(v, "m_ThreeLettersName");
            });
            RoundToolTournamentSimulation round = TestEngine.Build<RoundToolTournamentSimulation>(r =>
            {
                Part<Text>(r, "m_RoundName");
                // The list clones its Player child as the row template, and its capacity of 1 fits
                // the one entry SetValues gets below.
                UILimitedListNoData list = Part<UILimitedListNoData>(r, "m_ListPlayers");
                OpponentToolTournamentSimulationView player = SettingsTests.Child<OpponentToolTournamentSimulationView>(list.transform, "Player");
                foreach (string field in new[] { "m_Name", "m_Rank", "m_NumberTime", "m_TennisLevel" })
                    Part<Text>(player, field);
                // Each wired Text field must exist before SetValues runs.
                StateDisplayToolTournamentSimulation ranks = Part<StateDisplayToolTournamentSimulation>(r, "m_Rank");
                foreach (string field in new[] { "m_Min", "m_Average", "m_Max" })
                    Part<Text>(ranks, field);
                TestEngine.Set(list, "m_ItemTemplate", player.transform);
                TestEngine.Set(list, "m_ItemCapacity", 1);
            });
            gameOver.tournamentMatch = match;
            outcome.tournamentMatch = match;
            line.value = npc;
            RoundDataTournamentSimulator data = new RoundDataTournamentSimulator() { numberRound = 0 };
            // The entry is keyed by the NPC's id "npc_1" and carries the profile whose name the
            // row shows.
            data.thisRoundPlayerEndedNumberTime["npc_1"] = new SavedInfosOpponent() { player = npc, numberTime = 2, tennisLevel = 60f };
            round.SetValues(data, 3);
            EngineHost.RunFrames(2);

            // Expects five forms of the same name: the full name, the full name followed by " -
            // ROUND 1 WINNER", the first initial with a dot and the last name, the first three
            // letters of the last name in capitals, and the last name alone.
            Assert.Equal(new[] { "Rafael Moreau", "Rafael Moreau - ROUND 1 WINNER", "R. Moreau", "MOR", "Moreau" }, new[] {
                Text(gameOver, "m_WinnerFullNameText"), Text(outcome, "m_WinnerFullNameAndRoundText"), Text(line, "m_DisplayName"), Text(line, "m_ThreeLettersName"),
                Text(round.GetComponentInChildren<OpponentToolTournamentSimulationView>(), "m_Name") });
        }

        // ---- The rules they rest on

        /// <summary>I18N has no fallback language: a key missing from a French file shows blank in French.</summary>
        [Fact]
        public void EachFrenchDictionaryHoldsAnEntryForEachKeyOfItsEnglishOne()
        {
            // Reads dictionary.entries[].key from one I18N file and sorts the keys, so entry order
            // in the file doesn't matter but a doubled or extra key still makes the arrays differ.
            string[] Keys(string file)
            {
                using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(Path.Combine(TestEngine.ResourcesRoot, "I18N", file))))
                    return document.RootElement.GetProperty("dictionary").GetProperty("entries").EnumerateArray().Select(e => e.GetProperty("key").GetString()).OrderBy(k => k).ToArray();
            }
            // Each French file name is its English one with en_US replaced by fr_FR; if that file
            // is absent, File.ReadAllText throws and the test fails.
            foreach (string english in Directory.GetFiles(Path.Combine(TestEngine.ResourcesRoot, "I18N"), "*.en_US.i18n.json").Select(Path.GetFileName))
                Assert.Equal(Keys(english), Keys(english.Replace("en_US", "fr_FR")));
        }
    }
}
