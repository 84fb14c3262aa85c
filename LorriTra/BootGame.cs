/*
 * Runs start-up as a Start coroutine that waits on each asynchronous step (the send-save popup,
 * the live-ops request, the Init asset context) by checking a local flag once a frame, so each
 * step finishes before the next one begins. The game state it loads or builds goes into the static
 * Game.currentGameState, which the live-ops answer then fills in and saves again. Other code can
 * read the static isDone, which Awake clears and which is set only after the last boot point is
 * recorded.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Boot of the game, marking each boot point (SendSaveToDorrobex) as it reaches it: first the
    /// crash check of the last boot (the send-save popup when it died with crash reports); then
    /// loads the save if there is one, else starts a new game from the initial player parameters
    /// and saves it; syncs the live-ops data with the server; then loads the Init sprites.
    /// </summary>
    public class BootGame : MonoBehaviour
    {
        public static string savegameId = "savegame";

        /// <summary>
        /// Being static, this keeps its value across scene loads until the next BootGame's Awake
        /// resets it.
        /// </summary>
        public static bool isDone { get; private set; }

        [SerializeField]
        private string m_PlayerFirstName = "Player";

        [SerializeField]
        private string m_PlayerLastName = "One";

        [SerializeField]
        private string m_PlayerCountryCode = "FR";

        /// <summary>
        /// The scene's popup (hidden) that offers to send the save after a boot that crashed.
        /// </summary>
        [SerializeField]
        private SendSavePopupBoot m_SendSavePopup;

        private void Awake()
        {
            isDone = false;
        }

        private IEnumerator Start()
        {
            SendSaveToDorrobex sendSave = SendSaveToDorrobex.Instance;
            // The crash counter goes up only when this check asks for a save to be sent. The popup
            // shows only if CanPlayerSendSave also allows it, and the boot waits for the popup's
            // callback before going on.
            if (sendSave.InitializeThenGetIfNeedSaveSending())
            {
                sendSave.NumberTimeCrahsedSinceSentSave++;
                if (sendSave.CanPlayerSendSave())
                {
                    bool popupDone = false;
                    m_SendSavePopup.BootInitialize(() => popupDone = true);
                    while (!popupDone)
                    {
                        yield return null;
                    }
                }
            }
            sendSave.SetPlayerPrefAsPointAttained(SendSaveToDorrobex.BootPointAchieved.Boot);

            string path = UserData.GetSavegamePath(savegameId);
            // An existing save file is loaded. Otherwise a fresh state is built and written at
            // once, so the next boot finds the file.
            if (File.Exists(path))
            {
                Game.currentGameState = Game.LoadGameState(path);
            }
            else
            {
                Game.currentGameState = NewGameState();
                Game.SaveGameState();
            }
            if (AchievementsManager.Instance != null)
            {
                AchievementsManager.Instance.LoadAchievements();
            }
            FacebookManager.Instance.CheckSaveSocialInfo();

            sendSave.SetPlayerPrefAsPointAttained(SendSaveToDorrobex.BootPointAchieved.BeginningLiveOps);
            bool liveOpsDone = false;
            Dictionary<string, string> gameData = new Dictionary<string, string>();
            AppAnalytics.AddCommonGameData(gameData);
            // The callback sets liveOpsDone whether the request succeeded or not, so a failed
            // request still lets the boot go on, just without new segmentation data.
            DorrobexServerManager.Instance.SendServerLiveopsUpdateRequest((result, success, content) =>
            {
                if (success)
                {
                    OnLiveOpsAnswer(result.text);
                }
                liveOpsDone = true;
            }, gameData, PersistentData.Instance.m_IsTestDevice);
            while (!liveOpsDone)
            {
                yield return null;
            }
            LiveOpsIngameEventsManager.Instance.CheckPersistentSprites();
            sendSave.SetPlayerPrefAsPointAttained(SendSaveToDorrobex.BootPointAchieved.EndLiveOps);

            sendSave.SetPlayerPrefAsPointAttained(SendSaveToDorrobex.BootPointAchieved.FirstFlowInitialisationBegan);
            bool spritesLoaded = false;
            // The boot waits for the callback passed here before recording the last point and
            // setting isDone.
            LoadableAssetDictionnaryManager.Instance.ChangeContext(LoadableAssetDictionnaryManager.ContextLoadDictionnary.Init, null, () => spritesLoaded = true);
            while (!spritesLoaded)
            {
                yield return null;
            }
            sendSave.SetPlayerPrefAsPointAttained(SendSaveToDorrobex.BootPointAchieved.FirstFlowInitialisationFinished);
            isDone = true;
        }

        /// <summary>
        /// Stores the live-ops answer (a SegmentationData: segment, offers, discounts, bundles,
        /// texts) in the game state, makes the server's texts current and saves.
        /// </summary>
        private void OnLiveOpsAnswer(string answer)
        {
            // A state without segmentation data gets an empty object, so the answer has something
            // to be written onto.
            if (Game.currentGameState.segmentationData == null)
            {
                Game.currentGameState.segmentationData = new DataModel.GameState.SegmentationData();
            }
            DataModel.GameState.SegmentationData segmentation = Game.currentGameState.segmentationData;
            // The response content is serialized back to a JSON string and overwritten onto the
            // existing object. Fields missing from the answer keep their previous values.
            JsonUtility.FromJsonOverwrite(Facebook.MiniJSON.Json.Serialize(DorrobexServerManager.GetResponseContent(answer)), segmentation);
            if (I18N.instance is _I18N.I18NImpl i18n)
            {
                i18n.CreateCustomDictionnaries(segmentation.serverI18NConfig);
                I18N.SetCurrentLanguage(I18N.GetCurrentLanguage(), null, false);
            }
            Game.SaveGameState();
        }

        private DataModel.GameState NewGameState()
        {
            // Only the first row of the initial player parameters is read.
            DataModel.InitialPlayerParameters initial = GameConfiguration.initialPlayerParameters.definitions[0];
            DataModel.PlayerProfile player = new DataModel.PlayerProfile();
            player.id = new DataModel.PlayerProfileId() { id = "player", type = DataModel.ProfileType.Player };
            player.personal.firstName = m_PlayerFirstName;
            player.personal.lastName = m_PlayerLastName;
            player.personal.countryCode = m_PlayerCountryCode;
            player.personal.age = initial.startAge;
            player.currency.softCurrency = initial.playerSC;
            player.currency.hardCurrency = initial.playerHC;
            player.currency.experienceLevel = initial.xpLevel;
            player.currency.experience = initial.xp;
            // Skills and tactics are deep-cloned through protobuf, so the new profile shares no
            // objects with the configuration's lists.
            player.skills.values.AddRange(initial.skillValues.ConvertAll(value => ProtoBuf.Serializer.DeepClone(value)));
            player.inventory.tacticInstances.AddRange(initial.inventoryTactics.ConvertAll(tactic => ProtoBuf.Serializer.DeepClone(tactic)));

            DataModel.GameState state = new DataModel.GameState();
            state.playerProfileDB.player = player;
            // A new career starts at season 1, week 1.
            state.currentSeason = 1;
            state.currentWeek = 1;
            return state;
        }
    }
}
