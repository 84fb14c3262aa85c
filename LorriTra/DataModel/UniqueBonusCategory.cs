namespace LorriTra.DataModel
{
    /// <summary>
    /// Kind of the unique bonus a staff class brings.
    /// </summary>
    public enum UniqueBonusCategory
    {
        Character = 0,
        BonusTableClay = 1,
        BonusTableGrass = 2,
        BonusTableHard = 3,
        BonusTableIndoor = 4,
        PointsDecimals = 5,
        HeatHappiness = 6,
        AEBaseLimit = 7,
        Endurance = 8,
        IncomeMultiplier = 9,
        ClothingMalus = 10,
        TennisLevel = 11,
        FinalSet = 12,
        TieBreak = 13,
    }
}
