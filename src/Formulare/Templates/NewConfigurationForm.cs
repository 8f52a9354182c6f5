/*
 * Builds a new configuration archive from the user's choices of folder, file name, module number
 * and hardware platform. The constructor fills and translates the controls. BtnCreateConfig_Click
 * validates the input through DataValid and copies the empty-database template for newVersion into
 * a timestamped temp folder. It renames the module database to the chosen module number and packs
 * the folder into the target file. A caller should read FileName only after the dialog returns
 * DialogResult.OK, because it is set only on that path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.My.Resources;

namespace ObsaTra.Formulare.Templates
{
    public partial class NewConfigurationForm : Form
    {
        /// <summary>
        /// Version the configuration is created for; it picks the template folder, the file
        /// extension and which platforms are offered.
        /// </summary>
        private readonly string newVersion;

        /// <summary>
        /// Full path of the created archive, assigned just before the dialog closes with OK.
        /// </summary>
        public string FileName { get; set; }

        public NewConfigurationForm(string newVersion)
        {
            // Must run first, because every following line works on the designer-created controls.
            InitializeComponent();
            this.newVersion = newVersion;
            FormUtils.SetMainFrameMidScheme(this);
            FormUtils.SetMainFrameFooterScheme(pnlFooter);
            nmModulNr.Minimum = 1;
            // Upper bound comes from the basic settings, so the module number cannot exceed the
            // configured module count.
            nmModulNr.Maximum = DataLoaderFactory.Instance.SscBasicSettings.MaxModuleCount;
            FormUtils.SetNmValue(nmModulNr, 1);
            FillDrpHwPlattform();
            TranslateComponent();
            lblFilePathValue.Text = ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.DEFAULT_DATABASE_DIRECTORY);
        }

        private void TranslateComponent()
        {
            Text = Ausgabetexte.CreateNewConfiguration + " " + newVersion;
            lblFilePath.Text = Ausgabetexte.FilePath;
            lblFileName.Text = Ausgabetexte.FileName;
            lblModulNr.Text = Ausgabetexte.ModulNr;
            lblHwPlattform.Text = Ausgabetexte.HwPlattform;
            BtnCreateConfig.Text = Ausgabetexte.Save;
            BtnCancel.Text = Ausgabetexte.Cancel;
        }

        /// <summary>
        /// SSA16 is always offered; SSA21 is added and preselected only when the major version is
        /// 52 or higher, so a version with major 51 shows SSA16 alone at index 0.
        /// </summary>
        private void FillDrpHwPlattform()
        {
            drpHwPlattform.Items.Clear();
            drpHwPlattform.Items.Add("SSA16");
            if (DBUtilities.GetMajorVersion(newVersion) >= 52)
            {
                drpHwPlattform.Items.Add("SSA21");
                drpHwPlattform.SelectedIndex = 1;
            }
            else
            {
                drpHwPlattform.SelectedIndex = 0;
            }
        }

        private string GetFileName()
        {
            // The name may still lack an extension; callers pass the result through
            // SetSscExtension.
            return lblFilePathValue.Text + "\\" + edtSscFileName.Text;
        }

        private int GetHwPlattform()
        {
            // Index 0 maps to 16 and every other index to 21.
            if (drpHwPlattform.SelectedIndex == 0)
            {
                return 16;
            }
            else
            {
                return 21;
            }
        }

        private bool DataValid()
        {
            // Only an empty name is rejected here; a name of spaces passes on.
            if (string.IsNullOrEmpty(edtSscFileName.Text))
            {
                MessageBox.Show(Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.FileName), Ausgabetexte.ErrorInput, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string strDBModuleFileName = FileUtilities.SetSscExtension(GetFileName(), newVersion);

            // Answering No to the overwrite question returns false, which leaves the dialog open
            // with its inputs intact.
            if (File.Exists(strDBModuleFileName) && MessageBox.Show(Ausgabetexte.AskFileReplace.Replace("{0}", Path.GetFileName(strDBModuleFileName)), Ausgabetexte.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return false;
            }

            return true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1) FormUtils.CalInfoPage(WikiPage);
            if (keyData == Keys.Escape) BtnCancel_Click(null, null);
            // F1 and Escape are handled here and then still passed to the base handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private readonly string WikiPage = "Neue Konfiguration";

        private void BtnCreateConfig_Click(object sender, EventArgs e)
        {
            if (DataValid())
            {
                string folderPath = ObsaTraConfig.Instance.GetEmptyDBFilePath(newVersion);
                string finPath = FileUtilities.SetSscExtension(GetFileName(), newVersion);

                DateTime dt = DateTime.Now;

                // Year, month, day, hour, minute and second are joined with no separators or
                // padding to name a fresh temp subfolder.
                string str = dt.Year.ToString() + dt.Month + dt.Day + dt.Hour + dt.Minute + dt.Second;

                // Lower-cased name with any remaining ".ssc" removed, used as the inner folder
                // name.
                string file = Path.GetFileNameWithoutExtension(finPath.ToLower()).Replace(".ssc", "");

                string strDir = ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.TEMP_DIRECTORY) + "\\" + str + "\\" + file;

                try
                {
                    Directory.CreateDirectory(strDir);
                }
                catch (Exception ex)
                {
                    // On failure the error is only logged, and the dialog stays open without
                    // showing a message.
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Fehler bei Verzeichnis erstellen " + strDir + " --> " + ex.ToString());
                    return;
                }

                string[] files = Directory.GetFiles(folderPath);

                bool isModule = false;

                foreach (string source in files)
                {
                    string strSavePath = strDir + "\\" + Path.GetFileName(source);

                    // A file whose path contains "1.sqlite" counts as the module database and
                    // takes the chosen number, so module 3 yields "3.sqlite"; isModule is reset
                    // for every other file.
                    if (strSavePath.Contains("1.sqlite"))
                    {
                        strSavePath = strSavePath.Replace("1.sqlite", nmModulNr.Value + ".sqlite");
                        isModule = true;
                    } else
                    {
                        isModule = false;
                    }
                    // Copies without overwrite.
                    File.Copy(source, strSavePath);

                    // Set SSA16 / SSA21
                    if (isModule && DBUtilities.GetMajorVersion(newVersion) >= 52)
                    {
                        // Writes the selected platform into the copied module database, only for
                        // major version 52 or higher.
                        DataLoaderFactory.Instance.InitModuleHwPlattform(strDir, Path.GetFileName(strSavePath), GetHwPlattform());
                    }
                }

                // The whole temp folder is packed into the final .ssc path.
                FileUtilities.CreateTarBZip2(strDir, finPath, new List<string>());

                FileName = finPath;

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void BtnSelectFilePath_Click(object sender, EventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                // Opens at the current folder; a cancelled or blank selection keeps the old value.
                folderBrowserDialog.SelectedPath = lblFilePathValue.Text;

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
                {
                    lblFilePathValue.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        private void BtnSelectFilePathAndName_Click(object sender, EventArgs e)
        {
            // Proposes Test.ssc inside the current folder; on OK the chosen path is split into the
            // folder label and the name box.
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                Filter = "obsatra|*.ssc",
                Title = Ausgabetexte.Save,
                FileName = lblFilePathValue.Text + "\\Test.ssc"
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                lblFilePathValue.Text = Path.GetDirectoryName(saveFileDialog.FileName);
                edtSscFileName.Text = Path.GetFileName(saveFileDialog.FileName);
            }
        }
    }
}
