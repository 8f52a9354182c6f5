using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    public partial class DataLoader
    {
        private SystemJournalLogCtl systemJournalLogCtl;

        /// <summary>
        /// The device's system journal; read on demand by SystemJournalLogCtl.LoadData().
        /// </summary>
        public SystemJournalLogCtl GetSystemJournalLogCtl(bool? reload = null)
        {
            if (systemJournalLogCtl == null || reload == true)
            {
                systemJournalLogCtl = new SystemJournalLogCtl(new SystemJournalLogFactory(), new SystemJournalLogReservoir());
                if (reload == true)
                {
                    systemJournalLogCtl.LoadData();
                }
            }
            return systemJournalLogCtl;
        }

        public SQLiteSscConnection OpenSystemJournal()
        {
            return DataLoaderFactory.Instance.GetConnection(DbId.SYSTEM_JOURNAL);
        }

        public void CloseSystemJournal()
        {
            DataLoaderFactory.Instance.CloseConnection(DataLoaderFactory.Instance.GetConnection(DbId.SYSTEM_JOURNAL));
        }

        private TransactionTableCtl transactionTableCtl;

        /// <summary>
        /// The device's transaction journal; read on demand by TransactionTableCtl.RefreshLog.
        /// </summary>
        public TransactionTableCtl GetTransactionTableCtl(bool? reload = null)
        {
            if (transactionTableCtl == null || reload == true)
            {
                transactionTableCtl = new TransactionTableCtl(new TransactionTableFactory(), new TransactionTableReservoir());
            }
            return transactionTableCtl;
        }

        public SQLiteSscConnection OpenTransactionJournal()
        {
            return DataLoaderFactory.Instance.GetConnection(DbId.TRANSACTION_JOURNAL);
        }

        public void CloseTransactionJournal()
        {
            DataLoaderFactory.Instance.CloseConnection(DataLoaderFactory.Instance.GetConnection(DbId.TRANSACTION_JOURNAL));
        }
    }
}
