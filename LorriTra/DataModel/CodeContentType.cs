namespace LorriTra.DataModel
{
    /// <summary>
    /// Kind of a code reward; parsed by name from the server's reward_type. ERROR is an entry that
    /// shows an ErrorsTypeCode.
    /// </summary>
    public enum CodeContentType
    {
        None = 0,
        ERROR = 1,
        CREDIT_HC = 2,
        CREDIT_XP = 3,
        CREDIT_SC = 4,
        CREDIT_ENERGY = 5,
        SET_XP_LEVEL = 6,
        CREDIT_ENERGY_RELOAD = 7,
        CREDIT_UNLIMITED_ENERGY = 8,
        DISCOUNT_STAFF = 9,
        DISCOUNT_STAFF_ALL = 10,
        DISCOUNT_TRAINING_CATEGORY = 11,
        DISCOUNT_TRAINING_ALL = 12,
        FREE_STAFF = 13,
        SET_TRAINING_LEVEL = 14,
        CREDIT_TACTICS = 15,
        CREDIT_CHEST = 16,
    }
}
