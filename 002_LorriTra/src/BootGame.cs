using System.IO;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Boot of the game: loads the save if there is one, else starts a new game from the initial
    /// player parameters and saves it.
    /// </summary>
    public class BootGame : MonoBehaviour
    {
        public static string savegameId = "savegame";

        public static bool isDone { get; private set; }

        [SerializeField]
        private string m_PlayerFirstName = "Player";

        [SerializeField]
        private string m_PlayerLastName = "One";

        [SerializeField]
        private string m_PlayerCountryCode = "FR";

        private void Awake()
        {
            isDone = false;
        }

        private void Start()
        {
            string path = UserData.GetSavegamePath(savegameId);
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
            isDone = true;
        }

        private DataModel.GameState NewGameState()
        {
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
            player.skills.values.AddRange(initial.skillValues.ConvertAll(value => ProtoBuf.Serializer.DeepClone(value)));
            player.inventory.tacticInstances.AddRange(initial.inventoryTactics.ConvertAll(tactic => ProtoBuf.Serializer.DeepClone(tactic)));

            DataModel.GameState state = new DataModel.GameState();
            state.playerProfileDB.player = player;
            return state;
        }
    }
}
