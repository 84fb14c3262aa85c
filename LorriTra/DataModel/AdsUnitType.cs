namespace LorriTra.DataModel
{
    /// <summary>
    /// The ad units the game paces, one AdsUnitTimer each: the world-map rewarded video, the
    /// rewarded videos whose counters GameState.AdsUnitData keeps (staff, training, energy, hard
    /// and soft currency) and the two interstitials (world map, post match).
    /// </summary>
    public enum AdsUnitType
    {
        WORLD_MAP = 0,
        STAFF = 1,
        TRAINING = 2,
        ENERGY = 3,
        HARD_CURRENCY = 4,
        SOFT_CURRENCY = 5,
        INTER_WORLD_MAP = 6,
        INTER_POST_MATCH = 7,
    }
}
