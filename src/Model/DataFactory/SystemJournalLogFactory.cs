using System;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Reads the device's system journal (table SystemJournal of SystemJournal.sqlite); the journal is
    /// written by the device only.
    /// </summary>
    public class SystemJournalLogFactory : SmartFactory
    {
        public SystemJournalLogFactory()
        {
            sqlTableName = "SystemJournal";
            sqlSelectText = "SELECT rowid AS Id, * FROM SystemJournal";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            SystemJournalLog systemJournalLog = new SystemJournalLog
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "Id"),
                EventId = GetInt32FieldValue(sQLiteDataReader, "EventId"),
                EventGroupId = GetInt32FieldValue(sQLiteDataReader, "EventGroupId"),
                EventTime = GetInt32FieldValue(sQLiteDataReader, "EventTime"),
                EventValue1 = GetStringFieldValue(sQLiteDataReader, "EventValue1", ""),
                EventValue2 = GetStringFieldValue(sQLiteDataReader, "EventValue2", ""),
                EventValue3 = GetStringFieldValue(sQLiteDataReader, "EventValue3", ""),
                ModuleId = GetInt32FieldValue(sQLiteDataReader, "ModuleId"),
                EventActive = GetInt32FieldValue(sQLiteDataReader, "EventActive"),
            };
            systemJournalLog.ModuleNr = (short)systemJournalLog.ModuleId;
            return systemJournalLog;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            throw new NotSupportedException();
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            throw new NotSupportedException();
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            throw new NotSupportedException();
        }
    }
}
