/*
 * Lets the user pick a saved configuration from the folder returned by Util.GetSscTmpFolder and
 * hands the chosen path back through public properties. The constructor scans two levels deep:
 * version directories, then configuration directories inside each. It fills the combo box with
 * distinct configuration names and the configs list with every version/configuration pair.
 * Choosing a name lists the matching pairs by their last write time, and the load button copies
 * the selected pair into ReturnPath and ReturnTime, then closes with OK. The window position is
 * restored on load and saved on closing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using ObsaTra.Model;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare
{
    public partial class RestartForm : Form
    {
        public string ReturnPath { get; set; }
        public string ReturnTime { get; set; }
        public string ReturnVersion { get; set; }
        /// <summary>
        /// Holds one entry per configuration directory found across all version directories; the
        /// combo box shows each name once, but this list keeps every occurrence.
        /// </summary>
        private readonly List<ConfigInfo> configs = new List<ConfigInfo>();

        public RestartForm()
        {
            InitializeComponent();
            this.FillCmbxConfigs();
            this.btnLoadConfig.Text = Ausgabetexte.OpenFile;
        }

        private void FillCmbxConfigs()
        {
            this.cmbxConfigs.Items.Clear();
            string sscTmpFolder = Util.GetSscTmpFolder();
            try
            {
                // Expected layout is <tmp>/<version>/<config>; files lying directly in these
                // folders are ignored.
                foreach (string dirVersion in Directory.GetDirectories(sscTmpFolder))
                {
                    string version = Path.GetFileName(dirVersion);
                    foreach (string dirConfigPath in Directory.GetDirectories(dirVersion))
                    {
                        string dirConfig = Path.GetFileName(dirConfigPath);
                        // The same configuration name can exist under several versions: v1/A and
                        // v2/A add "A" to the combo box once but create two ConfigInfo entries.
                        if (!this.cmbxConfigs.Items.Contains(dirConfig))
                        {
                            this.cmbxConfigs.Items.Add(dirConfig);
                        }
                        // The second argument is the version directory's full path and the fourth
                        // is its bare folder name, which GetTimeFolder later returns.
                        configs.Add(new ConfigInfo(dirConfigPath, dirVersion, Directory.GetLastWriteTime(dirConfigPath), version));
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops the scan but keeps what was added so far, so the dialog can open
                // with a partial or empty list.
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Fehler bei CreateNewConfigMenue..." + ex.ToString());
            }

        }

        private void FillListBoxDateTime(object selectedItem)
        {
            string selection = selectedItem.ToString();
            this.lstbxDateTime.Items.Clear();
            foreach (ConfigInfo ci in configs)
            {
                // Matching uses only the last path segment, so entries from every version with
                // that configuration name are listed.
                if (Path.GetFileName(ci.GetFilePath()).Equals(selection))
                {
                    this.lstbxDateTime.Items.Add(ci);
                }
            }
        }

        private void BtnLoadConfig_Click(object sender, EventArgs e)
        {
            // With nothing selected, both return values are null yet the dialog still closes with
            // OK, so callers must check ReturnPath.
            if (this.lstbxDateTime.SelectedItem != null)
            {
                this.ReturnPath = (this.lstbxDateTime.SelectedItem as ConfigInfo).GetFilePath();
                this.ReturnTime = (this.lstbxDateTime.SelectedItem as ConfigInfo).GetTimeFolder();
            }
            else
            {
                this.ReturnPath = null;
                this.ReturnTime = null;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void CmbxConfigs_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.FillListBoxDateTime(this.cmbxConfigs.SelectedItem);
        }

        private void RestartForm_Load(object sender, EventArgs e)
        {
            // Uses the same key 71 as SaveFormPosition, so the position saved on closing is
            // restored the next time.
            FormPositionHelper.LoadFormPosition(71, this, true);
        }

        private void RestartForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormPositionHelper.SaveFormPosition(71, this);
        }

        private class ConfigInfo
        {
            private readonly string filePath;
            private readonly string tarFile;
            private readonly DateTime time;
            private readonly string timeFolderKnz;

            public ConfigInfo(string argPath, string argTarFile, DateTime argTime, string argTimeFolderKnz)
            {
                this.filePath = argPath;
                this.tarFile = argTarFile;
                this.time = argTime;
                this.timeFolderKnz = argTimeFolderKnz;
            }

            public string GetFilePath()
            {
                return this.filePath;
            }

            public DateTime GetTime()
            {
                return this.time;
            }

            public string GetTimeFolder()
            {
                return this.timeFolderKnz;
            }

            public string GetTarFile()
            {
                return this.tarFile;
            }

            public override string ToString()
            {
                // The list box displays each entry through this text: the directory's last write
                // time in the current culture's short date and time formats.
                return this.time.ToShortDateString() + " " + this.time.ToShortTimeString();
            }
        }
    }
}
