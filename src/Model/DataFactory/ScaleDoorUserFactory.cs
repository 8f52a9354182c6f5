using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class ScaleDoorUserFactory : SmartFactory
    {
        public ScaleDoorUserFactory()
        {
            sqlTableName = "ScaleDoorUsers";
            sqlSelectText = "SELECT rowid, * FROM ScaleDoorUsers";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            ScaleDoorUser scaleDoorUser = new ScaleDoorUser(moduleNr);
            scaleDoorUser.RowID = GetInt32FieldValue(sQLiteDataReader, "ROWID");
            scaleDoorUser.SetScaleDoor(new ScaleDoor(moduleNr, GetInt32FieldValue(sQLiteDataReader, "SCALEDOORID")));
            scaleDoorUser.SetUser(new User(GetInt32FieldValue(sQLiteDataReader, "USERID")));
            return scaleDoorUser;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            ScaleDoorUser scaleDoorUser = (ScaleDoorUser)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, sqlTableName);
                sqlCmdGen.AddParameterInt32("rowid", dbKey.Key1.KeyInt32, true);
                sqlCmdGen.AddParameterInt32("scaleDoorId", DBUtilities.GetIntOrNullKey1(scaleDoorUser.ScaleDoor));
                sqlCmdGen.AddParameterInt32("userId", scaleDoorUser.User == null ? (int?)null : scaleDoorUser.User.Id);
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            ScaleDoorUser scaleDoorUser = (ScaleDoorUser)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "INSERT INTO ScaleDoorUsers (scaleDoorId, userId) VALUES (:scaleDoorId, :userId)";
                command.Parameters.Add("scaleDoorId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(scaleDoorUser.ScaleDoor);
                command.Parameters.Add("userId", DbType.Int32).Value = scaleDoorUser.User == null ? (int?)null : scaleDoorUser.User.Id;
                count = command.ExecuteNonQuery();
                if (count != -1)
                {
                    scaleDoorUser.RowID = (int)GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr).LastInsertRowId;
                }
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            ScaleDoorUser scaleDoorUser = (ScaleDoorUser)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "DELETE FROM ScaleDoorUsers WHERE rowid=:rowid";
                command.Parameters.Add("rowid", DbType.Int32).Value = scaleDoorUser.RowID;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
