/*
 * Lets the user build a configuration file name from date, description, short code and running
 * number, plus a target folder, and shows the resulting path live. The constructor fills the
 * fields with defaults or by splitting an existing name. GetFullPath joins them back in the same
 * order. The save button checks the inputs and then closes with DialogResult.OK; the dialog writes
 * no file itself.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using System;
using System.IO;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    public partial class SaveConfigDialog : Form
    {
        public string Filter { get; set; }

        public SaveConfigDialog(string fullPath, bool sqlFile)
        {
            InitializeComponent();
            TranslateComponent();
            // For an SQL source the given path is ignored and the fields get defaults.
            if (sqlFile) { SetFullPath(null); } else { SetFullPath(fullPath); }
        }

        private void SetFullPath(string fullPath)
        {
            InitializeFields(fullPath);
        }

        public string GetFullPath()
        {
            // Fields are joined in the order date, description, short code, number. For example,
            // "D", "Desc", "", "" gives "D_Desc__", then "D_Desc_" after the next line, then
            // "D_Desc".
            string filenName = txtDate.Text + "_" + txtDescription.Text + "_" + txtShortCode.Text + "_" + txtNumber.Text;
            // Replacement is non-overlapping, so three underscores from two adjacent empty fields
            // still leave two. A leading underscore from an empty date also stays.
            filenName = filenName.Replace("__", "_");
            filenName = filenName.TrimEnd('_');
            return Path.Combine(txtFilePath.Text, filenName);
        }

        private void TranslateComponent()
        {
            this.Text = Ausgabetexte.Save;
            btnCancel.Text = Ausgabetexte.Cancel;
            btnSave.Text = Ausgabetexte.Save;
            lblDate.Text = Ausgabetexte.Date;
            lblDescription.Text = Ausgabetexte.Description;
            lblFilePath.Text = Ausgabetexte.FilePath;
            lblFullPath.Text = Ausgabetexte.FileName;
            lblShortCode.Text = Ausgabetexte.User;
            lblNumber.Text = Ausgabetexte.Number;
            btnSelectFolder.Text = Ausgabetexte.FilePath;
        }
        
        private void BtnSelectFolder_Click(object sender, EventArgs e)
        {
            string? fold = ObsaTra.Basic.DialogHelper.PickFolder(txtFilePath.Text, "Wählen Sie ein Verzeichnis zum Speichern der Konfiguration:");
            if (fold != null)
            {
                txtFilePath.Text = fold;
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDescription.Text) || string.IsNullOrEmpty(txtFilePath.Text))
            {
                MessageBox.Show("Bitte Beschreibung ausfüllen und ein Verzeichnis auswählen.");
                return;
            }

            int version = DataLoaderFactory.Instance.GetMajorVersion();
            // int.MinValue means no major version is known, so it is taken from the version read
            // for the current data path.
            if (version == int.MinValue)
            {
                version = DBUtilities.GetSystemVersion(DataLoaderFactory.Instance.ReadObsaTraVersion(DataLoaderFactory.Instance.FullPath));
            }

            string fileName = FileUtilities.SetSscExtension(GetFullPath(), version.ToString());
            // Only an explicit Yes overwrites. No, Cancel or closing the box keeps the dialog
            // open, and No is the default button.
            if (File.Exists(fileName) && MessageBox.Show(Ausgabetexte.AskFileReplace.Replace("0", fileName), Ausgabetexte.Save, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            string folder = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(folder))
            {
                MessageBox.Show(Ausgabetexte.InvalidThing.Replace("0", folder), Ausgabetexte.Save, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeFields(string? fullPath)
        {
            // Defaults are today's date, number 1, a placeholder description and the configured
            // default database folder. The short code keeps its current text.
            if (string.IsNullOrEmpty(fullPath))
            {
                txtDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
                txtNumber.Text = "1";
                txtDescription.Text = "FileName";
                txtFilePath.Text = ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.DEFAULT_DATABASE_DIRECTORY, null, true);
                return;
            }

            txtFilePath.Text = Path.GetDirectoryName(fullPath);
            string fileName = Path.GetFileNameWithoutExtension(FileUtilities.RemoveVersion(fullPath, DataLoaderFactory.Instance.GetMajorVersion().ToString()));
            // The split mirrors the join order in GetFullPath. A description containing '_' shifts
            // the later fields, and parts after the fourth are ignored.
            string[] fields = fileName.Split('_');
            if (fields.Length >= 4)
            {
                txtDate.Text = fields[0];
                txtDescription.Text = fields[1];
                txtShortCode.Text = fields[2];
                // The number is incremented so saving again suggests the next file: "..._7" loads
                // as 8. A non-numeric part restarts at 1.
                if (int.TryParse(fields[3], out int nr)) { txtNumber.Text = (++nr).ToString();}
                else { txtNumber.Text = "1"; }
            }
            else
            {
                txtNumber.Text = "1";
                txtDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
                txtShortCode.Text = "";
                // With fewer than four parts, the whole name minus today's date string and all
                // underscores becomes the description, so "Plant_A" gives "PlantA".
                txtDescription.Text = fileName.Replace(txtDate.Text, "").Replace("_", "");
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FileFullPatchChanged(object sender, EventArgs e)
        {
            // Wired to the TextChanged event of all five text boxes, so every edit refreshes the
            // preview, including the assignments made in InitializeFields.
            lblFullPathInfo.Text = GetFullPath();
        }
    }
}
