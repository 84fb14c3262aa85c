namespace LorriTra
{
    /// <summary>
    /// Bank categories of a bank definition (BankPurchasesDefinition.bankCategory).
    /// </summary>
    public static class BankCategory
    {
        /// <summary>
        /// A special offer (or starter) pack: its contents and time window come from the
        /// SpecialOffer of the same id.
        /// </summary>
        public const int SpecialOfferPack = 3;
    }
}
