namespace LorriTra
{
    /// <summary>
    /// Store product types of a bank definition (BankPurchasesDefinition.productType). The values
    /// are those of Unity IAP's ProductType, which InAppManager casts them to.
    /// </summary>
    public static class IAPType
    {
        public const int Consumable = 0;
        public const int NonConsumable = 1;
    }
}
