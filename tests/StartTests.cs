/*
 * Boots the app twice over one data folder and checks the summary that Program.Print writes. The
 * first boot finds no savegame, so it shows starting currencies of 500 SC and 20 HC and writes a
 * save. The second boot reads that save back, with the soft currency changed to 321, and shows its
 * loading text in the system language chosen between the two boots.
 */
using System.IO;
using LorriTra.Host;
using Xunit;

namespace LorriTra.Tests
{
    public class StartTests
    {
        /// <summary>
        /// A null path skips SetUp, so the caller must have set up the scene already; the second
        /// boot does this so it can set the language after SetUp.
        /// </summary>
        private static string Start(string dataPath)
        {
            if (dataPath != null)
                BootScene.SetUp(dataPath);
            BootScene.Build();
            Assert.True(BootScene.RunBoot());
            var output = new StringWriter();
            Program.Print(output);
            return output.ToString();
        }

        [Fact]
        public void FirstStartMakesAndSavesANewGameSecondStartLoadsIt()
        {
            string dataPath = TestEngine.Reset();
            string first = Start(dataPath);
            Assert.Contains("Currencies: SC 500, HC 20, XP 0, level 1, energy 0", first);
            Assert.Contains("Loading text: Loading...", first);
            Assert.True(File.Exists(UserData.GetSavegamePath(BootGame.savegameId)));
            // The boot's Init context loads the tournament logos from the bundle shipped in the app's assets.
            Assert.All(new[] { "DOHA", "MADRID", "MELBOURNE", "MTF_FINALS" }, id => Assert.True(Sprites.HasSprite("ID_TOURNAMENT_ICON_" + id)));

            Game.currentGameState.playerProfileDB.player.currency.softCurrency = 321;
            Game.SaveGameState();
            // With the game state cleared, the 321 seen on the second boot can only come from the
            // file that SaveGameState wrote.
            Game.currentGameState = null;
            BootScene.SetUp(dataPath);
            UnityEngine.EngineHost.systemLanguage = UnityEngine.SystemLanguage.French;
            string second = Start(null);
            Assert.Contains("Player: Player One", second);
            Assert.Contains("SC 321, HC 20", second);
            Assert.Contains("Loading text: Chargement...", second);
        }
    }
}
