namespace ObsaTra.Model.Data
{
    /// <summary>
    /// One entry of the device's transaction journal (TransactionJournal.sqlite); TimeCreated in Unix
    /// seconds (UTC).
    /// </summary>
    public class TransactionTable : SmartProduct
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

        public long TimeCreated { get; set; }
        public string CreditID { get; set; }
        public string CashPLU { get; set; }
        public string KeyUsed { get; set; }
        public string ProductID { get; set; }
        public string ArticleName { get; set; }
        public string WorkingMode { get; set; }
    }
}
