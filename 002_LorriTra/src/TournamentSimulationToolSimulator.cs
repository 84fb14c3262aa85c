namespace LorriTra
{
    /// <summary>
    /// The debug tool that simulates whole tournaments.
    /// </summary>
    public class TournamentSimulationToolSimulator
    {
        private static TournamentSimulationToolSimulator m_Instance = null;

        public static TournamentSimulationToolSimulator Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new TournamentSimulationToolSimulator();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// True while the tool runs its simulations.
        /// </summary>
        public bool ToolInUse = false;
    }
}
