/*
 * Maps rows of the ChangeLog table in a module's configuration database to ChangeLog objects and
 * writes them back. The constructor sets the table name and select text that the base SmartFactory
 * works with. NewSmartProduct builds one object per reader row. UpdateData, AddData and DeleteData
 * each open a command on the connection for DbId.CONFIG_MODULE and the product's ModuleNr. Rows
 * are identified by their version number, since no separate id column is used.
 */
using ObsaTra.Model.Data;
using System;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    public class ChangeLogFactory : SmartFactory
    {
        public ChangeLogFactory()
        {
            sqlTableName = "ChangeLog";
            sqlSelectText = "SELECT * FROM ChangeLog";
        }

        /// <summary>
        /// ModuleNr comes from the argument rather than from the row, so each record keeps the
        /// module it was read from, and later writes go back to that module's database.
        /// </summary>
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            ChangeLog changeLog = new ChangeLog
            {
                ModuleNr = moduleNr,
                Version = GetInt32FieldValue(sQLiteDataReader, "VERSION"),
                ScriptName = GetStringFieldValue(sQLiteDataReader, "SCRIPTNAME"),
                Applied = GetDateTimeFieldValue(sQLiteDataReader, "APPLIED"),
            };

            return changeLog;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int sqlResult = -1;

            ChangeLog p_this = (ChangeLog)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sqliteCommand, "ChangeLog");

                // The version that addresses the row comes from dbKey, not from p_this.Version, so
                // the caller names the stored row even if the object's Version has changed; only
                // the script name and applied time are written as values.
                sqlCommandGenerator.AddParameterInt32("version", dbKey.Key1.KeyInt32, true);
                sqlCommandGenerator.AddParameterString("scriptName", p_this.ScriptName);
                sqlCommandGenerator.AddParameterDateTime("applied", p_this.Applied);

                sqlResult = sqlCommandGenerator.GetUpdateCommand().ExecuteNonQuery();
            }

            return sqlResult;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int sqlResult = -1;

            ChangeLog p_this = (ChangeLog)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                // The object supplies its own version, so nothing is read back after the insert,
                // unlike factories whose tables assign an id.
                sqliteCommand.CommandText = "INSERT INTO ChangeLog (version, scriptName, applied) VALUES (:version, :scriptName, :applied)";

                sqliteCommand.Parameters.Add("version", DbType.Int32).Value = p_this.Version;
                sqliteCommand.Parameters.Add("scriptName", DbType.String).Value = p_this.ScriptName;
                sqliteCommand.Parameters.Add("applied", DbType.DateTime).Value = p_this.Applied;

                sqlResult = sqliteCommand.ExecuteNonQuery();
            }

            return sqlResult;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int sqlResult = -1;

            ChangeLog p_this = (ChangeLog)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                // Deletes by version alone, so every row with that version in this module's table
                // is removed; ExecuteNonQuery returns how many, and 0 if none matched.
                sqliteCommand.CommandText = "DELETE FROM ChangeLog WHERE version=:version";

                sqliteCommand.Parameters.Add("version", DbType.Int32).Value = p_this.Version;

                sqlResult = sqliteCommand.ExecuteNonQuery();
            }

            return sqlResult;
        }
    }
}
