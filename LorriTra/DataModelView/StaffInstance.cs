namespace LorriTra.DataModelView
{
    /// <summary>
    /// View over a staff member of the inventory. A hiring whose end time has passed reads as hired.
    /// </summary>
    public class StaffInstance
    {
        public readonly DataModel.StaffInstance _source;

        public StaffInstance(DataModel.StaffInstance source)
        {
            _source = source;
        }

        public StaffClass staffClass
        {
            get
            {
                return StaffClass.GetById(_source.staffClassId);
            }
        }

        public DataModel.StaffInstance.Status status
        {
            get
            {
                if (_source.status == DataModel.StaffInstance.Status.Hiring && UnixTime.Now >= _source.hiringEndTime)
                {
                    _source.status = DataModel.StaffInstance.Status.Hired;
                }
                return _source.status;
            }
        }

        /// <summary>
        /// Hard currency to end the hiring now: the time left priced by the economics configuration;
        /// 0 once hired.
        /// </summary>
        public int CalculateSpeedUpHiringCost()
        {
            if (status != DataModel.StaffInstance.Status.Hiring)
            {
                return 0;
            }
            return GameConfiguration.economicsConfigurationObject.CalculateSpeedUpCost(_source.hiringEndTime - UnixTime.Now);
        }
    }
}
