using System.IO;
using ProtoBuf;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Holds the running game state; saves it with protobuf-net to the savegame file and reads it back.
    /// </summary>
    public static class Game
    {
        public static DataModel.GameState currentGameState { get; set; }

        /// <summary>
        /// The running game's log, kept beside the state in a backup.
        /// </summary>
        public static DataModel.GameStateLogs.Log gameLogs { get; set; }

        private static DataModelView.GameStateView m_GameState;

        /// <summary>
        /// The view over currentGameState (null while there is none), made again when it is replaced.
        /// </summary>
        public static DataModelView.GameStateView gameState {
            get {
                if (currentGameState == null)
                    return null;
                if (m_GameState == null || m_GameState._source != currentGameState)
                    m_GameState = new DataModelView.GameStateView(currentGameState);
                return m_GameState;
            }
        }

        public static bool isAvailable {
            get {
                return currentGameState != null;
            }
        }

        private static readonly SaveEnd s_SaveEnd = new SaveEnd();

        /// <summary>
        /// Writes the state to the savegame file; GEVENT_SAVE_END (true) is pushed on the next frame,
        /// once for the saves of a frame, as the save ended later in Unity.
        /// </summary>
        public static void SaveGameState()
        {
            string path = UserData.GetSavegamePath(BootGame.savegameId);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(path))
            {
                Serializer.Serialize(stream, currentGameState);
            }
            Scheduler.Schedule(s_SaveEnd);
        }

        /// <summary>
        /// Reads a saved state; protobuf-net calls the contracts' OnAfterDeserialize as it reads.
        /// </summary>
        public static DataModel.GameState LoadGameState(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return Serializer.Deserialize<DataModel.GameState>(stream);
            }
        }

        /// <summary>
        /// Makes a save file restored in place of the local one the running game: reads it into
        /// currentGameState and has the achievements found again in the new state.
        /// </summary>
        public static void RestoreGameState(string path)
        {
            currentGameState = LoadGameState(path);
            if (AchievementsManager.Instance != null)
            {
                AchievementsManager.Instance.LoadAchievements();
            }
        }

        /// <summary>
        /// Pushes GEVENT_SAVE_END once the saves of the frame are done: a listener that saves again
        /// gets that save's end on a later frame, after it has stopped listening.
        /// </summary>
        private class SaveEnd : _Scheduler.IUpdatable
        {
            public void PerformUpdate()
            {
                GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_SAVE_END, true);
            }
        }
    }
}
