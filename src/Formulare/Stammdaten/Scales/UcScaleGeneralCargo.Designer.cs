namespace ObsaTra.Formulare.Stammdaten.Scales
{
    partial class UcScaleGeneralCargo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcScaleGeneralCargo));
            this.pnlNoData = new System.Windows.Forms.Panel();
            this.lblNoData = new System.Windows.Forms.Label();
            this.tlpPrice = new System.Windows.Forms.TableLayoutPanel();
            this.edtPrice = new System.Windows.Forms.TextBox();
            this.drpPriceGroup = new System.Windows.Forms.ComboBox();
            this.lblPriceValue = new System.Windows.Forms.Label();
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.lblWaage = new System.Windows.Forms.Label();
            this.lblScaleDescription = new System.Windows.Forms.Label();
            this.grbArtikel = new System.Windows.Forms.GroupBox();
            this.tlpArtikel = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelectDrinkArticle = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.edtDescription = new System.Windows.Forms.TextBox();
            this.cmdSelectDrinkArticle = new System.Windows.Forms.Button();
            this.btnRemoveArtikel = new System.Windows.Forms.Button();
            this.btnEditArtikel = new System.Windows.Forms.Button();
            this.grbTasteneinstellungen = new System.Windows.Forms.GroupBox();
            this.tlpTasteneinstellungen = new System.Windows.Forms.TableLayoutPanel();
            this.edtTimeEnabled = new System.Windows.Forms.TextBox();
            this.lblTimeEnabled = new System.Windows.Forms.Label();
            this.lblTimeDisabled = new System.Windows.Forms.Label();
            this.lblRestrictions = new System.Windows.Forms.Label();
            this.chkTimeLimitationActive = new System.Windows.Forms.CheckBox();
            this.drpRestrictions = new System.Windows.Forms.ComboBox();
            this.lblTimeLimitationActive = new System.Windows.Forms.Label();
            this.edtTimeDisabled = new System.Windows.Forms.TextBox();
            this.chkBreakfastAllowed = new System.Windows.Forms.CheckBox();
            this.lblBreakfastAllowed = new System.Windows.Forms.Label();
            this.chkStaffAllowed = new System.Windows.Forms.CheckBox();
            this.lblStaffAllowed = new System.Windows.Forms.Label();
            this.grbWeitereGültigeKredite = new System.Windows.Forms.GroupBox();
            this.lblAdditionalArticle = new System.Windows.Forms.Label();
            this.tlpWeitereGültigeKrediteZugewiesen = new System.Windows.Forms.TableLayoutPanel();
            this.dgvAdditionalArticle = new System.Windows.Forms.DataGridView();
            this.cmdAddAdditionalArticle = new System.Windows.Forms.Button();
            this.pnlNoData.SuspendLayout();
            this.tlpPrice.SuspendLayout();
            this.tlpGlobal.SuspendLayout();
            this.grbArtikel.SuspendLayout();
            this.tlpArtikel.SuspendLayout();
            this.grbTasteneinstellungen.SuspendLayout();
            this.tlpTasteneinstellungen.SuspendLayout();
            this.grbWeitereGültigeKredite.SuspendLayout();
            this.tlpWeitereGültigeKrediteZugewiesen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdditionalArticle)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlNoData
            // 
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(13, 526);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(570, 61);
            this.pnlNoData.TabIndex = 1;
            this.pnlNoData.Visible = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoSize = true;
            this.lblNoData.Location = new System.Drawing.Point(6, 10);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(176, 13);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "Legen Sie zuerst eine äödäöldcäöld";
            // 
            // tlpPrice
            // 
            this.tlpPrice.AutoSize = true;
            this.tlpPrice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpPrice.ColumnCount = 3;
            this.tlpPrice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPrice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPrice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPrice.Controls.Add(this.edtPrice, 0, 0);
            this.tlpPrice.Controls.Add(this.drpPriceGroup, 1, 0);
            this.tlpPrice.Controls.Add(this.lblPriceValue, 2, 0);
            this.tlpPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrice.Location = new System.Drawing.Point(107, 29);
            this.tlpPrice.Margin = new System.Windows.Forms.Padding(0);
            this.tlpPrice.Name = "tlpPrice";
            this.tlpPrice.RowCount = 1;
            this.tlpPrice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrice.Size = new System.Drawing.Size(351, 25);
            this.tlpPrice.TabIndex = 10;
            // 
            // edtPrice
            // 
            this.edtPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edtPrice.Location = new System.Drawing.Point(0, 2);
            this.edtPrice.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.edtPrice.Name = "edtPrice";
            this.edtPrice.Size = new System.Drawing.Size(105, 20);
            this.edtPrice.TabIndex = 3;
            // 
            // drpPriceGroup
            // 
            this.drpPriceGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpPriceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpPriceGroup.FormattingEnabled = true;
            this.drpPriceGroup.Location = new System.Drawing.Point(105, 2);
            this.drpPriceGroup.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.drpPriceGroup.Name = "drpPriceGroup";
            this.drpPriceGroup.Size = new System.Drawing.Size(70, 21);
            this.drpPriceGroup.TabIndex = 11;
            this.drpPriceGroup.SelectedIndexChanged += new System.EventHandler(this.DrpPriceGroup_SelectedIndexChanged);
            // 
            // lblPriceValue
            // 
            this.lblPriceValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPriceValue.AutoSize = true;
            this.lblPriceValue.Location = new System.Drawing.Point(180, 8);
            this.lblPriceValue.Margin = new System.Windows.Forms.Padding(5, 4, 0, 0);
            this.lblPriceValue.Name = "lblPriceValue";
            this.lblPriceValue.Size = new System.Drawing.Size(68, 13);
            this.lblPriceValue.TabIndex = 12;
            this.lblPriceValue.Text = "lblPriceValue";
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.ColumnCount = 2;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Controls.Add(this.lblWaage, 0, 0);
            this.tlpGlobal.Controls.Add(this.lblScaleDescription, 1, 0);
            this.tlpGlobal.Controls.Add(this.grbArtikel, 0, 1);
            this.tlpGlobal.Controls.Add(this.grbTasteneinstellungen, 0, 3);
            this.tlpGlobal.Controls.Add(this.grbWeitereGültigeKredite, 0, 5);
            this.tlpGlobal.Location = new System.Drawing.Point(13, 15);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 7;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(570, 493);
            this.tlpGlobal.TabIndex = 0;
            // 
            // lblWaage
            // 
            this.lblWaage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWaage.AutoSize = true;
            this.lblWaage.Location = new System.Drawing.Point(3, 8);
            this.lblWaage.Name = "lblWaage";
            this.lblWaage.Size = new System.Drawing.Size(42, 13);
            this.lblWaage.TabIndex = 0;
            this.lblWaage.Text = "Waage";
            // 
            // lblScaleDescription
            // 
            this.lblScaleDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblScaleDescription.AutoSize = true;
            this.lblScaleDescription.Location = new System.Drawing.Point(51, 8);
            this.lblScaleDescription.Name = "lblScaleDescription";
            this.lblScaleDescription.Size = new System.Drawing.Size(42, 13);
            this.lblScaleDescription.TabIndex = 0;
            this.lblScaleDescription.Text = "Waage";
            // 
            // grbArtikel
            // 
            this.grbArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpGlobal.SetColumnSpan(this.grbArtikel, 2);
            this.grbArtikel.Controls.Add(this.tlpArtikel);
            this.grbArtikel.Location = new System.Drawing.Point(3, 33);
            this.grbArtikel.Name = "grbArtikel";
            this.grbArtikel.Size = new System.Drawing.Size(567, 102);
            this.grbArtikel.TabIndex = 0;
            this.grbArtikel.TabStop = false;
            // 
            // tlpArtikel
            // 
            this.tlpArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArtikel.ColumnCount = 5;
            this.tlpArtikel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpArtikel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpArtikel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpArtikel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpArtikel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpArtikel.Controls.Add(this.lblSelectDrinkArticle, 0, 0);
            this.tlpArtikel.Controls.Add(this.lblPrice, 0, 1);
            this.tlpArtikel.Controls.Add(this.lblDescription, 0, 2);
            this.tlpArtikel.Controls.Add(this.edtDescription, 1, 2);
            this.tlpArtikel.Controls.Add(this.tlpPrice, 1, 1);
            this.tlpArtikel.Controls.Add(this.cmdSelectDrinkArticle, 1, 0);
            this.tlpArtikel.Controls.Add(this.btnRemoveArtikel, 3, 0);
            this.tlpArtikel.Controls.Add(this.btnEditArtikel, 2, 0);
            this.tlpArtikel.Location = new System.Drawing.Point(3, 16);
            this.tlpArtikel.Name = "tlpArtikel";
            this.tlpArtikel.RowCount = 4;
            this.tlpArtikel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpArtikel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpArtikel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpArtikel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpArtikel.Size = new System.Drawing.Size(558, 80);
            this.tlpArtikel.TabIndex = 0;
            // 
            // lblSelectDrinkArticle
            // 
            this.lblSelectDrinkArticle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSelectDrinkArticle.AutoSize = true;
            this.lblSelectDrinkArticle.Location = new System.Drawing.Point(3, 8);
            this.lblSelectDrinkArticle.Name = "lblSelectDrinkArticle";
            this.lblSelectDrinkArticle.Size = new System.Drawing.Size(101, 13);
            this.lblSelectDrinkArticle.TabIndex = 0;
            this.lblSelectDrinkArticle.Text = "lblSelectDrinkArticle";
            // 
            // lblPrice
            // 
            this.lblPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(3, 35);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(41, 13);
            this.lblPrice.TabIndex = 0;
            this.lblPrice.Text = "lblPrice";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(3, 60);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "lblDescription";
            // 
            // edtDescription
            // 
            this.edtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtDescription.Location = new System.Drawing.Point(110, 57);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new System.Drawing.Size(345, 20);
            this.edtDescription.TabIndex = 4;
            // 
            // cmdSelectDrinkArticle
            // 
            this.cmdSelectDrinkArticle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdSelectDrinkArticle.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelectDrinkArticle.Image")));
            this.cmdSelectDrinkArticle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSelectDrinkArticle.Location = new System.Drawing.Point(110, 3);
            this.cmdSelectDrinkArticle.Name = "cmdSelectDrinkArticle";
            this.cmdSelectDrinkArticle.Size = new System.Drawing.Size(345, 23);
            this.cmdSelectDrinkArticle.TabIndex = 0;
            this.cmdSelectDrinkArticle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSelectDrinkArticle.UseVisualStyleBackColor = true;
            this.cmdSelectDrinkArticle.Click += new System.EventHandler(this.CmdSelectDrinkArticle_Click);
            // 
            // btnRemoveArtikel
            // 
            this.btnRemoveArtikel.BackgroundImage = global::ObsaTra.Properties.Resources.Abbruch_On_16px;
            this.btnRemoveArtikel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRemoveArtikel.Location = new System.Drawing.Point(511, 3);
            this.btnRemoveArtikel.Name = "btnRemoveArtikel";
            this.btnRemoveArtikel.Size = new System.Drawing.Size(44, 23);
            this.btnRemoveArtikel.TabIndex = 2;
            this.btnRemoveArtikel.Text = "...";
            this.btnRemoveArtikel.UseVisualStyleBackColor = true;
            this.btnRemoveArtikel.Click += new System.EventHandler(this.CmdArtikelRemove_Click);
            // 
            // btnEditArtikel
            // 
            this.btnEditArtikel.Image = ((System.Drawing.Image)(resources.GetObject("btnEditArtikel.Image")));
            this.btnEditArtikel.Location = new System.Drawing.Point(461, 3);
            this.btnEditArtikel.Name = "btnEditArtikel";
            this.btnEditArtikel.Size = new System.Drawing.Size(44, 23);
            this.btnEditArtikel.TabIndex = 1;
            this.btnEditArtikel.UseVisualStyleBackColor = true;
            this.btnEditArtikel.Click += new System.EventHandler(this.BtnEditArtikel_Click);
            // 
            // grbTasteneinstellungen
            // 
            this.grbTasteneinstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpGlobal.SetColumnSpan(this.grbTasteneinstellungen, 2);
            this.grbTasteneinstellungen.Controls.Add(this.tlpTasteneinstellungen);
            this.grbTasteneinstellungen.Location = new System.Drawing.Point(3, 151);
            this.grbTasteneinstellungen.Name = "grbTasteneinstellungen";
            this.grbTasteneinstellungen.Size = new System.Drawing.Size(567, 134);
            this.grbTasteneinstellungen.TabIndex = 1;
            this.grbTasteneinstellungen.TabStop = false;
            this.grbTasteneinstellungen.Text = "grbTasteneinstellungen";
            // 
            // tlpTasteneinstellungen
            // 
            this.tlpTasteneinstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTasteneinstellungen.ColumnCount = 6;
            this.tlpTasteneinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTasteneinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTasteneinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTasteneinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTasteneinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTasteneinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTasteneinstellungen.Controls.Add(this.edtTimeEnabled, 3, 1);
            this.tlpTasteneinstellungen.Controls.Add(this.lblTimeEnabled, 2, 1);
            this.tlpTasteneinstellungen.Controls.Add(this.lblTimeDisabled, 4, 1);
            this.tlpTasteneinstellungen.Controls.Add(this.lblRestrictions, 0, 0);
            this.tlpTasteneinstellungen.Controls.Add(this.chkTimeLimitationActive, 1, 1);
            this.tlpTasteneinstellungen.Controls.Add(this.drpRestrictions, 1, 0);
            this.tlpTasteneinstellungen.Controls.Add(this.lblTimeLimitationActive, 0, 1);
            this.tlpTasteneinstellungen.Controls.Add(this.edtTimeDisabled, 5, 1);
            this.tlpTasteneinstellungen.Controls.Add(this.chkBreakfastAllowed, 1, 2);
            this.tlpTasteneinstellungen.Controls.Add(this.lblBreakfastAllowed, 0, 2);
            this.tlpTasteneinstellungen.Controls.Add(this.lblStaffAllowed, 0, 3);
            this.tlpTasteneinstellungen.Controls.Add(this.chkStaffAllowed, 1, 3);
            this.tlpTasteneinstellungen.Location = new System.Drawing.Point(3, 16);
            this.tlpTasteneinstellungen.Name = "tlpTasteneinstellungen";
            this.tlpTasteneinstellungen.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.tlpTasteneinstellungen.RowCount = 4;
            this.tlpTasteneinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTasteneinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTasteneinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTasteneinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTasteneinstellungen.Size = new System.Drawing.Size(555, 103);
            this.tlpTasteneinstellungen.TabIndex = 0;
            // 
            // edtTimeEnabled
            // 
            this.edtTimeEnabled.Location = new System.Drawing.Point(229, 40);
            this.edtTimeEnabled.Name = "edtTimeEnabled";
            this.edtTimeEnabled.Size = new System.Drawing.Size(72, 20);
            this.edtTimeEnabled.TabIndex = 2;
            // 
            // lblTimeEnabled
            // 
            this.lblTimeEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeEnabled.AutoSize = true;
            this.lblTimeEnabled.Location = new System.Drawing.Point(144, 43);
            this.lblTimeEnabled.Name = "lblTimeEnabled";
            this.lblTimeEnabled.Size = new System.Drawing.Size(79, 13);
            this.lblTimeEnabled.TabIndex = 0;
            this.lblTimeEnabled.Text = "lblTimeEnabled";
            // 
            // lblTimeDisabled
            // 
            this.lblTimeDisabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeDisabled.AutoSize = true;
            this.lblTimeDisabled.Location = new System.Drawing.Point(307, 43);
            this.lblTimeDisabled.Name = "lblTimeDisabled";
            this.lblTimeDisabled.Size = new System.Drawing.Size(120, 13);
            this.lblTimeDisabled.TabIndex = 0;
            this.lblTimeDisabled.Text = "Gesperrt nach (HH:MM)";
            // 
            // lblRestrictions
            // 
            this.lblRestrictions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRestrictions.AutoSize = true;
            this.lblRestrictions.Location = new System.Drawing.Point(3, 17);
            this.lblRestrictions.Name = "lblRestrictions";
            this.lblRestrictions.Size = new System.Drawing.Size(72, 13);
            this.lblRestrictions.TabIndex = 0;
            this.lblRestrictions.Text = "lblRestrictions";
            // 
            // chkTimeLimitationActive
            // 
            this.chkTimeLimitationActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTimeLimitationActive.AutoSize = true;
            this.chkTimeLimitationActive.Location = new System.Drawing.Point(123, 43);
            this.chkTimeLimitationActive.Name = "chkTimeLimitationActive";
            this.chkTimeLimitationActive.Size = new System.Drawing.Size(15, 14);
            this.chkTimeLimitationActive.TabIndex = 1;
            this.chkTimeLimitationActive.UseVisualStyleBackColor = true;
            this.chkTimeLimitationActive.CheckedChanged += new System.EventHandler(this.ChkZeitbegrenzung_CheckedChanged);
            // 
            // drpRestrictions
            // 
            this.tlpTasteneinstellungen.SetColumnSpan(this.drpRestrictions, 5);
            this.drpRestrictions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpRestrictions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpRestrictions.FormattingEnabled = true;
            this.drpRestrictions.Location = new System.Drawing.Point(123, 13);
            this.drpRestrictions.Name = "drpRestrictions";
            this.drpRestrictions.Size = new System.Drawing.Size(429, 21);
            this.drpRestrictions.TabIndex = 0;
            // 
            // lblTimeLimitationActive
            // 
            this.lblTimeLimitationActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeLimitationActive.AutoSize = true;
            this.lblTimeLimitationActive.Location = new System.Drawing.Point(3, 43);
            this.lblTimeLimitationActive.Name = "lblTimeLimitationActive";
            this.lblTimeLimitationActive.Size = new System.Drawing.Size(114, 13);
            this.lblTimeLimitationActive.TabIndex = 0;
            this.lblTimeLimitationActive.Text = "lblTimeLimitationActive";
            // 
            // edtTimeDisabled
            // 
            this.edtTimeDisabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtTimeDisabled.Location = new System.Drawing.Point(433, 40);
            this.edtTimeDisabled.Name = "edtTimeDisabled";
            this.edtTimeDisabled.Size = new System.Drawing.Size(119, 20);
            this.edtTimeDisabled.TabIndex = 3;
            // 
            // chkBreakfastAllowed
            // 
            this.chkBreakfastAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkBreakfastAllowed.AutoSize = true;
            this.chkBreakfastAllowed.Location = new System.Drawing.Point(123, 66);
            this.chkBreakfastAllowed.Name = "chkBreakfastAllowed";
            this.chkBreakfastAllowed.Size = new System.Drawing.Size(15, 14);
            this.chkBreakfastAllowed.TabIndex = 4;
            this.chkBreakfastAllowed.UseVisualStyleBackColor = true;
            // 
            // lblBreakfastAllowed
            // 
            this.lblBreakfastAllowed.AutoSize = true;
            this.lblBreakfastAllowed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBreakfastAllowed.Location = new System.Drawing.Point(3, 63);
            this.lblBreakfastAllowed.Name = "lblBreakfastAllowed";
            this.lblBreakfastAllowed.Size = new System.Drawing.Size(114, 20);
            this.lblBreakfastAllowed.TabIndex = 3;
            this.lblBreakfastAllowed.Text = "lblBreakfastAllowed";
            // 
            // chkStaffAllowed
            // 
            this.chkStaffAllowed.AutoSize = true;
            this.chkStaffAllowed.Location = new System.Drawing.Point(123, 86);
            this.chkStaffAllowed.Name = "chkStaffAllowed";
            this.chkStaffAllowed.Size = new System.Drawing.Size(15, 14);
            this.chkStaffAllowed.TabIndex = 5;
            this.chkStaffAllowed.UseVisualStyleBackColor = true;
            // 
            // lblStaffAllowed
            // 
            this.lblStaffAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStaffAllowed.AutoSize = true;
            this.lblStaffAllowed.Location = new System.Drawing.Point(3, 86);
            this.lblStaffAllowed.Name = "lblStaffAllowed";
            this.lblStaffAllowed.Size = new System.Drawing.Size(76, 13);
            this.lblStaffAllowed.TabIndex = 4;
            this.lblStaffAllowed.Text = "lblStaffAllowed";
            // 
            // grbWeitereGültigeKredite
            // 
            this.tlpGlobal.SetColumnSpan(this.grbWeitereGültigeKredite, 2);
            this.grbWeitereGültigeKredite.Controls.Add(this.lblAdditionalArticle);
            this.grbWeitereGültigeKredite.Controls.Add(this.tlpWeitereGültigeKrediteZugewiesen);
            this.grbWeitereGültigeKredite.Location = new System.Drawing.Point(3, 301);
            this.grbWeitereGültigeKredite.Name = "grbWeitereGültigeKredite";
            this.grbWeitereGültigeKredite.Size = new System.Drawing.Size(561, 171);
            this.grbWeitereGültigeKredite.TabIndex = 2;
            this.grbWeitereGültigeKredite.TabStop = false;
            // 
            // lblAdditionalArticle
            // 
            this.lblAdditionalArticle.AutoSize = true;
            this.lblAdditionalArticle.Location = new System.Drawing.Point(7, 0);
            this.lblAdditionalArticle.Name = "lblAdditionalArticle";
            this.lblAdditionalArticle.Size = new System.Drawing.Size(92, 13);
            this.lblAdditionalArticle.TabIndex = 12;
            this.lblAdditionalArticle.Text = "lblAdditionalArticle";
            // 
            // tlpWeitereGültigeKrediteZugewiesen
            // 
            this.tlpWeitereGültigeKrediteZugewiesen.ColumnCount = 1;
            this.tlpWeitereGültigeKrediteZugewiesen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWeitereGültigeKrediteZugewiesen.Controls.Add(this.dgvAdditionalArticle, 0, 1);
            this.tlpWeitereGültigeKrediteZugewiesen.Controls.Add(this.cmdAddAdditionalArticle, 0, 0);
            this.tlpWeitereGültigeKrediteZugewiesen.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpWeitereGültigeKrediteZugewiesen.Location = new System.Drawing.Point(3, 16);
            this.tlpWeitereGültigeKrediteZugewiesen.Name = "tlpWeitereGültigeKrediteZugewiesen";
            this.tlpWeitereGültigeKrediteZugewiesen.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.tlpWeitereGültigeKrediteZugewiesen.RowCount = 2;
            this.tlpWeitereGültigeKrediteZugewiesen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpWeitereGültigeKrediteZugewiesen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpWeitereGültigeKrediteZugewiesen.Size = new System.Drawing.Size(555, 152);
            this.tlpWeitereGültigeKrediteZugewiesen.TabIndex = 11;
            // 
            // dgvAdditionalArticle
            // 
            this.dgvAdditionalArticle.AllowUserToAddRows = false;
            this.dgvAdditionalArticle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAdditionalArticle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAdditionalArticle.Location = new System.Drawing.Point(3, 42);
            this.dgvAdditionalArticle.Name = "dgvAdditionalArticle";
            this.dgvAdditionalArticle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAdditionalArticle.Size = new System.Drawing.Size(549, 107);
            this.dgvAdditionalArticle.TabIndex = 1;
            this.dgvAdditionalArticle.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvAdditionalArticle_CellClick);
            this.dgvAdditionalArticle.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvAdditionalArticle_CellMouseEnter);
            this.dgvAdditionalArticle.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.DgvAdditionalArticle_UserDeletingRow);
            // 
            // cmdAddAdditionalArticle
            // 
            this.cmdAddAdditionalArticle.BackgroundImage = global::ObsaTra.Properties.Resources.Add_On_16px;
            this.cmdAddAdditionalArticle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdAddAdditionalArticle.Location = new System.Drawing.Point(3, 13);
            this.cmdAddAdditionalArticle.Name = "cmdAddAdditionalArticle";
            this.cmdAddAdditionalArticle.Size = new System.Drawing.Size(113, 23);
            this.cmdAddAdditionalArticle.TabIndex = 0;
            this.cmdAddAdditionalArticle.UseVisualStyleBackColor = true;
            this.cmdAddAdditionalArticle.Click += new System.EventHandler(this.CmdAddAdditionalArticle_Click);
            // 
            // UcScaleGeneralCargo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pnlNoData);
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcScaleGeneralCargo";
            this.Size = new System.Drawing.Size(613, 629);
            this.pnlNoData.ResumeLayout(false);
            this.pnlNoData.PerformLayout();
            this.tlpPrice.ResumeLayout(false);
            this.tlpPrice.PerformLayout();
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.grbArtikel.ResumeLayout(false);
            this.tlpArtikel.ResumeLayout(false);
            this.tlpArtikel.PerformLayout();
            this.grbTasteneinstellungen.ResumeLayout(false);
            this.tlpTasteneinstellungen.ResumeLayout(false);
            this.tlpTasteneinstellungen.PerformLayout();
            this.grbWeitereGültigeKredite.ResumeLayout(false);
            this.grbWeitereGültigeKredite.PerformLayout();
            this.tlpWeitereGültigeKrediteZugewiesen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdditionalArticle)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpGlobal;
        private System.Windows.Forms.Label lblWaage;
        private System.Windows.Forms.GroupBox grbWeitereGültigeKredite;
        private System.Windows.Forms.TableLayoutPanel tlpWeitereGültigeKrediteZugewiesen;
        private System.Windows.Forms.Button cmdAddAdditionalArticle;
        private System.Windows.Forms.GroupBox grbArtikel;
        private System.Windows.Forms.TableLayoutPanel tlpArtikel;
        private System.Windows.Forms.Label lblSelectDrinkArticle;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox edtDescription;
        private System.Windows.Forms.Button btnRemoveArtikel;
        private System.Windows.Forms.GroupBox grbTasteneinstellungen;
        private System.Windows.Forms.TableLayoutPanel tlpTasteneinstellungen;
        private System.Windows.Forms.Label lblRestrictions;
        private System.Windows.Forms.ComboBox drpRestrictions;
        private System.Windows.Forms.Label lblTimeLimitationActive;
        private System.Windows.Forms.Label lblTimeEnabled;
        private System.Windows.Forms.CheckBox chkTimeLimitationActive;
        private System.Windows.Forms.TextBox edtTimeEnabled;
        private System.Windows.Forms.Label lblTimeDisabled;
        private System.Windows.Forms.TextBox edtTimeDisabled;
        private System.Windows.Forms.CheckBox chkBreakfastAllowed;
        private System.Windows.Forms.CheckBox chkStaffAllowed;
        private System.Windows.Forms.DataGridView dgvAdditionalArticle;
        private System.Windows.Forms.Label lblScaleDescription;
        private System.Windows.Forms.Panel pnlNoData;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.TableLayoutPanel tlpPrice;
        private System.Windows.Forms.ComboBox drpPriceGroup;
        private System.Windows.Forms.Label lblPriceValue;
        private System.Windows.Forms.TextBox edtPrice;
        private System.Windows.Forms.Button cmdSelectDrinkArticle;
        private System.Windows.Forms.Label lblBreakfastAllowed;
        private System.Windows.Forms.Label lblStaffAllowed;
        private System.Windows.Forms.Label lblAdditionalArticle;
        private System.Windows.Forms.Button btnEditArtikel;
    }
}
