using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace ObsaTra.Model
{
    /// <summary>
    /// Baut das parametrisierte UPDATE einer Factory: Parameter mit updateOrWhereCondition == true
    /// bilden die WHERE-Bedingung, alle anderen die SET-Liste.
    /// </summary>
    public class SqlCommandGenerator
    {
        private readonly SQLiteCommand sqliteCommand;
        private readonly string tableName;
        private readonly bool logCommand;
        private readonly List<string> setColumns = new List<string>();
        private readonly List<string> whereColumns = new List<string>();

        public SqlCommandGenerator(SQLiteCommand sqliteCommand, string tableName) : this(sqliteCommand, tableName, false)
        {
        }

        public SqlCommandGenerator(SQLiteCommand sqliteCommand, string tableName, bool logCommand)
        {
            this.sqliteCommand = sqliteCommand;
            this.tableName = tableName;
            this.logCommand = logCommand;
        }

        private void AddParameter(string column, string parameterName, DbType dbType, object value, bool updateOrWhereCondition)
        {
            string assignment = column + "=:" + parameterName;
            if (updateOrWhereCondition)
            {
                if (!whereColumns.Contains(assignment)) whereColumns.Add(assignment);
            }
            else
            {
                if (!setColumns.Contains(assignment)) setColumns.Add(assignment);
            }
            if (sqliteCommand.Parameters.Contains(parameterName))
            {
                sqliteCommand.Parameters[parameterName].Value = value ?? DBNull.Value;
            }
            else
            {
                sqliteCommand.Parameters.Add(parameterName, dbType).Value = value ?? DBNull.Value;
            }
        }

        public void AddParameterInt32(string column, int? value = null, bool updateOrWhereCondition = false)
        {
            AddParameter(column, column, DbType.Int32, value, updateOrWhereCondition);
        }

        public void AddParameterString(string column, string value, bool updateOrWhereCondition = false)
        {
            AddParameter(column, column, DbType.String, value, updateOrWhereCondition);
        }

        public void AddParameterString(string column, string parameterName, string value)
        {
            AddParameter(column, parameterName, DbType.String, value, false);
        }

        public void AddParameterBoolean(string column, bool value, bool updateOrWhereCondition = false)
        {
            AddParameter(column, column, DbType.Boolean, value, updateOrWhereCondition);
        }

        public void AddParameterDouble(string column, double value, bool updateOrWhereCondition = false)
        {
            AddParameter(column, column, DbType.Double, value, updateOrWhereCondition);
        }

        public void AddParameterDateTime(string column, DateTime value, bool updateOrWhereCondition = false)
        {
            AddParameter(column, column, DbType.DateTime, value, updateOrWhereCondition);
        }

        /// <summary>
        /// Setzt den UPDATE-Text in das Command und gibt es zurück; ohne Schlüsselparameter gilt das
        /// UPDATE für alle Zeilen der Tabelle.
        /// </summary>
        public SQLiteCommand GetUpdateCommand()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("UPDATE ").Append(tableName).Append(" SET ").Append(string.Join(", ", setColumns));
            if (whereColumns.Count > 0)
            {
                stringBuilder.Append(" WHERE ").Append(string.Join(" AND ", whereColumns));
            }
            sqliteCommand.CommandText = stringBuilder.ToString();
            if (logCommand)
            {
                LogWriter.Instance.Log(MessageType.DBLOG, sqliteCommand.CommandText);
            }
            return sqliteCommand;
        }
    }
}
