/*
 * Dialog for creating a module: the user picks a free module number, edits its description,
 * chooses slave or data-master mode and optionally picks an existing module as a template. The
 * constructor fills the template list first, then the free-number list. Selecting a number,
 * including the constructor's own preselection, runs a handler that presets the description and
 * template. Create copies the choices into the public properties and closes with OK. Cancel and
 * Escape close with Cancel, and F1 opens the help page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ObsaTra.DataManager;


namespace ObsaTra.Formulare.Templates
{
    /// <summary>
    /// Dialog that offers every unused module number up to MaxModuleCount and every existing module
    /// as a template. After OK, the caller reads the result from NewObsaTraModule,
    /// TemplateObsaTraModule and NewModuleIsSlave.
    /// </summary>
    public class NewModuleForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpGlobal;
        private System.Windows.Forms.Panel pnlFooter;
        public System.Windows.Forms.Button BtnCreateModule;
        public System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Label lblNewModulName;
        private System.Windows.Forms.Label lblNewModulTyp;
        private System.Windows.Forms.ComboBox drpNewModulNr;
        private System.Windows.Forms.Label lblModulVorlage;
        private System.Windows.Forms.TextBox edtNewModulName;
        private System.Windows.Forms.Label lblNewModulNr;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbtnAsDataMaster;
        private System.Windows.Forms.RadioButton rdbtnAsNewSlave;
        private System.Windows.Forms.ComboBox drpModulTemplate;

        /// <summary>
        /// Help page name passed to FormUtils.CalInfoPage when F1 is pressed.
        /// </summary>
        string WikiPage = "Neues Modul anfügen";

        /// <summary>
        /// Set only by BtnCreateModule_Click; after Cancel these stay at their defaults (null,
        /// null, false).
        /// </summary>
        public ObsaTraModule NewObsaTraModule { get; set; }
        public ObsaTraModule TemplateObsaTraModule { get; set; }
        public bool NewModuleIsSlave { get; set; }

        public NewModuleForm()
        {
            InitializeComponent();
			
			FormUtils.SetMainFrameMidScheme(this, null);
		    FormUtils.SetMainFrameFooterScheme(pnlFooter, null);

            // The template list must be filled first, because filling the number list raises
            // SelectedIndexChanged, whose handler returns early while the template list is empty.
            FillDrpModulTemplate();
            FillDrpNewModulNr();
            // Slave is the default mode; the next line keeps the data-master button the opposite.
            rdbtnAsNewSlave.Checked = true;
            rdbtnAsDataMaster.Checked = ! rdbtnAsNewSlave.Checked;

            TranslateComponent();
        }

        /// <summary>
        /// Runs last in the constructor, so these captions replace the Text values set in
        /// InitializeComponent.
        /// </summary>
        void TranslateComponent()
        {
            Text = Ausgabetexte.CreateNewConfiguration;

            lblNewModulNr.Text = Ausgabetexte.NewModuleNumber;
            lblNewModulName.Text = Ausgabetexte.NewModuleDescription;
            lblNewModulTyp.Text = Ausgabetexte.ModuleSettings;
            lblModulVorlage.Text = Ausgabetexte.Template;

            rdbtnAsNewSlave.Text = Ausgabetexte.NewModuleAsSlave;
            rdbtnAsDataMaster.Text = Ausgabetexte.NewModuleAsDataMaster;

            BtnCreateModule.Text = Ausgabetexte.Create;

            BtnCancel.Text = Ausgabetexte.Cancel;
        }

        /// <summary>
        /// Lists every number from 1 to MaxModuleCount that no loaded module uses, and preselects
        /// the first free number at or after the active module. Example: MaxModuleCount 5, modules
        /// 1, 2 and 4 exist, active is 2; the list is 3 and 5, and 3 is selected. If MaxModuleCount
        /// is 0 or all numbers are used, the list stays empty and nothing is selected.
        /// </summary>
        void FillDrpNewModulNr()
        {
            drpNewModulNr.Items.Clear();

            bool currentIsSelected = false;
            for (int nr = 1; nr <= DataLoaderFactory.Instance.SscBasicSettings.MaxModuleCount; nr++)
            {
                if (nr == DataLoaderFactory.Instance.GetActiveModuleNr())
                {
                    // The flag stays set until the next free number is reached, so an occupied
                    // active number passes the selection on.
                    currentIsSelected = true;
                }
                if (DataLoaderFactory.Instance.GetModuls().Find(x => x.Number == nr) == null)
                {
                    ObsaTraModule item = new ObsaTraModule();
                    item.Number = (short)nr;
                    item.FileName = "ConfigModule." + nr + ".sqlite";
                    item.Description = Ausgabetexte.Modul + " " + Ausgabetexte.Nr + " " + nr;
                    drpNewModulNr.Items.Add(item);
                    if (currentIsSelected)
                    {
                        drpNewModulNr.SelectedItem = item;
                        currentIsSelected = false;
                    }
                }
            }
            // If no free number follows the active one, fall back to the first entry.
            if (drpNewModulNr.SelectedItem == null && drpNewModulNr.Items.Count > 0)
            {
                drpNewModulNr.SelectedIndex = 0;
            }
            drpNewModulNr.DisplayMember = "Description";
        }

        /// <summary>
        /// Adds a new ObsaTraModule for each existing module number, not the loaded instance.
        /// Loaded modules numbered above MaxModuleCount are left out.
        /// </summary>
        void FillDrpModulTemplate()
        {
            drpModulTemplate.Items.Clear();
            for (int nr = 1; nr <= DataLoaderFactory.Instance.SscBasicSettings.MaxModuleCount; nr++)
            {
                if (DataLoaderFactory.Instance.GetModuls().Find(x => x.Number == nr) != null)
                {
                    ObsaTraModule item = new ObsaTraModule();
                    item.Number = (short)nr;
                    item.FileName = "ConfigModule." + nr + ".sqlite";
                    item.Description = Ausgabetexte.Modul + " " + Ausgabetexte.Nr + " " + nr;
                    drpModulTemplate.Items.Add(item);
                }
            }
            drpModulTemplate.DisplayMember = "Description";
        }


        /// <summary>
        /// Overwrites any typed description with the default text. It then selects the highest
        /// template below the new number; because items are in ascending order, the last match
        /// wins. Example: templates 1, 2 and 4 with new number 3 select 2. If no template is lower,
        /// index 0 remains.
        /// </summary>
        private void DrpNewModulNr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (drpNewModulNr.SelectedItem == null) return;
            if (drpModulTemplate.Items.Count == 0) return;
            drpModulTemplate.SelectedIndex = 0;
            ObsaTraModule drpNewModul = GetDrpNewModul();
            edtNewModulName.Text = drpNewModul.Description;
            foreach (object item in drpModulTemplate.Items)
            {
                if ((item as ObsaTraModule).Number < drpNewModul.Number)
                {
                    drpModulTemplate.SelectedItem = item;
                }
            }

        }

        /// <summary>
        /// Returns null when the list is empty or nothing is selected.
        /// </summary>
        ObsaTraModule GetDrpNewModul()
        {
            if (drpNewModulNr.Items.Count == 0) return null;
            if (drpNewModulNr.SelectedItem == null) return null;
            return (drpNewModulNr.SelectedItem as ObsaTraModule);
        }
        ObsaTraModule GetDrpTemplateModul()
        {
            if (drpModulTemplate.Items.Count == 0) return null;
            if (drpModulTemplate.SelectedItem == null) return null;
            return (drpModulTemplate.SelectedItem as ObsaTraModule);
        }
        bool DataValid()
        {
            // Only a module number is required; TemplateObsaTraModule may still be null.
            return GetDrpNewModul() != null;
        }
        /// <summary>
        /// When no number is selected, the click does nothing and the dialog stays open.
        /// </summary>
        private void BtnCreateModule_Click(object sender, EventArgs e)
        {
            if (DataValid())
            {
                // This is the combo item itself, so the next line changes its Description in
                // place.
                NewObsaTraModule = GetDrpNewModul();
                NewObsaTraModule.Description = edtNewModulName.Text;
                // This is null when no modules exist.
                TemplateObsaTraModule = GetDrpTemplateModul();

                NewModuleIsSlave = rdbtnAsNewSlave.Checked;

                DialogResult = DialogResult.OK;
                this.Close();
            }

        }

        /// <summary>
        /// F1 and Escape are handled here, and every key still goes on to the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.F1))
            {
                FormUtils.CalInfoPage(WikiPage);
            }

            if (keyData == (Keys.Escape))
            {
                // The handler does not use its arguments, so passing nulls is harmless.
                BtnCancel_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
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
        /// Builds the layout and connects the number combo's SelectedIndexChanged and both button
        /// Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.lblNewModulTyp = new System.Windows.Forms.Label();
            this.lblNewModulName = new System.Windows.Forms.Label();
            this.lblNewModulNr = new System.Windows.Forms.Label();
            this.edtNewModulName = new System.Windows.Forms.TextBox();
            this.lblModulVorlage = new System.Windows.Forms.Label();
            this.drpNewModulNr = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbtnAsDataMaster = new System.Windows.Forms.RadioButton();
            this.rdbtnAsNewSlave = new System.Windows.Forms.RadioButton();
            this.drpModulTemplate = new System.Windows.Forms.ComboBox();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnCreateModule = new System.Windows.Forms.Button();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.tlpGlobal.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.AutoSize = true;
            this.tlpGlobal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpGlobal.ColumnCount = 3;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.Controls.Add(this.lblNewModulTyp, 0, 3);
            this.tlpGlobal.Controls.Add(this.lblNewModulName, 0, 2);
            this.tlpGlobal.Controls.Add(this.lblNewModulNr, 0, 1);
            this.tlpGlobal.Controls.Add(this.edtNewModulName, 1, 2);
            this.tlpGlobal.Controls.Add(this.lblModulVorlage, 0, 4);
            this.tlpGlobal.Controls.Add(this.drpNewModulNr, 1, 1);
            this.tlpGlobal.Controls.Add(this.groupBox1, 1, 3);
            this.tlpGlobal.Controls.Add(this.drpModulTemplate, 1, 4);
            this.tlpGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.Padding = new System.Windows.Forms.Padding(5);
            this.tlpGlobal.RowCount = 6;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(615, 319);
            this.tlpGlobal.TabIndex = 0;
            // 
            // lblNewModulTyp
            // 
            this.lblNewModulTyp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNewModulTyp.AutoSize = true;
            this.lblNewModulTyp.Location = new System.Drawing.Point(8, 95);
            this.lblNewModulTyp.Name = "lblNewModulTyp";
            this.lblNewModulTyp.Size = new System.Drawing.Size(86, 13);
            this.lblNewModulTyp.TabIndex = 37;
            this.lblNewModulTyp.Text = "lblNewModulTyp";
            // 
            // lblNewModulName
            // 
            this.lblNewModulName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNewModulName.AutoSize = true;
            this.lblNewModulName.Location = new System.Drawing.Point(8, 43);
            this.lblNewModulName.Name = "lblNewModulName";
            this.lblNewModulName.Size = new System.Drawing.Size(96, 13);
            this.lblNewModulName.TabIndex = 36;
            this.lblNewModulName.Text = "lblNewModulName";
            // 
            // lblNewModulNr
            // 
            this.lblNewModulNr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNewModulNr.AutoSize = true;
            this.lblNewModulNr.Location = new System.Drawing.Point(8, 17);
            this.lblNewModulNr.Name = "lblNewModulNr";
            this.lblNewModulNr.Size = new System.Drawing.Size(79, 13);
            this.lblNewModulNr.TabIndex = 43;
            this.lblNewModulNr.Text = "lblNewModulNr";
            // 
            // edtNewModulName
            // 
            this.edtNewModulName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edtNewModulName.Location = new System.Drawing.Point(110, 40);
            this.edtNewModulName.Name = "edtNewModulName";
            this.edtNewModulName.Size = new System.Drawing.Size(337, 20);
            this.edtNewModulName.TabIndex = 1;
            // 
            // lblModulVorlage
            // 
            this.lblModulVorlage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblModulVorlage.AutoSize = true;
            this.lblModulVorlage.Location = new System.Drawing.Point(8, 148);
            this.lblModulVorlage.Name = "lblModulVorlage";
            this.lblModulVorlage.Size = new System.Drawing.Size(82, 13);
            this.lblModulVorlage.TabIndex = 40;
            this.lblModulVorlage.Text = "lblModulVorlage";
            // 
            // drpNewModulNr
            // 
            this.drpNewModulNr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpNewModulNr.BackColor = System.Drawing.SystemColors.Window;
            this.drpNewModulNr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpNewModulNr.FormattingEnabled = true;
            this.drpNewModulNr.Location = new System.Drawing.Point(110, 13);
            this.drpNewModulNr.Name = "drpNewModulNr";
            this.drpNewModulNr.Size = new System.Drawing.Size(121, 21);
            this.drpNewModulNr.TabIndex = 3;
            this.drpNewModulNr.SelectedIndexChanged += new System.EventHandler(this.DrpNewModulNr_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbtnAsDataMaster);
            this.groupBox1.Controls.Add(this.rdbtnAsNewSlave);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(110, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(337, 72);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            // 
            // rdbtnAsDataMaster
            // 
            this.rdbtnAsDataMaster.AutoSize = true;
            this.rdbtnAsDataMaster.Location = new System.Drawing.Point(6, 42);
            this.rdbtnAsDataMaster.Name = "rdbtnAsDataMaster";
            this.rdbtnAsDataMaster.Size = new System.Drawing.Size(116, 17);
            this.rdbtnAsDataMaster.TabIndex = 46;
            this.rdbtnAsDataMaster.TabStop = true;
            this.rdbtnAsDataMaster.Text = "rdbtnAsDataMaster";
            this.rdbtnAsDataMaster.UseVisualStyleBackColor = true;
            // 
            // rdbtnAsNewSlave
            // 
            this.rdbtnAsNewSlave.AutoSize = true;
            this.rdbtnAsNewSlave.Location = new System.Drawing.Point(6, 19);
            this.rdbtnAsNewSlave.Name = "rdbtnAsNewSlave";
            this.rdbtnAsNewSlave.Size = new System.Drawing.Size(110, 17);
            this.rdbtnAsNewSlave.TabIndex = 45;
            this.rdbtnAsNewSlave.TabStop = true;
            this.rdbtnAsNewSlave.Text = "rdbtnAsNewSlave";
            this.rdbtnAsNewSlave.UseVisualStyleBackColor = true;
            // 
            // drpModulTemplate
            // 
            this.drpModulTemplate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpModulTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.drpModulTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpModulTemplate.FormattingEnabled = true;
            this.drpModulTemplate.Location = new System.Drawing.Point(110, 144);
            this.drpModulTemplate.Name = "drpModulTemplate";
            this.drpModulTemplate.Size = new System.Drawing.Size(183, 21);
            this.drpModulTemplate.TabIndex = 47;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.BtnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BtnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.BtnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCancel.Location = new System.Drawing.Point(498, 7);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BtnCancel.Size = new System.Drawing.Size(114, 36);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "Abbrechen";
            this.BtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnCreateModule
            // 
            this.BtnCreateModule.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BtnCreateModule.AutoSize = true;
            this.BtnCreateModule.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BtnCreateModule.Image = global::ObsaTra.Properties.Resources.Speichern_On_32px;
            this.BtnCreateModule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCreateModule.Location = new System.Drawing.Point(3, 7);
            this.BtnCreateModule.Name = "BtnCreateModule";
            this.BtnCreateModule.Size = new System.Drawing.Size(110, 38);
            this.BtnCreateModule.TabIndex = 0;
            this.BtnCreateModule.Text = "CreateModule";
            this.BtnCreateModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCreateModule.UseVisualStyleBackColor = false;
            this.BtnCreateModule.Click += new System.EventHandler(this.BtnCreateModule_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.BtnCreateModule);
            this.pnlFooter.Controls.Add(this.BtnCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 267);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(615, 52);
            this.pnlFooter.TabIndex = 1;
            // 
            // NewModuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 319);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.tlpGlobal);
            this.Name = "NewModuleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewConfigurationForm";
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
