namespace LorriTra.DataModel
{
    /// <summary>
    /// What a purchase, offer item or reward gives. Stored as its number.
    /// </summary>
    public enum EffectTypes
    {
        HC = 0,
        SC = 1,
        Drink = 2,
        UnlimitedEnergy = 3,
        Chest = 4,
        ChestRandomFromHigher = 5,
        NewModelCurrency = 6,
        AdditionalStaffPurchase = 7,
    }
}
