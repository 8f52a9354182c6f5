using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps TapStartVentings rows; empty indicator and valve are placeholders until
    /// TapStartVentingCtl resolves them.
    /// </summary>
    public class TapStartVentingFactory : SmartFactory
    {
        public TapStartVentingFactory()
        {
            sqlTableName = "TapStartVentings";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            TapStartVenting item = new TapStartVenting(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                VentingTimeMs = GetInt32FieldValue(sQLiteDataReader, "VENTINGTIMEMS")
            };
            item.SetEmptyIndicator((EmptyIndicator)DBUtilities.CreateSmartProduct(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "EMPTYINDICATORID")), typeof(EmptyIndicator)));
            item.SetValve((Valve)DBUtilities.CreateSmartProduct(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "VALVEID")), typeof(Valve)));
            return item;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            TapStartVenting item = (TapStartVenting)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("emptyIndicatorId", DBUtilities.GetIntOrNullKey1(item.EmptyIndicator));
                cmd.AddParameterInt32("valveId", DBUtilities.GetIntOrNullKey1(item.Valve));
                cmd.AddParameterInt32("ventingTimeMs", item.VentingTimeMs);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            TapStartVenting item = (TapStartVenting)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO TapStartVentings (emptyIndicatorId, valveId, ventingTimeMs) VALUES (:emptyIndicatorId, :valveId, :ventingTimeMs)";
                sqlCommand.Parameters.Add("emptyIndicatorId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(item.EmptyIndicator);
                sqlCommand.Parameters.Add("valveId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(item.Valve);
                sqlCommand.Parameters.Add("ventingTimeMs", DbType.Int32).Value = item.VentingTimeMs;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    item.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, sqlTableName, "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM TapStartVentings WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = ((TapStartVenting)smartProduct).Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }

    /// <summary>
    /// Maps PressureControllers rows; the node is a placeholder until PressureControllerCtl
    /// resolves it.
    /// </summary>
    public class PressureControllerFactory : SmartFactory
    {
        public PressureControllerFactory()
        {
            sqlTableName = "PressureControllers";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            PressureController item = new PressureController(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                Number = GetInt32FieldValue(sQLiteDataReader, "NUMBER"),
                Name = GetStringFieldValue(sQLiteDataReader, "NAME", ""),
                Type = (PressureControllerTypeEnum)GetInt32FieldValue(sQLiteDataReader, "TYPE", 0),
                SetPressureMbar = GetInt32FieldValue(sQLiteDataReader, "SETPRESSUREMBAR")
            };
            item.SetCanNode(new CanNode(moduleNr, DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID"))));
            return item;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            PressureController item = (PressureController)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("canNodeId", DBUtilities.GetIntOrNullKey1(item.CanNode));
                cmd.AddParameterInt32("number", item.Number);
                cmd.AddParameterString("name", item.Name);
                cmd.AddParameterInt32("type", (int)item.Type);
                cmd.AddParameterInt32("setPressureMbar", item.SetPressureMbar);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            PressureController item = (PressureController)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO PressureControllers (canNodeId, number, name, type, setPressureMbar) VALUES (:canNodeId, :number, :name, :type, :setPressureMbar)";
                sqlCommand.Parameters.Add("canNodeId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(item.CanNode);
                sqlCommand.Parameters.Add("number", DbType.Int32).Value = item.Number;
                sqlCommand.Parameters.Add("name", DbType.String).Value = item.Name;
                sqlCommand.Parameters.Add("type", DbType.Int32).Value = (int)item.Type;
                sqlCommand.Parameters.Add("setPressureMbar", DbType.Int32).Value = item.SetPressureMbar;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    item.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, sqlTableName, "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM PressureControllers WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = ((PressureController)smartProduct).Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
