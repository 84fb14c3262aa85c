namespace LorriTra.DataModelView
{
    /// <summary>
    /// Whether a training can start, or why not.
    /// </summary>
    public enum CanStartTrainingResult
    {
        Success,
        NoFreeTrainingSlot,
        ExperienceLevelTooLow,
        NotEnoughSoftCurrency,
    }
}
