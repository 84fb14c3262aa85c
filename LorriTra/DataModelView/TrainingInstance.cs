namespace LorriTra.DataModelView
{
    /// <summary>
    /// View over a training of the inventory. A training whose end time has passed reads as completed.
    /// </summary>
    public class TrainingInstance
    {
        public readonly DataModel.TrainingInstance _source;

        public TrainingInstance(DataModel.TrainingInstance source)
        {
            _source = source;
        }

        public TrainingClass trainingClass
        {
            get
            {
                return TrainingClass.GetById(_source.trainingClassId);
            }
        }

        public DataModel.TrainingInstance.Status status
        {
            get
            {
                UpdateStatus();
                return _source.status;
            }
        }

        /// <summary>
        /// Completes the training once its end time has passed, and tells the views
        /// (GEVENT_TRAINING_COMPLETE).
        /// </summary>
        internal void UpdateStatus()
        {
            if (_source.status == DataModel.TrainingInstance.Status.InProgress && UnixTime.Now >= _source.endTime)
            {
                _source.status = DataModel.TrainingInstance.Status.Completed;
                GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_TRAINING_COMPLETE, true);
            }
        }

        /// <summary>
        /// Hard currency to end the training now; 0 once completed.
        /// </summary>
        public int CalculateSpeedUpCost()
        {
            if (status != DataModel.TrainingInstance.Status.InProgress)
            {
                return 0;
            }
            return GameConfiguration.economicsConfigurationObject.CalculateSpeedUpCost(_source.endTime - UnixTime.Now);
        }
    }
}
