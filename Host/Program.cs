using System;
using System.IO;
using LorriTra.DataModel;
using LorriTra.Stubs.GameServer;
using UnityEngine;

namespace LorriTra.Host
{
    /// <summary>
    /// The program's start: sets the engine stand-in up, starts the game-server stand-in on a free
    /// port, builds the boot scene, runs frames until boot is done and prints what it produced.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Without an argument, the save data goes to a LorriTraData folder in the current
            // directory.
            string dataPath = args.Length > 0 ? args[0] : Path.Combine(Directory.GetCurrentDirectory(), "LorriTraData");
            BootScene.SetUp(dataPath);
            using (GameServer server = new GameServer().Start())
            {
                // This must be set before Build and RunBoot, since boot talks to the server during
                // those frames.
                EngineHost.serverBaseUrl = server.BaseUrl;
                BootScene.Build();
                if (!BootScene.RunBoot())
                {
                    Console.WriteLine("Boot did not finish.");
                    foreach (string line in EngineHost.logs)
                        Console.WriteLine(line);
                    // The using block still disposes the server on this early return.
                    return 1;
                }
                // The server's answer to the time request sent at start is read on a later frame.
                EngineHost.RunUntil(() => PersistentData.Instance.LastServerTime != DateTime.MinValue, 10);
                Print(Console.Out);
            }
            return 0;
        }

        /// <summary>
        /// Expects a finished boot, as Main ensures, since it reads the game state, the managers'
        /// instances and the loading text that boot fills.
        /// </summary>
        public static void Print(TextWriter output)
        {
            GameState state = Game.currentGameState;
            output.WriteLine("Loading text: " + BootScene.LoadingText.text);
            output.WriteLine("Save: " + UserData.GetSavegamePath(BootGame.savegameId));
            PlayerProfile player = state.playerProfileDB.player;
            output.WriteLine("Player: " + player.personal.fullName);
            // Currencies are read from the managed profile view, while XP is read from the raw
            // profile.
            LorriTra.DataModelView.PlayerProfile.Inventory inventory = PlayerHelpers.GetManagedPlayerProfile().inventory;
            output.WriteLine("Currencies: SC " + inventory.softCurrency + ", HC " + inventory.hardCurrency
                + ", XP " + player.currency.experience + ", level " + inventory.experienceLevel + ", energy " + inventory.energy);
            output.WriteLine("Profile " + player.id.id + ": " + player.personal.fullName + ", age " + player.personal.age
                + ", " + player.skills.values.Count + " skills, " + player.inventory.tacticInstances.Count + " tactics");
            foreach (PlayerProfile npc in state.playerProfileDB.npcs)
                output.WriteLine("Profile " + npc.id.id + ": " + npc.personal.fullName);
            DateTime serverTime = PersistentData.Instance.LastServerTime;
            // DateTime.MinValue is the same "no answer yet" marker that Main waits on.
            output.WriteLine("Server time: " + (serverTime == DateTime.MinValue ? "not received" : serverTime.ToString("yyyy-MM-dd HH:mm:ss") + " UTC"));
            // A missing segmentation or an empty segment id both print as none.
            output.WriteLine("Live-ops segment: " + (state.segmentationData != null && state.segmentationData.segmentId != "" ? state.segmentationData.segmentId : "none"));
            output.WriteLine("Boot point: " + SendSaveToDorrobex.Instance.GetPlayerPrefAsPointAttained());
            output.WriteLine("Notification session: " + (LocalNotificationsCallbacks.currentSessionId ?? "none"));
            BankManager bank = BankManager.Instance;
            // PACK_HC_1 is resolved to its bank definition, then to its store id, then to the
            // bank's price.
            output.WriteLine("Store: " + (bank.InAppManager.IsInitialized() ? "initialised" : "not initialised")
                + ", PACK_HC_1 at " + bank.GetPurchasePrice(BankManager.GetStoreId(bank.GetBankPurchaseDefinition("PACK_HC_1"))));
            output.WriteLine("Ad SDK: " + (AdinCubeStandIn.androidAppKey != null ? "set up" : "not set up") + ", rewarded videos fetched "
                + AdinCubeStandIn.fetchCount + ", consent asked " + AdinCubeStandIn.consentAskedCount + " time(s)");
            foreach (string line in EngineHost.logs)
                output.WriteLine(line);
        }
    }
}
