using System;
using System.Data;
using System.IO;
using ExcelDataReader;

namespace ObsaTra
{
    /// <summary>
    /// Import und Export von Tabellen (CSV, XLS, XLSX).
    /// </summary>
    internal static partial class ImportExport
    {
        /// <summary>
        /// Liest eine CSV- oder Excel-Datei (xls, xlsx; erstes Tabellenblatt) in eine Tabelle. Die erste Zeile
        /// liefert die Spaltenüberschriften, alle Werte werden als Text übernommen. Ohne separator wird das
        /// Trennzeichen einer CSV-Datei erkannt. Gibt bei einem Fehler null zurück.
        /// </summary>
        internal static DataTable ReadCsvXls(string fileName, char? separator = null)
        {
            try
            {
                using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader reader = CreateReader(fileName, stream, separator))
                {
                    DataTable dataTable = new DataTable(Path.GetFileNameWithoutExtension(fileName));
                    bool header = true;
                    while (reader.Read())
                    {
                        if (header)
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                string name = Convert.ToString(reader.GetValue(i))?.Trim();
                                if (string.IsNullOrEmpty(name))
                                {
                                    name = "Column" + (i + 1);
                                }
                                string uniqueName = name;
                                for (int n = 2; dataTable.Columns.Contains(uniqueName); n++)
                                {
                                    uniqueName = name + n;
                                }
                                dataTable.Columns.Add(uniqueName, typeof(string));
                            }
                            header = false;
                            continue;
                        }

                        DataRow row = dataTable.NewRow();
                        bool empty = true;
                        for (int i = 0; i < reader.FieldCount && i < dataTable.Columns.Count; i++)
                        {
                            object value = reader.GetValue(i);
                            if (value != null && value != DBNull.Value)
                            {
                                row[i] = Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
                                empty = false;
                            }
                        }
                        if (!empty)
                        {
                            dataTable.Rows.Add(row);
                        }
                    }
                    return dataTable;
                }
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Datei " + fileName + " konnte nicht gelesen werden: " + ex.Message);
                return null;
            }
        }

        private static IExcelDataReader CreateReader(string fileName, Stream stream, char? separator)
        {
            string extension = Path.GetExtension(fileName).ToLower();
            if (extension == ".xls" || extension == ".xlsx")
            {
                return ExcelReaderFactory.CreateReader(stream);
            }
            ExcelReaderConfiguration configuration = new ExcelReaderConfiguration();
            if (separator.HasValue)
            {
                configuration.AutodetectSeparators = new char[] { separator.Value };
            }
            return ExcelReaderFactory.CreateCsvReader(stream, configuration);
        }
    }
}
