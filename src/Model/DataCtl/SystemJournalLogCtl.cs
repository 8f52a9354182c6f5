using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class SystemJournalLogCtl : SmartProductCtl
    {
        public SystemJournalLogCtl(SystemJournalLogFactory smartFactory, SystemJournalLogReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        /// <summary>
        /// Time of the earliest entry read; now when the journal is empty.
        /// </summary>
        public DateTime MinDateTime { get; private set; } = DateTime.Now;

        internal SystemJournalLogReservoir GetReservoir()
        {
            return smartReservoir as SystemJournalLogReservoir;
        }

        internal void ClearData()
        {
            smartReservoir.Clear();
            MinDateTime = DateTime.Now;
        }

        /// <summary>
        /// Reads SystemJournal.sqlite of the configuration's temp folder; false when there is none
        /// or it holds no journal. The file is closed again afterwards, so a download can replace it.
        /// </summary>
        internal bool LoadData()
        {
            if (DataLoaderFactory.Instance.IsClosed()
                || !File.Exists(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), DBUtilities.GetDbFileName(DbId.SYSTEM_JOURNAL, null))))
            {
                return false;
            }
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            try
            {
                GetFactory().LoadData(this, dataLoader.OpenSystemJournal());
            }
            catch (SQLiteException ex)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "SystemJournal: " + ex.Message);
                return false;
            }
            finally
            {
                dataLoader.CloseSystemJournal();
            }
            var logs = GetReservoir().GetSmartProducts();
            if (logs.Count != 0)
            {
                MinDateTime = DBUtilities.FromUnixTimeUTC(logs.Min(x => x.EventTime));
            }
            return true;
        }
    }
}
