namespace LorriTra.DataModel
{
    public partial class ChestClass
    {
        /// <summary>
        /// The configured chest with that id (GameConfiguration.economicsConfigurationObject); null
        /// when none has it.
        /// </summary>
        public static ChestClass GetById(string chestClassId)
        {
            foreach (ChestClass chest in LorriTra.GameConfiguration.economicsConfigurationObject.chestClasses)
            {
                if (chest.chestClassId == chestClassId)
                {
                    return chest;
                }
            }
            return null;
        }
    }
}
