namespace LorriTra
{
    /// <summary>
    /// The tournaments of the game.
    /// </summary>
    public static class Tournaments
    {
        /// <summary>
        /// The tournament the player is in; null when none.
        /// </summary>
        public static DataModel.Tournament GetActiveTournament()
        {
            return Game.currentGameState != null ? Game.currentGameState.activeTournament : null;
        }
    }
}
