namespace LorriTra.DataModel
{
    /// <summary>
    /// Gender of a staff member.
    /// </summary>
    public enum Gender
    {
        GENDER_FEMALE = 0,
        GENDER_MALE = 1,
    }
}
