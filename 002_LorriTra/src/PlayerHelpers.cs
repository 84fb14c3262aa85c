namespace LorriTra
{
    /// <summary>
    /// Helpers over player profiles for the views.
    /// </summary>
    public static class PlayerHelpers
    {
        /// <summary>
        /// The view over the managed player's profile; null before a game state is loaded.
        /// </summary>
        public static DataModelView.PlayerProfile GetManagedPlayerProfile()
        {
            return Game.gameState != null ? Game.gameState.players.firstPlayer : null;
        }

        /// <summary>
        /// The profile's tennis level, in percent of the configured maximum skill value.
        /// </summary>
        public static float GetPlayersTennisLevel(DataModel.PlayerProfile profile)
        {
            return TennisLevel.Calculate(profile.skills, true);
        }

        /// <summary>
        /// Whether the managed player owns at least that much hard currency.
        /// </summary>
        public static bool HasEnoughHC(int amount)
        {
            return GetManagedPlayerProfile().inventory.hardCurrency >= amount;
        }

        /// <summary>
        /// Sprite id of a surface's icon: "ID_ICON_SURFACE_" and the surface id.
        /// </summary>
        public static string GetSurfaceIcon(string surfaceId)
        {
            return "ID_ICON_SURFACE_" + surfaceId;
        }

        /// <summary>
        /// Sprite id of a surface's icon in the practice list: "ID_ICON_SURFACE_GRINDING_" and the surface id.
        /// </summary>
        public static string GetSurfaceIconGrinding(string surfaceId)
        {
            return "ID_ICON_SURFACE_GRINDING_" + surfaceId;
        }
    }
}
