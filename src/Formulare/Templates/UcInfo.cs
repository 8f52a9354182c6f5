/*
 * Shows the program name, the entry assembly's version and the database version, and below them a
 * read-only-style text area whose lines the caller supplies through SetInfoText. The control never
 * reports changes, and SaveData writes the shown lines to a text file the user picks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ObsaTra.DataManager;
using ObsaTra.Model;

namespace ObsaTra.Formulare.Templates {
    public partial class UcInfo : SmartUserControl {
        public UcInfo (FormConnector formConnector) {
            this.InitializeComponent();

            this.lblPgmVersion.Text = Ausgabetexte.Version;
            // GetEntryAssembly gives the started executable, so the shown version is that of the
            // program that started this control, not of the assembly it is defined in.
            this.lblPgmVersionData.Text = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();

            this.lblDBVersion.Text = Ausgabetexte.Database;
            this.lblDBVersionData.Text = DataLoaderFactory.Instance.GetVersion(false);

            this.lblPgmName.Text = Ausgabetexte.ProgramName;

            this.SetFormConnector(formConnector);
        }


        internal void SetInfoText (List<string> infoText) {
            this.SetInfoText(infoText.ToArray());
        }

        internal void SetInfoText (string[] infoText) {
            this.tbInfoText.Lines = infoText;
            // Selecting zero characters at position 0 puts the caret at the start, so the box
            // opens scrolled to the top with nothing highlighted.
            this.tbInfoText.Select(0, 0);
        }

        /// <summary>
        /// Always false, so the host never sees unsaved changes here.
        /// </summary>
        internal override bool DataChanged () {
            return false;
        }

        protected override void UpdateData () {
        }

        /// <summary>
        /// Returns true only when the user confirms the dialog and FileUtilities.SaveTextFile
        /// reports success; cancelling and a failed write both return false.
        /// </summary>
        public override bool SaveData () {
            SaveFileDialog sfxl = new SaveFileDialog {
                Filter = "Textfile|*.txt",
                Title = "&"+Ausgabetexte.Save
            };
            if (sfxl.ShowDialog() == DialogResult.OK) {
                if (FileUtilities.SaveTextFile(sfxl.FileName, this.tbInfoText.Lines.ToList<string>())) {
                    return true;
                } else {
                    return false;
                }
            } else {
                return false;
            }
        }
    }
}
