namespace ObsaTra.Model.Data
{
    /// <summary>
    /// One entry of the device's system journal (SystemJournal.sqlite); EventTime in Unix seconds (UTC).
    /// </summary>
    public class SystemJournalLog : SmartProduct
    {
        private int id;

        public int Id
        {
            get { return id; }
            set
            {
                id = value;
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public int EventId { get; set; }
        public int EventGroupId { get; set; }
        public int EventTime { get; set; }
        public string EventValue1 { get; set; }
        public string EventValue2 { get; set; }
        public string EventValue3 { get; set; }
        public int ModuleId { get; set; }
        public int EventActive { get; set; }
    }
}
