namespace LorriTra.DataModelView
{
    /// <summary>
    /// View over a training's configuration row (one level of a training type).
    /// </summary>
    public class TrainingClass
    {
        public readonly DataModel.TrainingClass _source;

        public TrainingClass(DataModel.TrainingClass source)
        {
            _source = source;
        }

        public string trainingClassId
        {
            get
            {
                return _source.trainingClassId;
            }
        }

        public string trainingTypeId
        {
            get
            {
                return _source.trainingTypeId;
            }
        }

        public int level
        {
            get
            {
                return _source.level;
            }
        }

        /// <summary>
        /// The configured training with that id; null when none has it.
        /// </summary>
        public static TrainingClass GetById(string trainingClassId)
        {
            foreach (DataModel.TrainingClass trainingClass in GameConfiguration.trainingClasses)
            {
                if (trainingClass.trainingClassId == trainingClassId)
                {
                    return new TrainingClass(trainingClass);
                }
            }
            return null;
        }
    }
}
