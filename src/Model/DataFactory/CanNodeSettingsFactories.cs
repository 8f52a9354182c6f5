using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Common part of the tables that hold one settings row per CAN node: id, canNodeId and
    /// integer columns.
    /// </summary>
    public abstract class CanNodeSettingsFactory : SmartFactory
    {
        protected abstract string[] Columns { get; }

        protected abstract int[] GetValues(SmartProduct smartProduct);

        protected abstract CanNode GetCanNode(SmartProduct smartProduct);

        protected abstract int GetId(SmartProduct smartProduct);

        protected abstract void SetId(SmartProduct smartProduct, int id);

        protected int[] ReadValues(SQLiteDataReader sQLiteDataReader)
        {
            int[] values = new int[Columns.Length];
            for (int i = 0; i < Columns.Length; i++)
            {
                values[i] = GetInt32FieldValue(sQLiteDataReader, Columns[i], 0);
            }
            return values;
        }

        protected CanNode ReadCanNode(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            return new CanNode(moduleNr, DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID")));
        }

        private void AddParameters(SQLiteCommand sqlCommand, SmartProduct smartProduct)
        {
            sqlCommand.Parameters.Add("canNodeId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(GetCanNode(smartProduct));
            int[] values = GetValues(smartProduct);
            for (int i = 0; i < Columns.Length; i++)
            {
                sqlCommand.Parameters.Add(Columns[i], DbType.Int32).Value = values[i];
            }
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "UPDATE " + sqlTableName + " SET canNodeId=:canNodeId, " + string.Join(", ", Array.ConvertAll(Columns, c => c + "=:" + c)) + " WHERE id=:id";
                AddParameters(sqlCommand, smartProduct);
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = dbKey.Key1.KeyInt32;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO " + sqlTableName + " (canNodeId, " + string.Join(", ", Columns) + ") VALUES (:canNodeId, " + string.Join(", ", Array.ConvertAll(Columns, c => ":" + c)) + ")";
                AddParameters(sqlCommand, smartProduct);
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    SetId(smartProduct, GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, sqlTableName, "id"));
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM " + sqlTableName + " WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = GetId(smartProduct);
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }

    public class BaseLoadSwitcherFactory : CanNodeSettingsFactory
    {
        private static readonly string[] columns = { "baseLoadNumber", "maxAllowedActive", "pressureSensorSwitchingThreshold", "waitFirstSwitchingSeconds", "waitFurtherSwitchingSeconds", "emergencySetPressurePercent", "drainTimeSeconds10" };

        public BaseLoadSwitcherFactory()
        {
            sqlTableName = "BaseLoadSwitchers";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override string[] Columns { get { return columns; } }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            int[] v = ReadValues(sQLiteDataReader);
            BaseLoadSwitcher item = new BaseLoadSwitcher(ReadCanNode(moduleNr, sQLiteDataReader))
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                BaseLoadNumber = v[0],
                MaxAllowedActive = v[1],
                PressureSensorSwitchingThreshold = v[2],
                WaitFirstSwitchingSeconds = v[3],
                WaitFurtherSwitchingSeconds = v[4],
                EmergencySetPressurePercent = v[5],
                DrainTimeSeconds10 = v[6]
            };
            item.ModuleNr = moduleNr;
            return item;
        }

        protected override int[] GetValues(SmartProduct smartProduct)
        {
            BaseLoadSwitcher t = (BaseLoadSwitcher)smartProduct;
            return new int[] { t.BaseLoadNumber, t.MaxAllowedActive, t.PressureSensorSwitchingThreshold, t.WaitFirstSwitchingSeconds, t.WaitFurtherSwitchingSeconds, t.EmergencySetPressurePercent, t.DrainTimeSeconds10 };
        }

        protected override CanNode GetCanNode(SmartProduct smartProduct) { return ((BaseLoadSwitcher)smartProduct).CanNode; }
        protected override int GetId(SmartProduct smartProduct) { return ((BaseLoadSwitcher)smartProduct).Id; }
        protected override void SetId(SmartProduct smartProduct, int id) { ((BaseLoadSwitcher)smartProduct).Id = id; }
    }

    public class KegSwitcherFactory : CanNodeSettingsFactory
    {
        private static readonly string[] columns = { "typeChoice", "pressureSensorSwitchingThreshold" };

        public KegSwitcherFactory()
        {
            sqlTableName = "KegSwitchers";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override string[] Columns { get { return columns; } }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            int[] v = ReadValues(sQLiteDataReader);
            KegSwitcher item = new KegSwitcher(ReadCanNode(moduleNr, sQLiteDataReader))
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                TypeChoice = (KegSwitcherTypeChoice)v[0],
                PressureSensorSwitchingThreshold = v[1]
            };
            item.ModuleNr = moduleNr;
            return item;
        }

        protected override int[] GetValues(SmartProduct smartProduct)
        {
            KegSwitcher t = (KegSwitcher)smartProduct;
            return new int[] { (int)t.TypeChoice, t.PressureSensorSwitchingThreshold };
        }

        protected override CanNode GetCanNode(SmartProduct smartProduct) { return ((KegSwitcher)smartProduct).CanNode; }
        protected override int GetId(SmartProduct smartProduct) { return ((KegSwitcher)smartProduct).Id; }
        protected override void SetId(SmartProduct smartProduct, int id) { ((KegSwitcher)smartProduct).Id = id; }
    }

    public class MaxCleanerFactory : CanNodeSettingsFactory
    {
        private static readonly string[] columns = { "fillContainerImpulses" };

        public MaxCleanerFactory()
        {
            sqlTableName = "MaxCleaners";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override string[] Columns { get { return columns; } }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            int[] v = ReadValues(sQLiteDataReader);
            MaxCleaner item = new MaxCleaner(ReadCanNode(moduleNr, sQLiteDataReader))
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                FillContainerImpulses = v[0]
            };
            item.ModuleNr = moduleNr;
            return item;
        }

        protected override int[] GetValues(SmartProduct smartProduct)
        {
            return new int[] { ((MaxCleaner)smartProduct).FillContainerImpulses };
        }

        protected override CanNode GetCanNode(SmartProduct smartProduct) { return ((MaxCleaner)smartProduct).CanNode; }
        protected override int GetId(SmartProduct smartProduct) { return ((MaxCleaner)smartProduct).Id; }
        protected override void SetId(SmartProduct smartProduct, int id) { ((MaxCleaner)smartProduct).Id = id; }
    }
}
