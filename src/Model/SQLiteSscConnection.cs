using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model
{
    /// <summary>
    /// SQLite-Verbindung zu einer Datenbankdatei der Konfiguration, die sich ihr Modul merkt.
    /// </summary>
    public class SQLiteSscConnection
    {
        public SQLiteConnection SQLiteConnection { get; private set; }

        public short ModuleId { get; private set; }

        public string ConnectionString
        {
            get { return SQLiteConnection.ConnectionString; }
        }

        public SQLiteSscConnection(string connectionString, short moduleId)
        {
            SQLiteConnection = new SQLiteConnection(connectionString);
            ModuleId = moduleId;
        }

        public SQLiteSscConnection(SQLiteConnection sQLiteConnection, short moduleId)
        {
            SQLiteConnection = sQLiteConnection;
            ModuleId = moduleId;
        }

        public void Open()
        {
            if (SQLiteConnection.State != ConnectionState.Open)
            {
                SQLiteConnection.Open();
            }
        }

        public void Close()
        {
            if (SQLiteConnection.State != ConnectionState.Closed)
            {
                SQLiteConnection.Close();
            }
        }
    }
}
