using System;
using System.Collections.Generic;
using System.Data.SQLite;
using ObsaTra.DataManager;

namespace ObsaTra.Model
{
    /// <summary>
    /// Prüft die geöffnete Konfiguration: die SQLite-Dateien (integrity_check) und jeden Datensatz
    /// über das Validate seines Ctl. Je Datenbank bzw. Datensatztyp entsteht ein SscMessageContainer.
    /// </summary>
    internal class DBCheck
    {
        private readonly DataLoader dataLoader;

        internal DBCheck(DataLoader dataLoader)
        {
            this.dataLoader = dataLoader;
        }

        /// <summary>
        /// Hängt die Ergebnisse an; mit withEmpty auch die Container ohne Meldung.
        /// </summary>
        internal void DoCheck(DBCheckMessageContainer dBCheckMessageContainer, bool withEmpty)
        {
            List<KeyValuePair<short, SQLiteSscConnection>> connections = new List<KeyValuePair<short, SQLiteSscConnection>>();
            connections.Add(new KeyValuePair<short, SQLiteSscConnection>(0, DataLoaderFactory.Instance.GetConnection(DbId.CONFIG_GLOBAL)));
            connections.AddRange(DataLoaderFactory.Instance.GetModuleConnections());
            foreach (KeyValuePair<short, SQLiteSscConnection> connection in connections)
            {
                if (connection.Value == null) continue;
                SscMessageContainer sscMessageContainer = new SscMessageContainer(connection.Key == 0 ? DbId.CONFIG_GLOBAL.ToString() : DbId.CONFIG_MODULE.ToString() + " " + connection.Key);
                CheckIntegrity(connection.Value, sscMessageContainer);
                Add(dBCheckMessageContainer, sscMessageContainer, withEmpty);
            }

            if (dataLoader == null) return;
            foreach (SmartProductCtl smartProductCtl in dataLoader.GetAllCtl())
            {
                if (smartProductCtl == null || smartProductCtl.GetSmartReservoir() == null) continue;
                SscMessageContainer sscMessageContainer = new SscMessageContainer(smartProductCtl.GetType().Name);
                foreach (SmartProduct smartProduct in smartProductCtl.GetSmartReservoir().GetSmartProducts<SmartProduct>(true))
                {
                    SscMessage sscMessage = new SscMessage();
                    try
                    {
                        smartProductCtl.Validate(smartProduct, ref sscMessage, true);
                    }
                    catch (Exception ex)
                    {
                        sscMessage.Add(MessageType.ERROR, smartProduct.GetTechnicalDescription() + " " + ex.Message);
                    }
                    if (sscMessage.MessageType >= MessageType.WARNING)
                    {
                        sscMessage.MessageLocation = "Module " + smartProduct.ModuleNr;
                        sscMessageContainer.Add(sscMessage);
                    }
                }
                Add(dBCheckMessageContainer, sscMessageContainer, withEmpty);
            }
        }

        private static void Add(DBCheckMessageContainer dBCheckMessageContainer, SscMessageContainer sscMessageContainer, bool withEmpty)
        {
            if (withEmpty || sscMessageContainer.Messages.Count > 0)
            {
                dBCheckMessageContainer.AddMessage(sscMessageContainer);
            }
        }

        private static void CheckIntegrity(SQLiteSscConnection connection, SscMessageContainer sscMessageContainer)
        {
            try
            {
                using (SQLiteCommand sQLiteCommand = new SQLiteCommand("PRAGMA integrity_check", connection.SQLiteConnection))
                using (SQLiteDataReader reader = sQLiteCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string result = Convert.ToString(reader.GetValue(0));
                        if (!string.Equals(result, "ok", StringComparison.OrdinalIgnoreCase))
                        {
                            sscMessageContainer.Add(MessageType.ERROR_SERIOUS, result);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                sscMessageContainer.Add(MessageType.ERROR_SERIOUS, ex.Message);
            }
        }
    }
}
