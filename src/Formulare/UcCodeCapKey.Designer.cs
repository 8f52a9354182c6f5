namespace ObsaTra.Formulare
{
    partial class UcCodeCapKey
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcCodeCapKey));
            this.grpPouringTransponders = new System.Windows.Forms.GroupBox();
            this.dgvPouringTransponders = new System.Windows.Forms.DataGridView();
            this.tlpData = new System.Windows.Forms.TableLayoutPanel();
            this.chkAutomode = new System.Windows.Forms.CheckBox();
            this.chkStaffAllowed = new System.Windows.Forms.CheckBox();
            this.chkBreakfastAllowed = new System.Windows.Forms.CheckBox();
            this.chkTimeLimitationActive = new System.Windows.Forms.CheckBox();
            this.cmdEditArtikel = new System.Windows.Forms.Button();
            this.btnDrinkArticle = new System.Windows.Forms.Button();
            this.edtKeyDescription = new System.Windows.Forms.TextBox();
            this.lblKeyDescription = new System.Windows.Forms.Label();
            this.lblDrinkArticle = new System.Windows.Forms.Label();
            this.drpBeverageGroup = new System.Windows.Forms.ComboBox();
            this.edtTimeDisabled = new System.Windows.Forms.TextBox();
            this.edtTimeEnabled = new System.Windows.Forms.TextBox();
            this.drpRestrictions = new System.Windows.Forms.ComboBox();
            this.lblBeverageGroup = new System.Windows.Forms.Label();
            this.lblTimeDisabled = new System.Windows.Forms.Label();
            this.lblTimeEnabled = new System.Windows.Forms.Label();
            this.lblTimeLimitationActive = new System.Windows.Forms.Label();
            this.lblBreakfastAllowed = new System.Windows.Forms.Label();
            this.lblStaffAllowed = new System.Windows.Forms.Label();
            this.lblRestrictions = new System.Windows.Forms.Label();
            this.lblAutomode = new System.Windows.Forms.Label();
            this.edtPrice = new System.Windows.Forms.TextBox();
            this.edtDedicatedDescription = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblDedicatedDescription = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lblModuleInfo = new System.Windows.Forms.Label();
            this.tlpModule = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lblModule = new System.Windows.Forms.Label();
            this.grpPouringTransponders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPouringTransponders)).BeginInit();
            this.tlpData.SuspendLayout();
            this.tlpModule.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPouringTransponders
            // 
            this.grpPouringTransponders.Controls.Add(this.dgvPouringTransponders);
            this.grpPouringTransponders.Location = new System.Drawing.Point(6, 314);
            this.grpPouringTransponders.Name = "grpPouringTransponders";
            this.grpPouringTransponders.Size = new System.Drawing.Size(553, 159);
            this.grpPouringTransponders.TabIndex = 5;
            this.grpPouringTransponders.TabStop = false;
            this.grpPouringTransponders.Text = "groupBox1";
            // 
            // dgvPouringTransponders
            // 
            this.dgvPouringTransponders.AllowUserToAddRows = false;
            this.dgvPouringTransponders.AllowUserToDeleteRows = false;
            this.dgvPouringTransponders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPouringTransponders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPouringTransponders.Location = new System.Drawing.Point(3, 16);
            this.dgvPouringTransponders.Name = "dgvPouringTransponders";
            this.dgvPouringTransponders.Size = new System.Drawing.Size(547, 140);
            this.dgvPouringTransponders.TabIndex = 0;
            // 
            // tlpData
            // 
            this.tlpData.ColumnCount = 5;
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 182F));
            this.tlpData.Controls.Add(this.chkAutomode, 1, 4);
            this.tlpData.Controls.Add(this.chkStaffAllowed, 1, 6);
            this.tlpData.Controls.Add(this.chkBreakfastAllowed, 1, 7);
            this.tlpData.Controls.Add(this.chkTimeLimitationActive, 1, 8);
            this.tlpData.Controls.Add(this.cmdEditArtikel, 4, 0);
            this.tlpData.Controls.Add(this.btnDrinkArticle, 1, 0);
            this.tlpData.Controls.Add(this.edtKeyDescription, 1, 2);
            this.tlpData.Controls.Add(this.lblKeyDescription, 0, 2);
            this.tlpData.Controls.Add(this.lblDrinkArticle, 0, 0);
            this.tlpData.Controls.Add(this.drpBeverageGroup, 1, 12);
            this.tlpData.Controls.Add(this.edtTimeDisabled, 1, 11);
            this.tlpData.Controls.Add(this.edtTimeEnabled, 1, 9);
            this.tlpData.Controls.Add(this.drpRestrictions, 1, 5);
            this.tlpData.Controls.Add(this.lblBeverageGroup, 0, 12);
            this.tlpData.Controls.Add(this.lblTimeDisabled, 0, 11);
            this.tlpData.Controls.Add(this.lblTimeEnabled, 0, 9);
            this.tlpData.Controls.Add(this.lblTimeLimitationActive, 0, 8);
            this.tlpData.Controls.Add(this.lblBreakfastAllowed, 0, 7);
            this.tlpData.Controls.Add(this.lblStaffAllowed, 0, 6);
            this.tlpData.Controls.Add(this.lblRestrictions, 0, 5);
            this.tlpData.Controls.Add(this.lblAutomode, 0, 4);
            this.tlpData.Controls.Add(this.edtPrice, 1, 3);
            this.tlpData.Controls.Add(this.edtDedicatedDescription, 1, 1);
            this.tlpData.Controls.Add(this.lblPrice, 0, 3);
            this.tlpData.Controls.Add(this.lblDedicatedDescription, 0, 1);
            this.tlpData.Controls.Add(this.button1, 4, 1);
            this.tlpData.Location = new System.Drawing.Point(0, 0);
            this.tlpData.Name = "tlpData";
            this.tlpData.RowCount = 14;
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpData.Size = new System.Drawing.Size(544, 307);
            this.tlpData.TabIndex = 0;
            // 
            // chkAutomode
            // 
            this.chkAutomode.AutoSize = true;
            this.chkAutomode.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkAutomode.Location = new System.Drawing.Point(128, 117);
            this.chkAutomode.Name = "chkAutomode";
            this.chkAutomode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkAutomode.Size = new System.Drawing.Size(15, 14);
            this.chkAutomode.TabIndex = 5;
            this.chkAutomode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAutomode.UseVisualStyleBackColor = true;
            // 
            // chkStaffAllowed
            // 
            this.chkStaffAllowed.AutoSize = true;
            this.chkStaffAllowed.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkStaffAllowed.Location = new System.Drawing.Point(128, 164);
            this.chkStaffAllowed.Name = "chkStaffAllowed";
            this.chkStaffAllowed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkStaffAllowed.Size = new System.Drawing.Size(15, 14);
            this.chkStaffAllowed.TabIndex = 35;
            this.chkStaffAllowed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkStaffAllowed.UseVisualStyleBackColor = true;
            // 
            // chkBreakfastAllowed
            // 
            this.chkBreakfastAllowed.AutoSize = true;
            this.chkBreakfastAllowed.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkBreakfastAllowed.Location = new System.Drawing.Point(128, 184);
            this.chkBreakfastAllowed.Name = "chkBreakfastAllowed";
            this.chkBreakfastAllowed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkBreakfastAllowed.Size = new System.Drawing.Size(15, 14);
            this.chkBreakfastAllowed.TabIndex = 36;
            this.chkBreakfastAllowed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBreakfastAllowed.UseVisualStyleBackColor = true;
            // 
            // chkTimeLimitationActive
            // 
            this.chkTimeLimitationActive.AutoSize = true;
            this.chkTimeLimitationActive.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkTimeLimitationActive.Location = new System.Drawing.Point(128, 204);
            this.chkTimeLimitationActive.Name = "chkTimeLimitationActive";
            this.chkTimeLimitationActive.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkTimeLimitationActive.Size = new System.Drawing.Size(15, 14);
            this.chkTimeLimitationActive.TabIndex = 77;
            this.chkTimeLimitationActive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTimeLimitationActive.UseVisualStyleBackColor = true;
            this.chkTimeLimitationActive.CheckedChanged += new System.EventHandler(this.ChkTimeLimitationActive_CheckedChanged);
            // 
            // cmdEditArtikel
            // 
            this.cmdEditArtikel.Image = global::ObsaTra.Properties.Resources.Edit_On_16px;
            this.cmdEditArtikel.Location = new System.Drawing.Point(375, 3);
            this.cmdEditArtikel.Name = "cmdEditArtikel";
            this.cmdEditArtikel.Size = new System.Drawing.Size(34, 25);
            this.cmdEditArtikel.TabIndex = 7;
            this.cmdEditArtikel.UseVisualStyleBackColor = true;
            this.cmdEditArtikel.Click += new System.EventHandler(this.CmdEditArtikel_Click);
            // 
            // btnDrinkArticle
            // 
            this.tlpData.SetColumnSpan(this.btnDrinkArticle, 2);
            this.btnDrinkArticle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDrinkArticle.Image = ((System.Drawing.Image)(resources.GetObject("btnDrinkArticle.Image")));
            this.btnDrinkArticle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrinkArticle.Location = new System.Drawing.Point(128, 3);
            this.btnDrinkArticle.Name = "btnDrinkArticle";
            this.btnDrinkArticle.Size = new System.Drawing.Size(241, 25);
            this.btnDrinkArticle.TabIndex = 6;
            this.btnDrinkArticle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDrinkArticle.UseVisualStyleBackColor = true;
            this.btnDrinkArticle.Click += new System.EventHandler(this.BtnDrinkArticle_Click);
            // 
            // edtKeyDescription
            // 
            this.tlpData.SetColumnSpan(this.edtKeyDescription, 2);
            this.edtKeyDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtKeyDescription.Location = new System.Drawing.Point(128, 65);
            this.edtKeyDescription.Name = "edtKeyDescription";
            this.edtKeyDescription.Size = new System.Drawing.Size(241, 20);
            this.edtKeyDescription.TabIndex = 3;
            // 
            // lblKeyDescription
            // 
            this.lblKeyDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblKeyDescription.AutoSize = true;
            this.lblKeyDescription.Location = new System.Drawing.Point(3, 68);
            this.lblKeyDescription.Name = "lblKeyDescription";
            this.lblKeyDescription.Size = new System.Drawing.Size(88, 13);
            this.lblKeyDescription.TabIndex = 0;
            this.lblKeyDescription.Text = "lblKeyDescription";
            // 
            // lblDrinkArticle
            // 
            this.lblDrinkArticle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDrinkArticle.AutoSize = true;
            this.lblDrinkArticle.Location = new System.Drawing.Point(3, 9);
            this.lblDrinkArticle.Name = "lblDrinkArticle";
            this.lblDrinkArticle.Size = new System.Drawing.Size(71, 13);
            this.lblDrinkArticle.TabIndex = 0;
            this.lblDrinkArticle.Text = "lblDrinkArticle";
            // 
            // drpBeverageGroup
            // 
            this.tlpData.SetColumnSpan(this.drpBeverageGroup, 2);
            this.drpBeverageGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpBeverageGroup.FormattingEnabled = true;
            this.drpBeverageGroup.Location = new System.Drawing.Point(128, 276);
            this.drpBeverageGroup.Name = "drpBeverageGroup";
            this.drpBeverageGroup.Size = new System.Drawing.Size(132, 21);
            this.drpBeverageGroup.TabIndex = 110;
            // 
            // edtTimeDisabled
            // 
            this.tlpData.SetColumnSpan(this.edtTimeDisabled, 2);
            this.edtTimeDisabled.Location = new System.Drawing.Point(128, 250);
            this.edtTimeDisabled.Name = "edtTimeDisabled";
            this.edtTimeDisabled.Size = new System.Drawing.Size(132, 20);
            this.edtTimeDisabled.TabIndex = 79;
            // 
            // edtTimeEnabled
            // 
            this.tlpData.SetColumnSpan(this.edtTimeEnabled, 2);
            this.edtTimeEnabled.Location = new System.Drawing.Point(128, 224);
            this.edtTimeEnabled.Name = "edtTimeEnabled";
            this.edtTimeEnabled.Size = new System.Drawing.Size(132, 20);
            this.edtTimeEnabled.TabIndex = 78;
            // 
            // drpRestrictions
            // 
            this.tlpData.SetColumnSpan(this.drpRestrictions, 2);
            this.drpRestrictions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpRestrictions.FormattingEnabled = true;
            this.drpRestrictions.Location = new System.Drawing.Point(128, 137);
            this.drpRestrictions.Name = "drpRestrictions";
            this.drpRestrictions.Size = new System.Drawing.Size(132, 21);
            this.drpRestrictions.TabIndex = 33;
            // 
            // lblBeverageGroup
            // 
            this.lblBeverageGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBeverageGroup.AutoSize = true;
            this.lblBeverageGroup.Location = new System.Drawing.Point(3, 276);
            this.lblBeverageGroup.Name = "lblBeverageGroup";
            this.lblBeverageGroup.Size = new System.Drawing.Size(92, 13);
            this.lblBeverageGroup.TabIndex = 109;
            this.lblBeverageGroup.Text = "lblBeverageGroup";
            // 
            // lblTimeDisabled
            // 
            this.lblTimeDisabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeDisabled.AutoSize = true;
            this.lblTimeDisabled.Location = new System.Drawing.Point(3, 253);
            this.lblTimeDisabled.Name = "lblTimeDisabled";
            this.lblTimeDisabled.Size = new System.Drawing.Size(81, 13);
            this.lblTimeDisabled.TabIndex = 2;
            this.lblTimeDisabled.Text = "lblTimeDisabled";
            // 
            // lblTimeEnabled
            // 
            this.lblTimeEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeEnabled.AutoSize = true;
            this.lblTimeEnabled.Location = new System.Drawing.Point(3, 227);
            this.lblTimeEnabled.Name = "lblTimeEnabled";
            this.lblTimeEnabled.Size = new System.Drawing.Size(79, 13);
            this.lblTimeEnabled.TabIndex = 0;
            this.lblTimeEnabled.Text = "lblTimeEnabled";
            // 
            // lblTimeLimitationActive
            // 
            this.lblTimeLimitationActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeLimitationActive.AutoSize = true;
            this.lblTimeLimitationActive.Location = new System.Drawing.Point(3, 204);
            this.lblTimeLimitationActive.Name = "lblTimeLimitationActive";
            this.lblTimeLimitationActive.Size = new System.Drawing.Size(114, 13);
            this.lblTimeLimitationActive.TabIndex = 114;
            this.lblTimeLimitationActive.Text = "lblTimeLimitationActive";
            // 
            // lblBreakfastAllowed
            // 
            this.lblBreakfastAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBreakfastAllowed.AutoSize = true;
            this.lblBreakfastAllowed.Location = new System.Drawing.Point(3, 184);
            this.lblBreakfastAllowed.Name = "lblBreakfastAllowed";
            this.lblBreakfastAllowed.Size = new System.Drawing.Size(99, 13);
            this.lblBreakfastAllowed.TabIndex = 113;
            this.lblBreakfastAllowed.Text = "lblBreakfastAllowed";
            // 
            // lblStaffAllowed
            // 
            this.lblStaffAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStaffAllowed.AutoSize = true;
            this.lblStaffAllowed.Location = new System.Drawing.Point(3, 164);
            this.lblStaffAllowed.Name = "lblStaffAllowed";
            this.lblStaffAllowed.Size = new System.Drawing.Size(76, 13);
            this.lblStaffAllowed.TabIndex = 112;
            this.lblStaffAllowed.Text = "lblStaffAllowed";
            // 
            // lblRestrictions
            // 
            this.lblRestrictions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRestrictions.AutoSize = true;
            this.lblRestrictions.Location = new System.Drawing.Point(3, 141);
            this.lblRestrictions.Name = "lblRestrictions";
            this.lblRestrictions.Size = new System.Drawing.Size(72, 13);
            this.lblRestrictions.TabIndex = 34;
            this.lblRestrictions.Text = "lblRestrictions";
            // 
            // lblAutomode
            // 
            this.lblAutomode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAutomode.AutoSize = true;
            this.lblAutomode.Location = new System.Drawing.Point(3, 117);
            this.lblAutomode.Name = "lblAutomode";
            this.lblAutomode.Size = new System.Drawing.Size(65, 13);
            this.lblAutomode.TabIndex = 111;
            this.lblAutomode.Text = "lblAutomode";
            // 
            // edtPrice
            // 
            this.tlpData.SetColumnSpan(this.edtPrice, 2);
            this.edtPrice.Location = new System.Drawing.Point(128, 91);
            this.edtPrice.Name = "edtPrice";
            this.edtPrice.Size = new System.Drawing.Size(132, 20);
            this.edtPrice.TabIndex = 80;
            // 
            // edtDedicatedDescription
            // 
            this.tlpData.SetColumnSpan(this.edtDedicatedDescription, 2);
            this.edtDedicatedDescription.Location = new System.Drawing.Point(128, 34);
            this.edtDedicatedDescription.Name = "edtDedicatedDescription";
            this.edtDedicatedDescription.Size = new System.Drawing.Size(241, 20);
            this.edtDedicatedDescription.TabIndex = 118;
            // 
            // lblPrice
            // 
            this.lblPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(3, 94);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(41, 13);
            this.lblPrice.TabIndex = 0;
            this.lblPrice.Text = "lblPrice";
            // 
            // lblDedicatedDescription
            // 
            this.lblDedicatedDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDedicatedDescription.AutoSize = true;
            this.lblDedicatedDescription.Location = new System.Drawing.Point(3, 40);
            this.lblDedicatedDescription.Name = "lblDedicatedDescription";
            this.lblDedicatedDescription.Size = new System.Drawing.Size(119, 13);
            this.lblDedicatedDescription.TabIndex = 117;
            this.lblDedicatedDescription.Text = "lblDedicatedDescription";
            // 
            // button1
            // 
            this.button1.Image = global::ObsaTra.Properties.Resources.Refresh_16px;
            this.button1.Location = new System.Drawing.Point(375, 34);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(34, 25);
            this.button1.TabIndex = 119;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // lblModuleInfo
            // 
            this.lblModuleInfo.AutoSize = true;
            this.lblModuleInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModuleInfo.Location = new System.Drawing.Point(732, 32);
            this.lblModuleInfo.Name = "lblModuleInfo";
            this.lblModuleInfo.Size = new System.Drawing.Size(87, 16);
            this.lblModuleInfo.TabIndex = 115;
            this.lblModuleInfo.Text = "lblModuleInfo";
            // 
            // tlpModule
            // 
            this.tlpModule.AutoSize = true;
            this.tlpModule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpModule.ColumnCount = 1;
            this.tlpModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpModule.Controls.Add(this.checkBox1, 0, 0);
            this.tlpModule.Location = new System.Drawing.Point(585, 30);
            this.tlpModule.Name = "tlpModule";
            this.tlpModule.RowCount = 2;
            this.tlpModule.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpModule.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpModule.Size = new System.Drawing.Size(86, 46);
            this.tlpModule.TabIndex = 116;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(3, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 17);
            this.checkBox1.TabIndex = 117;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.ChkbxModule_CheckedChanged);
            // 
            // lblModule
            // 
            this.lblModule.AutoSize = true;
            this.lblModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModule.Location = new System.Drawing.Point(582, 3);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(66, 16);
            this.lblModule.TabIndex = 117;
            this.lblModule.Text = "lblModule";
            // 
            // UcCodeCapKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblModule);
            this.Controls.Add(this.tlpModule);
            this.Controls.Add(this.grpPouringTransponders);
            this.Controls.Add(this.tlpData);
            this.Controls.Add(this.lblModuleInfo);
            this.Name = "UcCodeCapKey";
            this.Size = new System.Drawing.Size(823, 531);
            this.grpPouringTransponders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPouringTransponders)).EndInit();
            this.tlpData.ResumeLayout(false);
            this.tlpData.PerformLayout();
            this.tlpModule.ResumeLayout(false);
            this.tlpModule.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpData;
        private System.Windows.Forms.Label lblDrinkArticle;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblKeyDescription;
        private System.Windows.Forms.TextBox edtKeyDescription;
        private System.Windows.Forms.CheckBox chkAutomode;
        private System.Windows.Forms.Label lblTimeEnabled;
        private System.Windows.Forms.Label lblTimeDisabled;
        private System.Windows.Forms.Button cmdEditArtikel;
        private System.Windows.Forms.Label lblRestrictions;
        private System.Windows.Forms.ComboBox drpRestrictions;
        private System.Windows.Forms.CheckBox chkStaffAllowed;
        private System.Windows.Forms.CheckBox chkBreakfastAllowed;
        private System.Windows.Forms.CheckBox chkTimeLimitationActive;
        private System.Windows.Forms.TextBox edtTimeEnabled;
        private System.Windows.Forms.TextBox edtTimeDisabled;
        private System.Windows.Forms.TextBox edtPrice;
        private System.Windows.Forms.ComboBox drpBeverageGroup;
        private System.Windows.Forms.Label lblBeverageGroup;
        private System.Windows.Forms.GroupBox grpPouringTransponders;
        private System.Windows.Forms.DataGridView dgvPouringTransponders;
        private System.Windows.Forms.Label lblAutomode;
        private System.Windows.Forms.Label lblStaffAllowed;
        private System.Windows.Forms.Label lblBreakfastAllowed;
        private System.Windows.Forms.Label lblTimeLimitationActive;
        private System.Windows.Forms.Button btnDrinkArticle;
        private System.Windows.Forms.Label lblModuleInfo;
        private System.Windows.Forms.TableLayoutPanel tlpModule;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label lblDedicatedDescription;
        private System.Windows.Forms.TextBox edtDedicatedDescription;
        private System.Windows.Forms.Label lblModule;
        private System.Windows.Forms.Button button1;
    }
}
