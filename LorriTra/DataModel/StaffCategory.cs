namespace LorriTra.DataModel
{
    /// <summary>
    /// Category of a staff class or instance; parsed by name from server ids.
    /// </summary>
    public enum StaffCategory
    {
        TENNIS_COACH = 0,
        Coach = 1,
        STAFF_CATEGORY_UNDEFINED = 2,
    }
}
