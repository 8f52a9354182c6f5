namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    partial class UcProductKeyDevice
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            this.DisposeUc();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcProductKeyDevice));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tlpKeyBaseData = new System.Windows.Forms.TableLayoutPanel();
            this.drpRestrictions = new System.Windows.Forms.ComboBox();
            this.btnDrinkArticle = new System.Windows.Forms.Button();
            this.lblThis = new System.Windows.Forms.Label();
            this.drpPriceGroup = new System.Windows.Forms.ComboBox();
            this.lblAdditionalSettings = new System.Windows.Forms.Label();
            this.btnAdditionalSettings = new System.Windows.Forms.Button();
            this.edtPrice = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblDrinkArticle = new System.Windows.Forms.Label();
            this.lblSequenceNumber = new System.Windows.Forms.Label();
            this.nmSequenceNumber = new System.Windows.Forms.NumericUpDown();
            this.pnlNumberInfo = new System.Windows.Forms.Panel();
            this.lblPageNumber = new System.Windows.Forms.Label();
            this.lblRestrictions = new System.Windows.Forms.Label();
            this.lblStaffAllowed = new System.Windows.Forms.Label();
            this.lblBreakfastAllowed = new System.Windows.Forms.Label();
            this.chkStaffAllowed = new System.Windows.Forms.CheckBox();
            this.chkBreakfastAllowed = new System.Windows.Forms.CheckBox();
            this.cmbxCount = new System.Windows.Forms.ComboBox();
            this.btnEditArticle = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.pnlAdditionalData = new System.Windows.Forms.Panel();
            this.dtgrdAdditionalValidArticles = new System.Windows.Forms.DataGridView();
            this.column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlPoolHeader = new System.Windows.Forms.Panel();
            this.btnAddAdditionalArt = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tlpKeyBaseData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmSequenceNumber)).BeginInit();
            this.pnlNumberInfo.SuspendLayout();
            this.pnlAdditionalData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgrdAdditionalValidArticles)).BeginInit();
            this.pnlPoolHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tlpKeyBaseData);
            this.splitContainer1.Panel2.Controls.Add(this.pnlAdditionalData);
            this.splitContainer1.Size = new System.Drawing.Size(1254, 616);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.Paint += new System.Windows.Forms.PaintEventHandler(this.SplitContainer1_Paint);
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitContainer1_SplitterMoved);
            // 
            // tlpKeyBaseData
            // 
            this.tlpKeyBaseData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpKeyBaseData.ColumnCount = 15;
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 148F));
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 378F));
            this.tlpKeyBaseData.Controls.Add(this.drpRestrictions, 9, 0);
            this.tlpKeyBaseData.Controls.Add(this.btnDrinkArticle, 1, 1);
            this.tlpKeyBaseData.Controls.Add(this.lblThis, 13, 0);
            this.tlpKeyBaseData.Controls.Add(this.drpPriceGroup, 1, 3);
            this.tlpKeyBaseData.Controls.Add(this.lblAdditionalSettings, 8, 6);
            this.tlpKeyBaseData.Controls.Add(this.btnAdditionalSettings, 9, 6);
            this.tlpKeyBaseData.Controls.Add(this.edtPrice, 2, 3);
            this.tlpKeyBaseData.Controls.Add(this.lblPrice, 0, 3);
            this.tlpKeyBaseData.Controls.Add(this.lblDrinkArticle, 0, 1);
            this.tlpKeyBaseData.Controls.Add(this.lblSequenceNumber, 0, 0);
            this.tlpKeyBaseData.Controls.Add(this.nmSequenceNumber, 1, 0);
            this.tlpKeyBaseData.Controls.Add(this.pnlNumberInfo, 2, 0);
            this.tlpKeyBaseData.Controls.Add(this.lblRestrictions, 8, 0);
            this.tlpKeyBaseData.Controls.Add(this.lblStaffAllowed, 8, 1);
            this.tlpKeyBaseData.Controls.Add(this.lblBreakfastAllowed, 8, 3);
            this.tlpKeyBaseData.Controls.Add(this.chkStaffAllowed, 9, 1);
            this.tlpKeyBaseData.Controls.Add(this.chkBreakfastAllowed, 9, 3);
            this.tlpKeyBaseData.Controls.Add(this.cmbxCount, 1, 6);
            this.tlpKeyBaseData.Controls.Add(this.btnEditArticle, 4, 1);
            this.tlpKeyBaseData.Controls.Add(this.lblCount, 0, 6);
            this.tlpKeyBaseData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpKeyBaseData.Location = new System.Drawing.Point(0, 0);
            this.tlpKeyBaseData.Name = "tlpKeyBaseData";
            this.tlpKeyBaseData.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tlpKeyBaseData.RowCount = 10;
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpKeyBaseData.Size = new System.Drawing.Size(1254, 216);
            this.tlpKeyBaseData.TabIndex = 2;
            // 
            // drpRestrictions
            // 
            this.tlpKeyBaseData.SetColumnSpan(this.drpRestrictions, 3);
            this.drpRestrictions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpRestrictions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpRestrictions.FormattingEnabled = true;
            this.drpRestrictions.Location = new System.Drawing.Point(575, 3);
            this.drpRestrictions.Name = "drpRestrictions";
            this.drpRestrictions.Size = new System.Drawing.Size(150, 21);
            this.drpRestrictions.TabIndex = 1;
            // 
            // btnDrinkArticle
            // 
            this.tlpKeyBaseData.SetColumnSpan(this.btnDrinkArticle, 3);
            this.btnDrinkArticle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDrinkArticle.Image = ((System.Drawing.Image)(resources.GetObject("btnDrinkArticle.Image")));
            this.btnDrinkArticle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrinkArticle.Location = new System.Drawing.Point(115, 33);
            this.btnDrinkArticle.Name = "btnDrinkArticle";
            this.btnDrinkArticle.Size = new System.Drawing.Size(245, 24);
            this.btnDrinkArticle.TabIndex = 3;
            this.btnDrinkArticle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDrinkArticle.UseVisualStyleBackColor = true;
            // 
            // lblThis
            // 
            this.lblThis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblThis.AutoSize = true;
            this.tlpKeyBaseData.SetColumnSpan(this.lblThis, 2);
            this.lblThis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThis.Location = new System.Drawing.Point(731, 7);
            this.lblThis.Name = "lblThis";
            this.lblThis.Size = new System.Drawing.Size(54, 16);
            this.lblThis.TabIndex = 117;
            this.lblThis.Text = "lblThis";
            // 
            // drpPriceGroup
            // 
            this.drpPriceGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpPriceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpPriceGroup.FormattingEnabled = true;
            this.drpPriceGroup.Location = new System.Drawing.Point(115, 63);
            this.drpPriceGroup.Name = "drpPriceGroup";
            this.drpPriceGroup.Size = new System.Drawing.Size(57, 21);
            this.drpPriceGroup.TabIndex = 122;
            // 
            // lblAdditionalSettings
            // 
            this.lblAdditionalSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAdditionalSettings.AutoSize = true;
            this.lblAdditionalSettings.Location = new System.Drawing.Point(468, 115);
            this.lblAdditionalSettings.Name = "lblAdditionalSettings";
            this.lblAdditionalSettings.Size = new System.Drawing.Size(101, 13);
            this.lblAdditionalSettings.TabIndex = 123;
            this.lblAdditionalSettings.Text = "lblAdditionalSettings";
            // 
            // btnAdditionalSettings
            // 
            this.btnAdditionalSettings.AutoSize = true;
            this.tlpKeyBaseData.SetColumnSpan(this.btnAdditionalSettings, 5);
            this.btnAdditionalSettings.Image = global::ObsaTra.Properties.Resources.Edit_On_16px;
            this.btnAdditionalSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdditionalSettings.Location = new System.Drawing.Point(575, 110);
            this.btnAdditionalSettings.Name = "btnAdditionalSettings";
            this.btnAdditionalSettings.Size = new System.Drawing.Size(132, 23);
            this.btnAdditionalSettings.TabIndex = 124;
            this.btnAdditionalSettings.Text = "btnAdditionalSettings";
            this.btnAdditionalSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdditionalSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdditionalSettings.UseVisualStyleBackColor = true;
            // 
            // edtPrice
            // 
            this.edtPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtPrice.Location = new System.Drawing.Point(178, 63);
            this.edtPrice.Name = "edtPrice";
            this.edtPrice.Size = new System.Drawing.Size(86, 20);
            this.edtPrice.TabIndex = 64;
            // 
            // lblPrice
            // 
            this.lblPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(6, 67);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(41, 13);
            this.lblPrice.TabIndex = 65;
            this.lblPrice.Text = "lblPrice";
            // 
            // lblDrinkArticle
            // 
            this.lblDrinkArticle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDrinkArticle.AutoSize = true;
            this.lblDrinkArticle.Location = new System.Drawing.Point(6, 38);
            this.lblDrinkArticle.Name = "lblDrinkArticle";
            this.lblDrinkArticle.Size = new System.Drawing.Size(71, 13);
            this.lblDrinkArticle.TabIndex = 34;
            this.lblDrinkArticle.Text = "lblDrinkArticle";
            // 
            // lblSequenceNumber
            // 
            this.lblSequenceNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSequenceNumber.AutoSize = true;
            this.lblSequenceNumber.Location = new System.Drawing.Point(6, 8);
            this.lblSequenceNumber.Name = "lblSequenceNumber";
            this.lblSequenceNumber.Size = new System.Drawing.Size(103, 13);
            this.lblSequenceNumber.TabIndex = 126;
            this.lblSequenceNumber.Text = "lblSequenceNumber";
            // 
            // nmSequenceNumber
            // 
            this.nmSequenceNumber.Location = new System.Drawing.Point(115, 3);
            this.nmSequenceNumber.Name = "nmSequenceNumber";
            this.nmSequenceNumber.Size = new System.Drawing.Size(57, 20);
            this.nmSequenceNumber.TabIndex = 125;
            // 
            // pnlNumberInfo
            // 
            this.pnlNumberInfo.Controls.Add(this.lblPageNumber);
            this.pnlNumberInfo.Location = new System.Drawing.Point(178, 3);
            this.pnlNumberInfo.Name = "pnlNumberInfo";
            this.pnlNumberInfo.Size = new System.Drawing.Size(86, 24);
            this.pnlNumberInfo.TabIndex = 127;
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.AutoSize = true;
            this.lblPageNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPageNumber.Location = new System.Drawing.Point(0, 0);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Size = new System.Drawing.Size(39, 13);
            this.lblPageNumber.TabIndex = 103;
            this.lblPageNumber.Text = "Seite x";
            // 
            // lblRestrictions
            // 
            this.lblRestrictions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRestrictions.AutoSize = true;
            this.lblRestrictions.Location = new System.Drawing.Point(468, 8);
            this.lblRestrictions.Name = "lblRestrictions";
            this.lblRestrictions.Size = new System.Drawing.Size(88, 13);
            this.lblRestrictions.TabIndex = 32;
            this.lblRestrictions.Text = "lblTastenfreigabe";
            // 
            // lblStaffAllowed
            // 
            this.lblStaffAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStaffAllowed.AutoSize = true;
            this.lblStaffAllowed.Location = new System.Drawing.Point(468, 38);
            this.lblStaffAllowed.Name = "lblStaffAllowed";
            this.lblStaffAllowed.Size = new System.Drawing.Size(76, 13);
            this.lblStaffAllowed.TabIndex = 89;
            this.lblStaffAllowed.Text = "lblStaffAllowed";
            // 
            // lblBreakfastAllowed
            // 
            this.lblBreakfastAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBreakfastAllowed.AutoSize = true;
            this.lblBreakfastAllowed.Location = new System.Drawing.Point(468, 67);
            this.lblBreakfastAllowed.Name = "lblBreakfastAllowed";
            this.lblBreakfastAllowed.Size = new System.Drawing.Size(99, 13);
            this.lblBreakfastAllowed.TabIndex = 95;
            this.lblBreakfastAllowed.Text = "lblBreakfastAllowed";
            // 
            // chkStaffAllowed
            // 
            this.chkStaffAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkStaffAllowed.AutoSize = true;
            this.chkStaffAllowed.Location = new System.Drawing.Point(575, 38);
            this.chkStaffAllowed.Name = "chkStaffAllowed";
            this.chkStaffAllowed.Size = new System.Drawing.Size(15, 14);
            this.chkStaffAllowed.TabIndex = 3;
            this.chkStaffAllowed.UseVisualStyleBackColor = true;
            // 
            // chkBreakfastAllowed
            // 
            this.chkBreakfastAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkBreakfastAllowed.AutoSize = true;
            this.chkBreakfastAllowed.Location = new System.Drawing.Point(575, 66);
            this.chkBreakfastAllowed.Name = "chkBreakfastAllowed";
            this.chkBreakfastAllowed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkBreakfastAllowed.Size = new System.Drawing.Size(15, 14);
            this.chkBreakfastAllowed.TabIndex = 4;
            this.chkBreakfastAllowed.UseVisualStyleBackColor = true;
            // 
            // cmbxCount
            // 
            this.tlpKeyBaseData.SetColumnSpan(this.cmbxCount, 2);
            this.cmbxCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxCount.FormattingEnabled = true;
            this.cmbxCount.Location = new System.Drawing.Point(115, 110);
            this.cmbxCount.Name = "cmbxCount";
            this.cmbxCount.Size = new System.Drawing.Size(149, 21);
            this.cmbxCount.TabIndex = 129;
            this.cmbxCount.SelectedIndexChanged += new System.EventHandler(this.CmbxCount_SelectedIndexChanged);
            // 
            // btnEditArticle
            // 
            this.btnEditArticle.Image = ((System.Drawing.Image)(resources.GetObject("btnEditArticle.Image")));
            this.btnEditArticle.Location = new System.Drawing.Point(366, 33);
            this.btnEditArticle.Name = "btnEditArticle";
            this.btnEditArticle.Size = new System.Drawing.Size(25, 24);
            this.btnEditArticle.TabIndex = 3;
            this.btnEditArticle.UseVisualStyleBackColor = true;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(6, 115);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(45, 13);
            this.lblCount.TabIndex = 128;
            this.lblCount.Text = "lblCount";
            // 
            // pnlAdditionalData
            // 
            this.pnlAdditionalData.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlAdditionalData.Controls.Add(this.dtgrdAdditionalValidArticles);
            this.pnlAdditionalData.Controls.Add(this.pnlPoolHeader);
            this.pnlAdditionalData.Controls.Add(this.label1);
            this.pnlAdditionalData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdditionalData.Location = new System.Drawing.Point(0, 0);
            this.pnlAdditionalData.Name = "pnlAdditionalData";
            this.pnlAdditionalData.Size = new System.Drawing.Size(1254, 397);
            this.pnlAdditionalData.TabIndex = 2;
            // 
            // dtgrdAdditionalValidArticles
            // 
            this.dtgrdAdditionalValidArticles.AllowUserToResizeColumns = false;
            this.dtgrdAdditionalValidArticles.AllowUserToResizeRows = false;
            this.dtgrdAdditionalValidArticles.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dtgrdAdditionalValidArticles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgrdAdditionalValidArticles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgrdAdditionalValidArticles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column1});
            this.dtgrdAdditionalValidArticles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgrdAdditionalValidArticles.Location = new System.Drawing.Point(0, 35);
            this.dtgrdAdditionalValidArticles.MultiSelect = false;
            this.dtgrdAdditionalValidArticles.Name = "dtgrdAdditionalValidArticles";
            this.dtgrdAdditionalValidArticles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dtgrdAdditionalValidArticles.Size = new System.Drawing.Size(1254, 362);
            this.dtgrdAdditionalValidArticles.TabIndex = 2;
            this.dtgrdAdditionalValidArticles.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DtgrdAdditionalValidArticles_CellClick);
            // 
            // column1
            // 
            this.column1.HeaderText = "Column1";
            this.column1.Name = "column1";
            // 
            // pnlPoolHeader
            // 
            this.pnlPoolHeader.AutoScroll = true;
            this.pnlPoolHeader.BackColor = System.Drawing.SystemColors.Control;
            this.pnlPoolHeader.Controls.Add(this.btnAddAdditionalArt);
            this.pnlPoolHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPoolHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlPoolHeader.Name = "pnlPoolHeader";
            this.pnlPoolHeader.Padding = new System.Windows.Forms.Padding(3);
            this.pnlPoolHeader.Size = new System.Drawing.Size(1254, 35);
            this.pnlPoolHeader.TabIndex = 73;
            // 
            // btnAddAdditionalArt
            // 
            this.btnAddAdditionalArt.AutoSize = true;
            this.btnAddAdditionalArt.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAddAdditionalArt.Image = global::ObsaTra.Properties.Resources.Add_On_16px;
            this.btnAddAdditionalArt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddAdditionalArt.Location = new System.Drawing.Point(3, 3);
            this.btnAddAdditionalArt.Name = "btnAddAdditionalArt";
            this.btnAddAdditionalArt.Size = new System.Drawing.Size(126, 29);
            this.btnAddAdditionalArt.TabIndex = 2;
            this.btnAddAdditionalArt.Text = "btnAddAdditArt";
            this.btnAddAdditionalArt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddAdditionalArt.UseVisualStyleBackColor = true;
            this.btnAddAdditionalArt.Click += new System.EventHandler(this.BtnAddAdditionalArt_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(356, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(306, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "pnlAdditionalData mit UcListPoolAndFollow";
            // 
            // UcProductKeyDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UcProductKeyDevice";
            this.Size = new System.Drawing.Size(1254, 616);
            this.Load += new System.EventHandler(this.UcProductContainer_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tlpKeyBaseData.ResumeLayout(false);
            this.tlpKeyBaseData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmSequenceNumber)).EndInit();
            this.pnlNumberInfo.ResumeLayout(false);
            this.pnlNumberInfo.PerformLayout();
            this.pnlAdditionalData.ResumeLayout(false);
            this.pnlAdditionalData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgrdAdditionalValidArticles)).EndInit();
            this.pnlPoolHeader.ResumeLayout(false);
            this.pnlPoolHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tlpKeyBaseData;
        private System.Windows.Forms.CheckBox chkStaffAllowed;
        private System.Windows.Forms.Label lblStaffAllowed;
        private System.Windows.Forms.Label lblRestrictions;
        private System.Windows.Forms.ComboBox drpRestrictions;
        private System.Windows.Forms.Button btnDrinkArticle;
        private System.Windows.Forms.Button btnEditArticle;
        private System.Windows.Forms.Label lblDrinkArticle;
        private System.Windows.Forms.TextBox edtPrice;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.CheckBox chkBreakfastAllowed;
        private System.Windows.Forms.Label lblBreakfastAllowed;
        private System.Windows.Forms.Label lblThis;
        private System.Windows.Forms.Panel pnlAdditionalData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox drpPriceGroup;
        private System.Windows.Forms.Label lblAdditionalSettings;
        private System.Windows.Forms.Button btnAdditionalSettings;
        private System.Windows.Forms.DataGridView dtgrdAdditionalValidArticles;
        private System.Windows.Forms.DataGridViewTextBoxColumn column1;
        private System.Windows.Forms.Panel pnlPoolHeader;
        private System.Windows.Forms.Button btnAddAdditionalArt;
        private System.Windows.Forms.Label lblSequenceNumber;
        private System.Windows.Forms.NumericUpDown nmSequenceNumber;
        private System.Windows.Forms.Panel pnlNumberInfo;
        private System.Windows.Forms.Label lblPageNumber;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.ComboBox cmbxCount;
    }
}
