namespace LorriTra.DataModel
{
    /// <summary>
    /// Why a code gave no reward; carried by name in the reward_value of an ERROR entry.
    /// </summary>
    public enum ErrorsTypeCode
    {
        ALREADY_USED = 0,
        CONNECTION_LOST = 1,
        EXCEPTION_HAPPENED = 2,
        EXPIRED_CODE = 3,
        INVALID_CODE = 4,
        NO_CONNECTION = 5,
        INVALID_USER_ID = 6,
    }
}
