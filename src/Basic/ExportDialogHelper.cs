/*
 * Runs exports through a SaveFileDialog. Each method shows the dialog, passes the chosen path to a
 * caller-supplied action or a writer only on OK, and reports the result. ExportPdfOnly prints and
 * then opens the PDF, showing any exception text in a message box. ExportMultiFormat runs a
 * bool-returning export and shows a done or failed message. ExportCsvOrXlsx routes its lines
 * through ExportMultiFormat into WriteCsvOrXlsx, which picks the writer from the file extension.
 * Cancelling any dialog writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObsaTra;
using ObsaTra.Model;

namespace ObsaTra.Basic
{
    internal static class ExportDialogHelper
    {
        /// <summary>
        /// Display text and pattern alternate. Because the dialog's default filter index is 1, the
        /// first entry (PDF here) is preselected.
        /// </summary>
        private const string FILTER_PDF_CSV_XLSX = "PDF|*.pdf|Textdatei|*.csv|Excel|*.xlsx";
        private const string FILTER_CSV_XLSX = "CSV|*.csv|Excel|*.xlsx";

        // -----------------------------------------------------------------------
        // Export exactly one possibility .. PDF only
        // -----------------------------------------------------------------------
        internal static void ExportPdfOnly(string suggestedFileName, Action<string> printAction, string initialDirectory = null)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "pdf|*.pdf";
                saveFileDialog.Title = Ausgabetexte.Save;
                saveFileDialog.FileName = suggestedFileName;
                if (initialDirectory != null) saveFileDialog.InitialDirectory = initialDirectory;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        printAction(saveFileDialog.FileName);
                        // The viewer opens only if printAction returns without throwing. An
                        // exception from either call is shown by its message and not rethrown.
                        Util.OpenPdfWithDefaultViewer(saveFileDialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        // -----------------------------------------------------------------
        // Export multiple formats: PDF, CSV or XLSX .. to be specified in SaveFileDialog
        // -----------------------------------------------------------------
        internal static void ExportMultiFormat(string suggestedFileName, Func<string, bool> exportAction, string filter = FILTER_PDF_CSV_XLSX, string initialDirectory = null)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = filter;
                saveFileDialog.Title = Ausgabetexte.Save;
                // A null or empty suggestion leaves the file name box empty. ExportCsvOrXlsx
                // relies on this by passing null.
                if (!string.IsNullOrEmpty(suggestedFileName))
                {
                    saveFileDialog.FileName = suggestedFileName;
                }
                if (initialDirectory != null) saveFileDialog.InitialDirectory = initialDirectory;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The action's result chooses the message. Replace puts the chosen path in
                    // place of every "{0}" in the text.
                    var resulgt = exportAction(saveFileDialog.FileName);
                    if (resulgt)
                    {
                        MessageBox.Show(Ausgabetexte.ExportDone.Replace("{0}", saveFileDialog.FileName), Ausgabetexte.Export, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(Ausgabetexte.ExportFailed.Replace("{0}", saveFileDialog.FileName), Ausgabetexte.Export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }


        internal static void ExportCsvOrXlsx(List<String> lines, string initialDirectory = null)
        {
            // No name is suggested, and the filter offers only CSV and Excel.
            ExportMultiFormat(null
                , fileName => WriteCsvOrXlsx(lines, fileName)
                , ExportDialogHelper.FILTER_CSV_XLSX
                , initialDirectory
             );
            
        }

        private static bool WriteCsvOrXlsx(List<String> lines, string fileName)
        {
            Cursor.Current = Cursors.WaitCursor;
            bool done;
            // Only a name that ends with exactly ".xlsx" in lower case goes to the Excel writer.
            // Any other name, such as report.csv or report.XLSX, is written as CSV.
            if (fileName.EndsWith(".xlsx"))
            {
                done = ImportExport.ExportXlsx(lines, fileName);
            }
            else
            {
                done = ImportExport.ExportCsv(lines, fileName);
            }
            Cursor.Current = Cursors.Default;
            return done;
        }


        /// <summary>
        /// Opens SaveFileDialog. To be used when it is known what the specifed file type shoud be.
        /// </summary>
        /// <param name="filter"> must describe all necessary extensions. Example: "CSV|*.csv"</param>
        /// <returns></returns>
        internal static bool ExportTextFile(string filter, List<string> lines)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = filter;
                saveFileDialog.Title = Ausgabetexte.Save;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The result is whatever SaveTextFile reports. Cancel returns false without
                    // writing anything.
                    return FileUtilities.SaveTextFile(saveFileDialog.FileName, lines);
                }
                return false;
            }
        }
       
    }
}
