/*
 * Holds SQLite connections paired with module ids, and opens or closes all of them in the order
 * they were added. Each connection's string is written to the info log as it is handled. Open and
 * Close both walk a fresh copy of the connections built by GetConnections.
 */
using ObsaTra.DataManager;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using ObsaTra.DataManager;
using ObsaTra;

namespace ObsaTra.DataManager
{
    public class DomainAdditionalModuleConnections
    {
        /// <summary>
        /// A list rather than a dictionary, so the same module id may appear more than once.
        /// </summary>
        public List<KeyValuePair<int, SQLiteConnection>> ModuleConnections { get; }

        public DomainAdditionalModuleConnections()
        {
            ModuleConnections = new List<KeyValuePair<int, SQLiteConnection>>();
        }
        public void Add(SQLiteConnection sQLiteConnection, int ModuleId)
        {
            ModuleConnections.Add(new KeyValuePair<int, SQLiteConnection>(ModuleId, sQLiteConnection));
        }
        public List<SQLiteConnection> GetConnections() 
        {
            List <SQLiteConnection> list = new List<SQLiteConnection>();
            foreach (KeyValuePair<int, SQLiteConnection> Module in ModuleConnections)
            {
                list.Add(Module.Value);
            }
            return list;
        }
        public void Open() 
        {
            foreach (SQLiteConnection con in GetConnections())
            {
                // Repeats until the state reads Open and logs on each pass; an exception from Open
                // ends the whole method, so later connections stay unopened.
                do
                {
                    LogWriter.Instance.Log(MessageType.INFO, " Öffne Datenbanken DomainModule... " + con.ConnectionString);
                    if (con.State != ConnectionState.Open)
                    {
                        con.Open();
                    }
                } while (con.State != ConnectionState.Open);
            }
        }
        public void Close()
        {
            foreach ( SQLiteConnection con in GetConnections())
            {
                LogWriter.Instance.Log(MessageType.INFO, " Schließen Datenbanken DomainModule... " + con.ConnectionString);
                // Called for every connection, whatever its current state.
                con.Close();
            }
        }
    }
}
