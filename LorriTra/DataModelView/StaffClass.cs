namespace LorriTra.DataModelView
{
    /// <summary>
    /// View over a coach's configuration row.
    /// </summary>
    public class StaffClass
    {
        public readonly DataModel.StaffClass _source;

        public StaffClass(DataModel.StaffClass source)
        {
            _source = source;
        }

        public string staffClassId
        {
            get
            {
                return _source.staffClassId;
            }
        }

        /// <summary>
        /// The configured coach with that id; null when none has it.
        /// </summary>
        public static StaffClass GetById(string staffClassId)
        {
            foreach (DataModel.StaffClass staffClass in GameConfiguration.staffClasses)
            {
                if (staffClass.staffClassId == staffClassId)
                {
                    return new StaffClass(staffClass);
                }
            }
            return null;
        }
    }
}
