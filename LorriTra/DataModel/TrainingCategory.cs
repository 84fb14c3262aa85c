namespace LorriTra.DataModel
{
    /// <summary>
    /// Category of a training class or instance; parsed by name from server ids.
    /// </summary>
    public enum TrainingCategory
    {
        Physical = 0,
        TRAINING_CATEGORY_UNDEFINED = 1,
    }
}
