using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ObsaTra.Model;

namespace ObsaTra
{
    /// <summary>
    /// Programm-Log: schreibt jede Meldung als Zeile "type|time|text" (SscError.CreateLogString) in die
    /// Logdatei, sammelt Warnungen und Fehler für den gerade geladenen Datensatz (MessageCollector) und
    /// merkt sich Fehler mit Reparatur-SQL (GetMessageSnap).
    /// </summary>
    public class LogWriter
    {
        private const string LOG_FILE_NAME = "ObsaTra.log";

        private static readonly LogWriter instance = new LogWriter();
        public static LogWriter Instance
        {
            get { return instance; }
        }

        private readonly object lockObject = new object();
        private readonly List<SscErrorAndSolution> sscErrorAndSolutions = new List<SscErrorAndSolution>();
        private string logFolder;

        /// <summary>
        /// Meldungen (Warnungen und Fehler) seit dem letzten Clear; SmartFactory hängt sie an den gerade
        /// gelesenen Datensatz.
        /// </summary>
        public List<SscMessage> MessageCollector { get; private set; }

        private LogWriter()
        {
            MessageCollector = new List<SscMessage>();
            logFolder = Path.Combine(Path.GetTempPath(), "obsatra");
        }

        /// <summary>
        /// Legt die Logdatei im angegebenen Ordner neu an.
        /// </summary>
        public void Start(string folder)
        {
            lock (lockObject)
            {
                if (!string.IsNullOrEmpty(folder))
                {
                    logFolder = folder;
                }
                try
                {
                    Directory.CreateDirectory(logFolder);
                    File.WriteAllText(GetLogFilePathAndName(), "");
                }
                catch (Exception)
                {
                }
            }
            Log(MessageType.INFO, "LogWriter gestartet: " + GetLogFilePathAndName());
        }

        public string GetLogFileName()
        {
            return LOG_FILE_NAME;
        }

        public string GetLogFilePathAndName()
        {
            return Path.Combine(logFolder, LOG_FILE_NAME);
        }

        public void Log(MessageType messageType, string text)
        {
            string line = SscError.CreateLogString(messageType, DateTime.Now, text);
            lock (lockObject)
            {
                if (messageType >= MessageType.WARNING)
                {
                    MessageCollector.Add(new SscMessage(messageType, text));
                }
                try
                {
                    if (!Directory.Exists(logFolder))
                    {
                        Directory.CreateDirectory(logFolder);
                    }
                    File.AppendAllText(GetLogFilePathAndName(), line.Replace("\r", " ").Replace("\n", " ") + Environment.NewLine);
                }
                catch (Exception)
                {
                }
            }
        }

        public void Log(MessageType messageType, string text, SmartProduct smartProduct)
        {
            Log(messageType, text + " " + (smartProduct == null ? "NULL" : smartProduct.GetTechnicalDescription()));
        }

        /// <summary>
        /// Protokolliert einen Fehler und merkt ihn mit dem SQL zu seiner Behebung für den
        /// Fehler-Dialog vor.
        /// </summary>
        public void LogErrorAndSolution(MessageType messageType, string text, string sqlString, string sqlConnection)
        {
            Log(messageType, text);
            lock (lockObject)
            {
                sscErrorAndSolutions.Add(new SscErrorAndSolution(messageType, text, sqlString, sqlConnection));
            }
        }

        public List<SscErrorAndSolution> GetMessageSnap()
        {
            lock (lockObject)
            {
                return new List<SscErrorAndSolution>(sscErrorAndSolutions);
            }
        }

        /// <summary>
        /// Vergisst die gemerkten Fehler, bevor die Datensätze neu gelesen werden.
        /// </summary>
        public void ClearMessageSnap()
        {
            lock (lockObject)
            {
                sscErrorAndSolutions.Clear();
            }
        }

        /// <summary>
        /// Protokolliert die Meldung und zeigt sie dem Benutzer an.
        /// </summary>
        public void LogUserNotification(MessageType messageType, string text)
        {
            Log(messageType, text);
            MessageBoxIcon icon = messageType >= MessageType.ERROR ? MessageBoxIcon.Error
                : messageType == MessageType.WARNING ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
            MessageBox.Show(text, messageType.ToString(), MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Zeigt die Logdatei in der Tabelle an (Spalten Line, TypeId, Type, Time, Text).
        /// </summary>
        public void SendToDataGridView(DataGridView dataGridView)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Line", typeof(int));
            dataTable.Columns.Add("TypeId", typeof(int));
            dataTable.Columns.Add("Type");
            dataTable.Columns.Add("Time");
            dataTable.Columns.Add("Text");

            string[] lines;
            lock (lockObject)
            {
                lines = File.Exists(GetLogFilePathAndName()) ? File.ReadAllLines(GetLogFilePathAndName(), Encoding.UTF8) : new string[0];
            }

            SscMessage sscMessage = new SscMessage();
            int lineNr = 0;
            foreach (string line in lines)
            {
                SscMessage sscMessageNew = new SscMessage(sscMessage);
                sscMessageNew.CreateFromLogString(line);
                lineNr++;
                dataTable.Rows.Add(lineNr, (int)sscMessageNew.MessageType, sscMessageNew.MessageType.ToString(), sscMessageNew.MessageTime, sscMessageNew.MessageText);
                sscMessage = sscMessageNew;
            }

            dataGridView.DataSource = dataTable;
        }
    }
}
