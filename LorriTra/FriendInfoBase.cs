namespace LorriTra
{
    /// <summary>
    /// A friend of the tennis club as the server tells about them: Facebook id, name, levels, rank,
    /// how many gifts they were sent, and what the club shows them doing.
    /// </summary>
    public class FriendInfoBase
    {
        public string FacebookId;
        public string Name;
        public float TennisLevel;
        public int XpLevel;
        public int Rank;
        public int GiftIndex;
        public PersistentData.TennisClubAction ClubAction;

        /// <summary>
        /// Picks at random what the club shows the friend doing.
        /// </summary>
        public void InitializeClubAction()
        {
            ClubAction = (PersistentData.TennisClubAction)UnityEngine.Random.Range(0, 3);
        }
    }
}
