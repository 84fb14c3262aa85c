namespace LorriTra
{
    /// <summary>
    /// The player's settings in the game state.
    /// </summary>
    public static class PlayerPreferences
    {
        /// <summary>
        /// Gives the game state its settings (the defaults) when it has none.
        /// </summary>
        public static void SetPlayerSettingsIfNull()
        {
            if (Game.currentGameState.settings == null)
            {
                Game.currentGameState.settings = new DataModel.Settings();
            }
        }
    }
}
