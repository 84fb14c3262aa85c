namespace LorriTra
{
    /// <summary>
    /// Simulation tool: a player who ended in a round, how many simulated tournaments they ended
    /// there, and their tennis level.
    /// </summary>
    public class SavedInfosOpponent
    {
        public DataModel.PlayerProfile player;

        public int numberTime;

        public float tennisLevel;
    }
}
