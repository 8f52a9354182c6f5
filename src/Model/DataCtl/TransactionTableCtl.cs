using System;
using System.Data.SQLite;
using System.IO;
using ObsaTra.DataManager;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class TransactionTableCtl : SmartProductCtl
    {
        public TransactionTableCtl(TransactionTableFactory smartFactory, TransactionTableReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        /// <summary>
        /// Oldest and newest entry of the journal (local time); today while the journal is empty
        /// or missing.
        /// </summary>
        public DateTime MinDateTime
        {
            get
            {
                ReadTimeRange();
                return minDateTime;
            }
        }

        public DateTime MaxDateTime
        {
            get
            {
                ReadTimeRange();
                return maxDateTime;
            }
        }

        /// <summary>
        /// The range first shown: the whole journal.
        /// </summary>
        public DateTime StartDateTime => MinDateTime;

        public DateTime EndDateTime => MaxDateTime;

        private DateTime minDateTime;
        private DateTime maxDateTime;

        internal TransactionTableReservoir GetReservoir()
        {
            return smartReservoir as TransactionTableReservoir;
        }

        internal void ClearData()
        {
            smartReservoir.Clear();
        }

        /// <summary>
        /// Reads the entries of TransactionJournal.sqlite (temp folder of the configuration) created
        /// between start and end.
        /// </summary>
        internal void RefreshLog(DateTime start, DateTime end)
        {
            if (!JournalExists())
            {
                return;
            }
            try
            {
                ((TransactionTableFactory)GetFactory()).LoadData(this, DataLoaderFactory.Instance.GetDataLoader().OpenTransactionJournal(),
                    DBUtilities.ToUnixTimeUTC(start), DBUtilities.ToUnixTimeUTC(end));
            }
            catch (SQLiteException ex)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "TransactionJournal: " + ex.Message);
            }
        }

        private void ReadTimeRange()
        {
            minDateTime = DateTime.Today;
            maxDateTime = DateTime.Today.AddDays(1).AddSeconds(-1);
            if (!JournalExists())
            {
                return;
            }
            try
            {
                if (((TransactionTableFactory)GetFactory()).GetTimeRange(DataLoaderFactory.Instance.GetDataLoader().OpenTransactionJournal(), out long min, out long max))
                {
                    minDateTime = DBUtilities.FromUnixTimeUTC(min).Date;
                    maxDateTime = DBUtilities.FromUnixTimeUTC(max).Date.AddDays(1).AddSeconds(-1);
                }
            }
            catch (SQLiteException ex)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "TransactionJournal: " + ex.Message);
            }
        }

        private static bool JournalExists()
        {
            return !DataLoaderFactory.Instance.IsClosed()
                && File.Exists(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), DBUtilities.GetDbFileName(DbId.TRANSACTION_JOURNAL, null)));
        }
    }
}
