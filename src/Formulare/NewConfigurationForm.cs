/*
 * Builds a new configuration archive for the version passed to the constructor, from a target
 * folder, file name, module number, hardware platform and optional domain data. The constructor
 * fills defaults and the platform list from that version. BtnCreateConfig_Click checks input
 * through DataValid and copies the version's template files into a fresh temporary folder. It
 * renames the control-line database to the chosen module number, writes platform and domain data
 * where the version allows, and packs the folder into the target file. On success the file path is
 * exposed through FileName and DialogResult is set to OK; Cancel and Escape set
 * DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ObsaTra.Basic;
using ObsaTra.DataManager;
using ObsaTra.Model;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// A form for adding new Configurations to the corresponding Release.
    /// </summary>
    public class NewConfigurationForm : Form
    {
        /// <summary>
        /// Version string of the configuration to create; it selects the template folder, the file
        /// extension, the title suffix and the system version checks that gate SSA21 and domain
        /// data.
        /// </summary>
        private readonly string newVersion;

        private IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Panel pnlFooter;
        public Button BtnCreateConfig;
        public Button BtnCancel;
        private Label lblFileName;
        private Label lblModulNr;
        private NumericUpDown nmModulNr;
        private ComboBox drpHwPlattform;
        private Label lblHwPlattform;
        private TextBox edtSscFileName;
        private Label lblFilePath;
        private Label lblFilePathValue;
        public Button btnSelectFilePath;
        public Button btnSelectFilePathAndName;
        private Label lblUseDomain;
        private CheckBox chkUseDomain;
        private TextBox edtDomainDescription;
        private Label lblDomainDescription;
        private TextBox edtDomainName;
        private Label lblDomainName;

        /// <summary>
        /// Name of the wiki page opened with F1.
        /// </summary>
        private readonly string WikiPage = "Neue Konfiguration";

        /// <summary>
        /// The fileName of the new created configuration File.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NewConfigurationForm"/> class.
        /// </summary>
        /// <param name="newVersion">The new Version of the configuration that will be created</param>
        public NewConfigurationForm(string newVersion)
        {
            InitializeComponent();

            this.newVersion = newVersion;

            FormUtils.SetMainFrameMidScheme(this);
            FormUtils.SetMainFrameFooterScheme(pnlFooter);

            this.nmModulNr.Minimum = 1;
            // Module numbers range from 1 to the configured maximum module count.
            this.nmModulNr.Maximum = DataLoaderFactory.Instance.SscBasicSettings.MaxModuleCount;
            FormUtils.SetNmValue(nmModulNr, 1);
            FillDrpHwPlattform();

            this.TranslateComponent();

            // the location to save the configuration
            this.lblFilePathValue.Text = ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.DEFAULT_DATABASE_DIRECTORY);

            // Called directly with null arguments, which the handler ignores, so the domain fields
            // start hidden to match the unchecked box.
            ChkUseDomain_CheckedChanged(null, null);
        }

        /// <summary>
        /// Translates the component texts to the language set in the <see cref="Ausgabetexte" /> class.
        /// </summary>
        private void TranslateComponent()
        {
            this.Text = Ausgabetexte.CreateNewConfiguration + " " + this.newVersion;

            this.lblFilePath.Text = Ausgabetexte.FilePath;
            this.lblFileName.Text = Ausgabetexte.FileName;
            this.lblModulNr.Text = Ausgabetexte.ModulNr;
            this.lblHwPlattform.Text = Ausgabetexte.HwPlattform;

            this.lblDomainDescription.Text = Ausgabetexte.Description;
            this.lblDomainName.Text = Ausgabetexte.Name;

            this.chkUseDomain.Text = "";
            this.lblUseDomain.Text = Ausgabetexte.CanDomain;

            this.BtnCreateConfig.Text = Ausgabetexte.Save;
            this.BtnCancel.Text = Ausgabetexte.Cancel;
        }

        /// <summary>
        /// SSA16 is always index 0; SSA21 is added and preselected only from system version 52 on.
        /// GetHwPlattform depends on this order.
        /// </summary>
        private void FillDrpHwPlattform()
        {
            this.drpHwPlattform.Items.Clear();
            this.drpHwPlattform.Items.Add("SSA16");

            if (DBUtilities.GetSystemVersion(this.newVersion) >= 52)
            {
                this.drpHwPlattform.Items.Add("SSA21");
                this.drpHwPlattform.SelectedIndex = 1;
            }
            else
            {
                this.drpHwPlattform.SelectedIndex = 0;
            }
        }

        private string GetFileName()
        {
            return Path.Combine(this.lblFilePathValue.Text, this.edtSscFileName.Text);
        }

        /// <summary>
        /// Index 0 maps to 16 and every other index to 21, so below version 52 only 16 can result.
        /// </summary>
        private int GetHwPlattform()
        {
            if (this.drpHwPlattform.SelectedIndex == 0)
            {
                return 16;
            }

            return 21;
        }
        /// <summary>
        /// Shows its own message and returns false on an invalid name or a declined overwrite; only
        /// then does the caller stop. The existence check uses the same SetSscExtension call as the
        /// create step, so it tests the exact file that will be written.
        /// </summary>
        private bool DataValid()
        {
            // check valid fileName
            if (!FileUtilities.IsValidFileName(this.edtSscFileName.Text))
            {
                var msgText = Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.FileName);
                MessageBox.Show(msgText, Ausgabetexte.ErrorInput, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // check if fileName already exists
            string filePath = GetFileName();
            string fileNameToCheck = FileUtilities.SetSscExtension(filePath, this.newVersion);
            if (File.Exists(fileNameToCheck))
            {
                string msgText = Ausgabetexte.AskFileReplace.Replace("{0}", Path.GetFileName(fileNameToCheck));
                if (MessageBox.Show(msgText,
                    Ausgabetexte.Question,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        private void BtnCreateConfig_Click(object sender, EventArgs e)
        {
            if (!this.DataValid())
            {
                return;
            }

            // tmp Folder mit Datum, EmptyDBFile laden
            string sscTemplateFolder = ObsaTraConfig.Instance.GetEmptyDBFilePath(this.newVersion);

            string fileName = GetFileName();

            // to be safe store as a *.ssc file
            string sscFilename = FileUtilities.SetSscExtension(fileName, this.newVersion);

            // Das Temporäre Verzeichnis
            DateTime tmpTime = DateTime.Now;
            // Date parts are joined without separators or zero padding; for example, month 3, day
            // 7 and hour 9 contribute "379".
            string sscTmpSubFolder = string.Concat(
                tmpTime.Year,
                tmpTime.Month,
                tmpTime.Day,
                tmpTime.Hour,
                tmpTime.Minute,
                tmpTime.Second);

            // Den Ziel Filenamen erstellen
            string sscTargetFile = Path.GetFileNameWithoutExtension(sscFilename.ToLower()).Replace(".ssc", "");
            // The lowercased file name without its extension becomes the folder packed into the
            // archive; for example, "Line.ssc" yields "line".
            string sscTmpPath = Path.Combine(Util.GetSscTmpFolder(), sscTmpSubFolder, sscTargetFile);

            // create the sub-folder in the tmp folder
            try
            {
                // On failure the error is only logged and the method returns, so the dialog stays
                // open with no result and no message to the user.
                Directory.CreateDirectory(sscTmpPath);
            }
            catch (Exception ex)
            {
                var msgText = "Fehler bei Verzeichnis erstellen " + sscTmpPath;
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, msgText + " --> " + ex.ToString());
                return;
            }

            // copy all template files to tmp
            foreach (string file in Directory.GetFiles(sscTemplateFolder))
            {
                string targetFile = Path.Combine(sscTmpPath, Path.GetFileName(file));
                bool controlLine = false;
                // The template database whose name contains "1.sqlite" is the control line; it is
                // renamed to the module number, so module 3 gives "3.sqlite".
                if (targetFile.Contains("1.sqlite"))
                {
                    targetFile = targetFile.Replace("1.sqlite", this.nmModulNr.Value.ToString() + ".sqlite");
                    controlLine = true;
                }

                // File.Copy is called without overwrite, and any exception here is not caught by
                // this method.
                File.Copy(file, targetFile);

                // Runs after the copy because it writes into the temporary copy, never the
                // template.
                if (controlLine && DBUtilities.GetSystemVersion(this.newVersion) >= 52)
                {
                    // für die Control-Line die Module Hw Plattform setzen
                    DataLoaderFactory.Instance.InitModuleHwPlattform(sscTmpPath, Path.GetFileName(targetFile), this.GetHwPlattform());
                }
            }

            // Die Domänendaten initialisieren
            if (chkUseDomain.Checked && DBUtilities.GetSystemVersion(this.newVersion) > 52)
            {
                // This check needs a system version above 52, unlike the >= 52 checks for the
                // platform, so at version 52 a checked domain is ignored. The decimal module
                // number is converted to int.
                DataLoaderFactory.Instance.InitDomainPlattform(this.edtDomainName.Text, this.edtDomainDescription.Text, Convert.ToInt32(nmModulNr.Value), sscTmpPath);
            }

            // to Ssc
            FileUtilities.CreateTarBZip2(sscTmpPath, sscFilename, new List<string>());

            // Set only after the archive is written, so callers read it after an OK result.
            this.FileName = sscFilename;

            DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// F1 and Escape are handled here and still passed to the base class, whose result is
        /// returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                FormUtils.CalInfoPage(WikiPage);
            }

            if (keyData == Keys.Escape)
            {
                this.BtnCancel_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// A null result means the folder dialog was cancelled, and the current path is kept.
        /// </summary>
        private void BtnSelectFilePath_Click(object sender, EventArgs e)
        {
            string selectedPath = DialogHelper.PickFolder(this.lblFilePathValue.Text);

            if (selectedPath != null)
            {
                this.lblFilePathValue.Text = selectedPath;
            }
        }

        private void BtnSelectFilePathAndName_Click(object sender, EventArgs e)
        {
            // On success the chosen full path is split back into the folder label and the name
            // box, so GetFileName recombines the same path.
            string selectFileName = DialogHelper.PickSscSaveFileName(this.lblFilePathValue.Text, this.edtSscFileName.Text);

            if (selectFileName != null)
            {
                this.lblFilePathValue.Text = Path.GetDirectoryName(selectFileName);
                this.edtSscFileName.Text = Path.GetFileName(selectFileName);
            }
        }

        /// <summary>
        /// Only visibility changes; typed domain values remain but are used only while the box is
        /// checked.
        /// </summary>
        private void ChkUseDomain_CheckedChanged(object sender, EventArgs e)
        {
            this.lblDomainDescription.Visible = this.chkUseDomain.Checked;
            this.edtDomainDescription.Visible = this.chkUseDomain.Checked;
            this.lblDomainName.Visible = this.chkUseDomain.Checked;
            this.edtDomainName.Visible = this.chkUseDomain.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout places path, file name, module number, platform and the domain checkbox in rows 1
        /// to 5, and the domain description and name in rows 6 and 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.lblModulNr = new System.Windows.Forms.Label();
            this.drpHwPlattform = new System.Windows.Forms.ComboBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.nmModulNr = new System.Windows.Forms.NumericUpDown();
            this.edtSscFileName = new System.Windows.Forms.TextBox();
            this.lblFilePathValue = new System.Windows.Forms.Label();
            this.btnSelectFilePath = new System.Windows.Forms.Button();
            this.btnSelectFilePathAndName = new System.Windows.Forms.Button();
            this.lblHwPlattform = new System.Windows.Forms.Label();
            this.lblUseDomain = new System.Windows.Forms.Label();
            this.chkUseDomain = new System.Windows.Forms.CheckBox();
            this.edtDomainDescription = new System.Windows.Forms.TextBox();
            this.lblDomainDescription = new System.Windows.Forms.Label();
            this.edtDomainName = new System.Windows.Forms.TextBox();
            this.lblDomainName = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnCreateConfig = new System.Windows.Forms.Button();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.tlpGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmModulNr)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.AutoSize = true;
            this.tlpGlobal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpGlobal.ColumnCount = 5;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Controls.Add(this.lblModulNr, 0, 3);
            this.tlpGlobal.Controls.Add(this.drpHwPlattform, 1, 4);
            this.tlpGlobal.Controls.Add(this.lblFileName, 0, 2);
            this.tlpGlobal.Controls.Add(this.lblFilePath, 0, 1);
            this.tlpGlobal.Controls.Add(this.nmModulNr, 1, 3);
            this.tlpGlobal.Controls.Add(this.edtSscFileName, 1, 2);
            this.tlpGlobal.Controls.Add(this.lblFilePathValue, 1, 1);
            this.tlpGlobal.Controls.Add(this.btnSelectFilePath, 2, 1);
            this.tlpGlobal.Controls.Add(this.btnSelectFilePathAndName, 2, 2);
            this.tlpGlobal.Controls.Add(this.lblHwPlattform, 0, 4);
            this.tlpGlobal.Controls.Add(this.lblUseDomain, 0, 5);
            this.tlpGlobal.Controls.Add(this.chkUseDomain, 1, 5);
            this.tlpGlobal.Controls.Add(this.edtDomainDescription, 1, 6);
            this.tlpGlobal.Controls.Add(this.lblDomainDescription, 0, 6);
            this.tlpGlobal.Controls.Add(this.edtDomainName, 1, 7);
            this.tlpGlobal.Controls.Add(this.lblDomainName, 0, 7);
            this.tlpGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.Padding = new System.Windows.Forms.Padding(5);
            this.tlpGlobal.RowCount = 9;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(513, 437);
            this.tlpGlobal.TabIndex = 0;
            // 
            // lblModulNr
            // 
            this.lblModulNr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblModulNr.AutoSize = true;
            this.lblModulNr.Location = new System.Drawing.Point(8, 76);
            this.lblModulNr.Name = "lblModulNr";
            this.lblModulNr.Size = new System.Drawing.Size(57, 13);
            this.lblModulNr.TabIndex = 37;
            this.lblModulNr.Text = "lblModulNr";
            // 
            // drpHwPlattform
            // 
            this.drpHwPlattform.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpHwPlattform.BackColor = System.Drawing.SystemColors.Window;
            this.drpHwPlattform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpHwPlattform.FormattingEnabled = true;
            this.drpHwPlattform.Location = new System.Drawing.Point(120, 99);
            this.drpHwPlattform.Name = "drpHwPlattform";
            this.drpHwPlattform.Size = new System.Drawing.Size(121, 21);
            this.drpHwPlattform.TabIndex = 3;
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(8, 49);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(61, 13);
            this.lblFileName.TabIndex = 36;
            this.lblFileName.Text = "lblFileName";
            // 
            // lblFilePath
            // 
            this.lblFilePath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Location = new System.Drawing.Point(8, 19);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(55, 13);
            this.lblFilePath.TabIndex = 43;
            this.lblFilePath.Text = "lblFilePath";
            // 
            // nmModulNr
            // 
            this.nmModulNr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nmModulNr.Location = new System.Drawing.Point(120, 73);
            this.nmModulNr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmModulNr.Name = "nmModulNr";
            this.nmModulNr.Size = new System.Drawing.Size(120, 20);
            this.nmModulNr.TabIndex = 2;
            this.nmModulNr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // edtSscFileName
            // 
            this.edtSscFileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edtSscFileName.Location = new System.Drawing.Point(120, 45);
            this.edtSscFileName.Name = "edtSscFileName";
            this.edtSscFileName.Size = new System.Drawing.Size(337, 20);
            this.edtSscFileName.TabIndex = 1;
            // 
            // lblFilePathValue
            // 
            this.lblFilePathValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFilePathValue.AutoSize = true;
            this.lblFilePathValue.Location = new System.Drawing.Point(120, 19);
            this.lblFilePathValue.Name = "lblFilePathValue";
            this.lblFilePathValue.Size = new System.Drawing.Size(82, 13);
            this.lblFilePathValue.TabIndex = 0;
            this.lblFilePathValue.Text = "lblFilePathValue";
            // 
            // btnSelectFilePath
            // 
            this.btnSelectFilePath.AutoSize = true;
            this.btnSelectFilePath.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSelectFilePath.Image = global::ObsaTra.Properties.Resources.folder_16px;
            this.btnSelectFilePath.Location = new System.Drawing.Point(463, 13);
            this.btnSelectFilePath.Name = "btnSelectFilePath";
            this.btnSelectFilePath.Size = new System.Drawing.Size(36, 25);
            this.btnSelectFilePath.TabIndex = 7;
            this.btnSelectFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectFilePath.UseVisualStyleBackColor = false;
            this.btnSelectFilePath.Click += new System.EventHandler(this.BtnSelectFilePath_Click);
            // 
            // btnSelectFilePathAndName
            // 
            this.btnSelectFilePathAndName.AutoSize = true;
            this.btnSelectFilePathAndName.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSelectFilePathAndName.Image = global::ObsaTra.Properties.Resources.folder_16px;
            this.btnSelectFilePathAndName.Location = new System.Drawing.Point(463, 44);
            this.btnSelectFilePathAndName.Name = "btnSelectFilePathAndName";
            this.btnSelectFilePathAndName.Size = new System.Drawing.Size(36, 23);
            this.btnSelectFilePathAndName.TabIndex = 8;
            this.btnSelectFilePathAndName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectFilePathAndName.UseVisualStyleBackColor = false;
            this.btnSelectFilePathAndName.Click += new System.EventHandler(this.BtnSelectFilePathAndName_Click);
            // 
            // lblHwPlattform
            // 
            this.lblHwPlattform.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHwPlattform.AutoSize = true;
            this.lblHwPlattform.Location = new System.Drawing.Point(8, 103);
            this.lblHwPlattform.Name = "lblHwPlattform";
            this.lblHwPlattform.Size = new System.Drawing.Size(74, 13);
            this.lblHwPlattform.TabIndex = 40;
            this.lblHwPlattform.Text = "lblHwPlattform";
            // 
            // lblUseDomain
            // 
            this.lblUseDomain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUseDomain.AutoSize = true;
            this.lblUseDomain.Location = new System.Drawing.Point(8, 128);
            this.lblUseDomain.Name = "lblUseDomain";
            this.lblUseDomain.Size = new System.Drawing.Size(72, 13);
            this.lblUseDomain.TabIndex = 44;
            this.lblUseDomain.Text = "lblUseDomain";
            // 
            // chkUseDomain
            // 
            this.chkUseDomain.AutoSize = true;
            this.chkUseDomain.Location = new System.Drawing.Point(120, 126);
            this.chkUseDomain.Name = "chkUseDomain";
            this.chkUseDomain.Size = new System.Drawing.Size(80, 17);
            this.chkUseDomain.TabIndex = 4;
            this.chkUseDomain.Text = "checkBox1";
            this.chkUseDomain.UseVisualStyleBackColor = true;
            this.chkUseDomain.CheckedChanged += new System.EventHandler(this.ChkUseDomain_CheckedChanged);
            // 
            // edtDomainDescription
            // 
            this.edtDomainDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edtDomainDescription.Location = new System.Drawing.Point(120, 149);
            this.edtDomainDescription.Name = "edtDomainDescription";
            this.edtDomainDescription.Size = new System.Drawing.Size(337, 20);
            this.edtDomainDescription.TabIndex = 5;
            // 
            // lblDomainDescription
            // 
            this.lblDomainDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDomainDescription.AutoSize = true;
            this.lblDomainDescription.Location = new System.Drawing.Point(8, 152);
            this.lblDomainDescription.Name = "lblDomainDescription";
            this.lblDomainDescription.Size = new System.Drawing.Size(106, 13);
            this.lblDomainDescription.TabIndex = 47;
            this.lblDomainDescription.Text = "lblDomainDescription";
            // 
            // edtDomainName
            // 
            this.edtDomainName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edtDomainName.Location = new System.Drawing.Point(120, 175);
            this.edtDomainName.Name = "edtDomainName";
            this.edtDomainName.Size = new System.Drawing.Size(337, 20);
            this.edtDomainName.TabIndex = 6;
            // 
            // lblDomainName
            // 
            this.lblDomainName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDomainName.AutoSize = true;
            this.lblDomainName.Location = new System.Drawing.Point(8, 178);
            this.lblDomainName.Name = "lblDomainName";
            this.lblDomainName.Size = new System.Drawing.Size(81, 13);
            this.lblDomainName.TabIndex = 49;
            this.lblDomainName.Text = "lblDomainName";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.BtnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BtnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.BtnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCancel.Location = new System.Drawing.Point(396, 7);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BtnCancel.Size = new System.Drawing.Size(114, 36);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "Abbrechen";
            this.BtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnCreateConfig
            // 
            this.BtnCreateConfig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BtnCreateConfig.AutoSize = true;
            this.BtnCreateConfig.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BtnCreateConfig.Image = global::ObsaTra.Properties.Resources.Speichern_On_32px;
            this.BtnCreateConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCreateConfig.Location = new System.Drawing.Point(3, 7);
            this.BtnCreateConfig.Name = "BtnCreateConfig";
            this.BtnCreateConfig.Size = new System.Drawing.Size(110, 38);
            this.BtnCreateConfig.TabIndex = 0;
            this.BtnCreateConfig.Text = "CreateConfig";
            this.BtnCreateConfig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCreateConfig.UseVisualStyleBackColor = false;
            this.BtnCreateConfig.Click += new System.EventHandler(this.BtnCreateConfig_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.BtnCreateConfig);
            this.pnlFooter.Controls.Add(this.BtnCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 385);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(513, 52);
            this.pnlFooter.TabIndex = 1;
            // 
            // NewConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 437);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.tlpGlobal);
            this.Name = "NewConfigurationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewConfigurationForm";
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmModulNr)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
