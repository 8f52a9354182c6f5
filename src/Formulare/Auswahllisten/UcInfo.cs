/*
 * Shows the program name, program version, database version and a scrollable multi-line info text,
 * and lets the user save that text to a .txt file. The constructor fills the labels before wiring
 * the form connector, and callers then push the text in through SetInfoText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;

namespace ObsaTra.Formulare.Auswahllisten
{
    public partial class UcInfo : SmartUserControl
    {
        public UcInfo(FormConnector formConnector)
        {
            InitializeComponent();

            LblPgmVersion.Text = Ausgabetexte.Version;
            LblPgmVersionData.Text = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
            LblDBVersion.Text = Ausgabetexte.Database;
            LblDBVersionData.Text = DataLoaderFactory.Instance.GetVersion(false);
            LblPgmName.Text = Ausgabetexte.ProgramName;

            SetFormConnector(formConnector);
        }

        #region infotext

        internal void SetInfoText(List<string> infoText)
        {
            SetInfoText(infoText.ToArray());
        }

        internal void SetInfoText(string[] infoText)
        {
            tbInfoText.Lines = infoText;
            // Sets an empty selection at position 0, so the box opens at the top.
            tbInfoText.Select(0, 0);
        }

        #endregion

        /// <summary>
        /// Always reports no pending changes, so edits typed into the box are never flagged as
        /// unsaved.
        /// </summary>
        internal override bool DataChanged()
        {
            return false;
        }

        protected override void UpdateData()
        {
        }

        public override bool SaveData()
        {
            var dlg = new SaveFileDialog
                          {Filter = "Textfile|*.txt", Title = Ausgabetexte.Save};
            // The && short-circuits, so cancelling the dialog returns false without writing
            // anything.
            return (dlg.ShowDialog() == DialogResult.OK && FileUtilities.SaveTextFile(dlg.FileName, tbInfoText.Lines.ToList()));
        }
    }
}
