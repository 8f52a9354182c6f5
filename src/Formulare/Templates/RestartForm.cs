/*
 * Shows a dialog for choosing a stored configuration folder from the configured temp directory,
 * and then one of its copies by last-write time. The constructor scans two directory levels below
 * that directory. Every second-level folder becomes a ConfigInfo, and each distinct folder name is
 * added once to the combo box. Picking a name fills the list box with every matching ConfigInfo.
 * The button copies the chosen entry into ReturnPath and ReturnTime, then closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Model;

namespace ObsaTra.Formulare.Templates
{
    public class RestartForm : Form
    {
        private IContainer components;
        private ComboBox cmbxConfigs;
        private ListBox lstbxDateTime;
        private Button btnLoadConfig;

        /// <summary>
        /// Holds one entry per second-level folder, so a name that occurs under several first-level
        /// folders appears here several times even though the combo box shows it once.
        /// </summary>
        private readonly List<ConfigInfo> configs = new List<ConfigInfo>();

        public RestartForm()
        {
            InitializeComponent();
            FillCmbxConfigs();

            // Runs after InitializeComponent, so it replaces the designer's placeholder caption.
            btnLoadConfig.Text = Ausgabetexte.OpenFile;
        }

        public string ReturnPath { get; set; }
        public string ReturnTime { get; set; }
        public string ReturnVersion { get; set; }

        private void FillCmbxConfigs()
        {
            cmbxConfigs.Items.Clear();
            var tempFolder = ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.TEMP_DIRECTORY);
            try
            {
                var versionFolders = System.IO.Directory.GetDirectories(tempFolder);
                foreach (var v in versionFolders)
                {
                    // Reduces the first-level path to its own name by removing the temp path and
                    // all backslashes. For example, "C:\tmp" and "C:\tmp\3" give "3".
                    var version = v.Replace(tempFolder, "").Replace(@"\", "");
                    var configFolders = System.IO.Directory.GetDirectories(v);
                    foreach (var folder in configFolders)
                    {
                        var pureFolderName = System.IO.Path.GetFileName(folder);
                        if (!cmbxConfigs.Items.Contains(pureFolderName))
                        {
                            cmbxConfigs.Items.Add(pureFolderName);
                        }
                        // Stores the folder path, its first-level parent path, the folder's
                        // last-write time and the reduced first-level name computed above.
                        configs.Add(new ConfigInfo(folder, v, System.IO.Directory.GetLastWriteTime(folder), version));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any I/O failure, such as a missing temp directory, is only logged, and entries
                // collected before the failure remain usable.
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Fehler bei CreateNewConfigMenue..." + ex);
            }
        }

        private void FillListBoxDateTime(object selectedItem)
        {
            // Matches each entry's last path segment against the chosen name with a case-sensitive
            // ordinal comparison; the list box is cleared first so earlier choices do not
            // accumulate.
            var filterText = selectedItem.ToString();
            lstbxDateTime.Items.Clear();
            foreach (var configInfo in configs)
            {
                if (System.IO.Path.GetFileName(configInfo.GetFilePath()).Equals(filterText))
                {
                    lstbxDateTime.Items.Add(configInfo);
                }
            }
        }

        private void BtnLoadConfig_Click(object sender, EventArgs e)
        {
            // Without a selection the dialog still closes with OK, so callers must check
            // ReturnPath for null.
            if (lstbxDateTime.SelectedItem != null)
            {
                ReturnPath = (lstbxDateTime.SelectedItem as ConfigInfo)?.GetFilePath();
                // ReturnTime receives the reduced first-level folder name stored in ConfigInfo,
                // not a time value.
                ReturnTime = (lstbxDateTime.SelectedItem as ConfigInfo)?.GetTimeFolder();
            }
            else
            {
                ReturnPath = null;
                ReturnTime = null;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void CmbxConfigs_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillListBoxDateTime(cmbxConfigs.SelectedItem);
        }

        private void RestartForm_Load(object sender, EventArgs e)
        {
            // Uses the same identifier as FormClosing, so the position saved on close is restored
            // here.
            ObsaTraConfig.Instance.LoadFormPosition(71, this, true);
        }

        private void RestartForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ObsaTraConfig.Instance.UpdateFormPosition(71, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            cmbxConfigs = new ComboBox();
            lstbxDateTime = new ListBox();
            btnLoadConfig = new Button();
            SuspendLayout();
            // 
            // cmbxConfigs
            // 
            cmbxConfigs.FormattingEnabled = true;
            cmbxConfigs.Location = new Point(12, 50);
            cmbxConfigs.Name = "cmbxConfigs";
            cmbxConfigs.Size = new Size(291, 21);
            cmbxConfigs.TabIndex = 0;
            cmbxConfigs.SelectedIndexChanged += CmbxConfigs_SelectedIndexChanged;
            // 
            // lstbxDateTime
            // 
            lstbxDateTime.FormattingEnabled = true;
            lstbxDateTime.Location = new Point(13, 87);
            lstbxDateTime.Name = "lstbxDateTime";
            lstbxDateTime.Size = new Size(290, 264);
            lstbxDateTime.TabIndex = 1;
            // 
            // btnLoadConfig
            // 
            btnLoadConfig.Location = new Point(12, 372);
            btnLoadConfig.Name = "btnLoadConfig";
            btnLoadConfig.Size = new Size(75, 23);
            btnLoadConfig.TabIndex = 2;
            btnLoadConfig.Text = "button1";
            btnLoadConfig.UseVisualStyleBackColor = true;
            btnLoadConfig.Click += BtnLoadConfig_Click;
            // 
            // RestartForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(360, 407);
            Controls.Add(btnLoadConfig);
            Controls.Add(lstbxDateTime);
            Controls.Add(cmbxConfigs);
            Name = "RestartForm";
            Text = "Form1";
            FormClosing += RestartForm_FormClosing;
            Load += RestartForm_Load;
            ResumeLayout(false);
        }

        /// <summary>
        /// Immutable record of one found folder; it is displayed in the list box through ToString.
        /// </summary>
        private class ConfigInfo
        {
            private readonly string filePath;
            private readonly string tarFile;
            private readonly DateTime time;
            private readonly string timeFolderKnz;

            public ConfigInfo(string argPath, string argTarFile, DateTime argTime, string argTimeFolderKnz)
            {
                filePath = argPath;
                tarFile = argTarFile;
                time = argTime;
                timeFolderKnz = argTimeFolderKnz;
            }

            public string GetFilePath()
            {
                return filePath;
            }

            public DateTime GetTime()
            {
                return time;
            }

            public string GetTimeFolder()
            {
                return timeFolderKnz;
            }

            public string GetTarFile()
            {
                return tarFile;
            }

            public override string ToString()
            {
                // Produces the list box label from the last-write time in the current culture's
                // short date and time formats.
                return time.ToShortDateString() + @" " + time.ToShortTimeString();
            }
        }
    }
}
