using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps CanNodeObjects rows (key: canNodeId, objectIndex, subIndex).
    /// </summary>
    public class CanNodeObjectFactory : SmartFactory
    {
        public CanNodeObjectFactory()
        {
            sqlTableName = "CanNodeObjects";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            return new CanNodeObject(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID"), GetInt32FieldValue(sQLiteDataReader, "OBJECTINDEX"), GetInt32FieldValue(sQLiteDataReader, "SUBINDEX"))
            {
                Value = GetInt32FieldValue(sQLiteDataReader, "VALUE"),
                Length = GetInt32FieldValue(sQLiteDataReader, "LENGTH"),
                Command = GetStringFieldValue(sQLiteDataReader, "COMMAND")
            };
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            CanNodeObject item = (CanNodeObject)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "UPDATE CanNodeObjects SET canNodeId=:canNodeId, objectIndex=:objectIndex, subIndex=:subIndex, value=:value, length=:length, command=:command WHERE canNodeId=:oldCanNodeId AND objectIndex=:oldObjectIndex AND subIndex=:oldSubIndex";
                AddParameters(sqlCommand, item);
                sqlCommand.Parameters.Add("oldCanNodeId", DbType.Int32).Value = dbKey.Key1.KeyInt32;
                sqlCommand.Parameters.Add("oldObjectIndex", DbType.Int32).Value = dbKey.Key2.KeyInt32;
                sqlCommand.Parameters.Add("oldSubIndex", DbType.Int32).Value = dbKey.Key3.KeyInt32;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        private static void AddParameters(SQLiteCommand sqlCommand, CanNodeObject item)
        {
            sqlCommand.Parameters.Add("canNodeId", DbType.Int32).Value = item.CanNodeId;
            sqlCommand.Parameters.Add("objectIndex", DbType.Int32).Value = item.ObjectIndex;
            sqlCommand.Parameters.Add("subIndex", DbType.Int32).Value = item.SubIndex;
            sqlCommand.Parameters.Add("value", DbType.Int32).Value = item.Value;
            sqlCommand.Parameters.Add("length", DbType.Int32).Value = item.Length;
            sqlCommand.Parameters.Add("command", DbType.String).Value = item.Command;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO CanNodeObjects (canNodeId, objectIndex, subIndex, value, length, command) VALUES (:canNodeId, :objectIndex, :subIndex, :value, :length, :command)";
                AddParameters(sqlCommand, (CanNodeObject)smartProduct);
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanNodeObject item = (CanNodeObject)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM CanNodeObjects WHERE canNodeId=:canNodeId AND objectIndex=:objectIndex AND subIndex=:subIndex";
                sqlCommand.Parameters.Add("canNodeId", DbType.Int32).Value = item.CanNodeId;
                sqlCommand.Parameters.Add("objectIndex", DbType.Int32).Value = item.ObjectIndex;
                sqlCommand.Parameters.Add("subIndex", DbType.Int32).Value = item.SubIndex;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
