namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    partial class UcProductKeyPourer
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        DisposeUc();
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcProductKeyPourer));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tlpKeyBaseData = new System.Windows.Forms.TableLayoutPanel();
            this.lblRestrictions = new System.Windows.Forms.Label();
            this.lblCreditAutomode = new System.Windows.Forms.Label();
            this.drpCreditAutomode = new System.Windows.Forms.ComboBox();
            this.drpRestrictions = new System.Windows.Forms.ComboBox();
            this.pnlNumberInfo = new System.Windows.Forms.Panel();
            this.pbWarningSequence = new System.Windows.Forms.PictureBox();
            this.lblPageNumber = new System.Windows.Forms.Label();
            this.edtPortioningAmount = new System.Windows.Forms.TextBox();
            this.lblPortioningAmount = new System.Windows.Forms.Label();
            this.lblThis = new System.Windows.Forms.Label();
            this.drpPriceGroup = new System.Windows.Forms.ComboBox();
            this.lblStaffAllowed = new System.Windows.Forms.Label();
            this.lblBreakfastAllowed = new System.Windows.Forms.Label();
            this.chkStaffAllowed = new System.Windows.Forms.CheckBox();
            this.chkBreakfastAllowed = new System.Windows.Forms.CheckBox();
            this.lblAdditionalSettings = new System.Windows.Forms.Label();
            this.btnAdditionalSettings = new System.Windows.Forms.Button();
            this.lblSequenceNumber = new System.Windows.Forms.Label();
            this.nmSequenceNumber = new System.Windows.Forms.NumericUpDown();
            this.lblDrinkArticle = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.btnDrinkArticle = new System.Windows.Forms.Button();
            this.edtPrice = new System.Windows.Forms.TextBox();
            this.btnEditArticle = new System.Windows.Forms.Button();
            this.lblPortioningTime = new System.Windows.Forms.Label();
            this.lblRcdProduct = new System.Windows.Forms.Label();
            this.drpRcdProduct = new System.Windows.Forms.ComboBox();
            this.edtPortioningTime = new System.Windows.Forms.TextBox();
            this.LblPortioningTimeMe = new System.Windows.Forms.Label();
            this.lblPortioningAmountMe = new System.Windows.Forms.Label();
            this.pnlAdditionalData = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tlpKeyBaseData.SuspendLayout();
            this.pnlNumberInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarningSequence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmSequenceNumber)).BeginInit();
            this.pnlAdditionalData.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tlpKeyBaseData);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlAdditionalData);
            this.splitContainer1.Size = new System.Drawing.Size(1255, 627);
            this.splitContainer1.SplitterDistance = 380;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.Paint += new System.Windows.Forms.PaintEventHandler(this.SplitContainer1_Paint);
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitContainer1_SplitterMoved);
            // 
            // tlpKeyBaseData
            // 
            this.tlpKeyBaseData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpKeyBaseData.ColumnCount = 12;
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 519F));
            this.tlpKeyBaseData.Controls.Add(this.lblRestrictions, 5, 1);
            this.tlpKeyBaseData.Controls.Add(this.lblCreditAutomode, 5, 0);
            this.tlpKeyBaseData.Controls.Add(this.drpCreditAutomode, 6, 0);
            this.tlpKeyBaseData.Controls.Add(this.drpRestrictions, 6, 1);
            this.tlpKeyBaseData.Controls.Add(this.pnlNumberInfo, 2, 0);
            this.tlpKeyBaseData.Controls.Add(this.edtPortioningAmount, 1, 7);
            this.tlpKeyBaseData.Controls.Add(this.lblPortioningAmount, 0, 7);
            this.tlpKeyBaseData.Controls.Add(this.lblThis, 11, 0);
            this.tlpKeyBaseData.Controls.Add(this.drpPriceGroup, 1, 2);
            this.tlpKeyBaseData.Controls.Add(this.lblStaffAllowed, 5, 2);
            this.tlpKeyBaseData.Controls.Add(this.lblBreakfastAllowed, 5, 3);
            this.tlpKeyBaseData.Controls.Add(this.chkStaffAllowed, 6, 2);
            this.tlpKeyBaseData.Controls.Add(this.chkBreakfastAllowed, 6, 3);
            this.tlpKeyBaseData.Controls.Add(this.lblAdditionalSettings, 5, 5);
            this.tlpKeyBaseData.Controls.Add(this.btnAdditionalSettings, 6, 5);
            this.tlpKeyBaseData.Controls.Add(this.lblSequenceNumber, 0, 0);
            this.tlpKeyBaseData.Controls.Add(this.nmSequenceNumber, 1, 0);
            this.tlpKeyBaseData.Controls.Add(this.lblDrinkArticle, 0, 1);
            this.tlpKeyBaseData.Controls.Add(this.lblPrice, 0, 2);
            this.tlpKeyBaseData.Controls.Add(this.btnDrinkArticle, 1, 1);
            this.tlpKeyBaseData.Controls.Add(this.edtPrice, 2, 2);
            this.tlpKeyBaseData.Controls.Add(this.btnEditArticle, 3, 1);
            this.tlpKeyBaseData.Controls.Add(this.lblPortioningTime, 0, 6);
            this.tlpKeyBaseData.Controls.Add(this.lblRcdProduct, 0, 5);
            this.tlpKeyBaseData.Controls.Add(this.drpRcdProduct, 1, 5);
            this.tlpKeyBaseData.Controls.Add(this.edtPortioningTime, 1, 6);
            this.tlpKeyBaseData.Controls.Add(this.LblPortioningTimeMe, 2, 6);
            this.tlpKeyBaseData.Controls.Add(this.lblPortioningAmountMe, 2, 7);
            this.tlpKeyBaseData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpKeyBaseData.Location = new System.Drawing.Point(0, 0);
            this.tlpKeyBaseData.Name = "tlpKeyBaseData";
            this.tlpKeyBaseData.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tlpKeyBaseData.RowCount = 12;
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpKeyBaseData.Size = new System.Drawing.Size(1255, 380);
            this.tlpKeyBaseData.TabIndex = 1;
            // 
            // lblRestrictions
            // 
            this.lblRestrictions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRestrictions.AutoSize = true;
            this.lblRestrictions.Location = new System.Drawing.Point(426, 38);
            this.lblRestrictions.Name = "lblRestrictions";
            this.lblRestrictions.Size = new System.Drawing.Size(88, 13);
            this.lblRestrictions.TabIndex = 32;
            this.lblRestrictions.Text = "lblTastenfreigabe";
            // 
            // lblCreditAutomode
            // 
            this.lblCreditAutomode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCreditAutomode.AutoSize = true;
            this.lblCreditAutomode.Location = new System.Drawing.Point(426, 8);
            this.lblCreditAutomode.Name = "lblCreditAutomode";
            this.lblCreditAutomode.Size = new System.Drawing.Size(92, 13);
            this.lblCreditAutomode.TabIndex = 86;
            this.lblCreditAutomode.Text = "lblCreditAutomode";
            // 
            // drpCreditAutomode
            // 
            this.drpCreditAutomode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpKeyBaseData.SetColumnSpan(this.drpCreditAutomode, 4);
            this.drpCreditAutomode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpCreditAutomode.FormattingEnabled = true;
            this.drpCreditAutomode.Location = new System.Drawing.Point(533, 4);
            this.drpCreditAutomode.Name = "drpCreditAutomode";
            this.drpCreditAutomode.Size = new System.Drawing.Size(150, 21);
            this.drpCreditAutomode.TabIndex = 0;
            // 
            // drpRestrictions
            // 
            this.drpRestrictions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpKeyBaseData.SetColumnSpan(this.drpRestrictions, 4);
            this.drpRestrictions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpRestrictions.FormattingEnabled = true;
            this.drpRestrictions.Location = new System.Drawing.Point(533, 34);
            this.drpRestrictions.Name = "drpRestrictions";
            this.drpRestrictions.Size = new System.Drawing.Size(150, 21);
            this.drpRestrictions.TabIndex = 1;
            // 
            // pnlNumberInfo
            // 
            this.pnlNumberInfo.Controls.Add(this.pbWarningSequence);
            this.pnlNumberInfo.Controls.Add(this.lblPageNumber);
            this.pnlNumberInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNumberInfo.Location = new System.Drawing.Point(185, 3);
            this.pnlNumberInfo.Name = "pnlNumberInfo";
            this.pnlNumberInfo.Size = new System.Drawing.Size(175, 24);
            this.pnlNumberInfo.TabIndex = 104;
            // 
            // pbWarningSequence
            // 
            this.pbWarningSequence.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbWarningSequence.Image = ((System.Drawing.Image)(resources.GetObject("pbWarningSequence.Image")));
            this.pbWarningSequence.Location = new System.Drawing.Point(39, 0);
            this.pbWarningSequence.Name = "pbWarningSequence";
            this.pbWarningSequence.Size = new System.Drawing.Size(18, 24);
            this.pbWarningSequence.TabIndex = 59;
            this.pbWarningSequence.TabStop = false;
            this.pbWarningSequence.Visible = false;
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
            // edtPortioningAmount
            // 
            this.edtPortioningAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edtPortioningAmount.Location = new System.Drawing.Point(115, 185);
            this.edtPortioningAmount.Name = "edtPortioningAmount";
            this.edtPortioningAmount.Size = new System.Drawing.Size(64, 20);
            this.edtPortioningAmount.TabIndex = 108;
            this.edtPortioningAmount.TextChanged += new System.EventHandler(this.EdtPortioningAmount_TextChanged);
            // 
            // lblPortioningAmount
            // 
            this.lblPortioningAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPortioningAmount.AutoSize = true;
            this.lblPortioningAmount.Location = new System.Drawing.Point(6, 188);
            this.lblPortioningAmount.Name = "lblPortioningAmount";
            this.lblPortioningAmount.Size = new System.Drawing.Size(100, 13);
            this.lblPortioningAmount.TabIndex = 109;
            this.lblPortioningAmount.Text = "lblPortioningAmount";
            // 
            // lblThis
            // 
            this.lblThis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblThis.AutoSize = true;
            this.lblThis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThis.Location = new System.Drawing.Point(739, 7);
            this.lblThis.Name = "lblThis";
            this.lblThis.Size = new System.Drawing.Size(54, 16);
            this.lblThis.TabIndex = 118;
            this.lblThis.Text = "lblThis";
            // 
            // drpPriceGroup
            // 
            this.drpPriceGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpPriceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpPriceGroup.FormattingEnabled = true;
            this.drpPriceGroup.Location = new System.Drawing.Point(115, 63);
            this.drpPriceGroup.Name = "drpPriceGroup";
            this.drpPriceGroup.Size = new System.Drawing.Size(64, 21);
            this.drpPriceGroup.TabIndex = 122;
            // 
            // lblStaffAllowed
            // 
            this.lblStaffAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStaffAllowed.AutoSize = true;
            this.lblStaffAllowed.Location = new System.Drawing.Point(426, 67);
            this.lblStaffAllowed.Name = "lblStaffAllowed";
            this.lblStaffAllowed.Size = new System.Drawing.Size(76, 13);
            this.lblStaffAllowed.TabIndex = 89;
            this.lblStaffAllowed.Text = "lblStaffAllowed";
            // 
            // lblBreakfastAllowed
            // 
            this.lblBreakfastAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBreakfastAllowed.AutoSize = true;
            this.lblBreakfastAllowed.Location = new System.Drawing.Point(426, 90);
            this.lblBreakfastAllowed.Name = "lblBreakfastAllowed";
            this.lblBreakfastAllowed.Size = new System.Drawing.Size(99, 13);
            this.lblBreakfastAllowed.TabIndex = 95;
            this.lblBreakfastAllowed.Text = "lblBreakfastAllowed";
            // 
            // chkStaffAllowed
            // 
            this.chkStaffAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkStaffAllowed.AutoSize = true;
            this.chkStaffAllowed.Location = new System.Drawing.Point(533, 66);
            this.chkStaffAllowed.Name = "chkStaffAllowed";
            this.chkStaffAllowed.Size = new System.Drawing.Size(15, 14);
            this.chkStaffAllowed.TabIndex = 3;
            this.chkStaffAllowed.UseVisualStyleBackColor = true;
            // 
            // chkBreakfastAllowed
            // 
            this.chkBreakfastAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkBreakfastAllowed.AutoSize = true;
            this.chkBreakfastAllowed.Location = new System.Drawing.Point(533, 90);
            this.chkBreakfastAllowed.Name = "chkBreakfastAllowed";
            this.chkBreakfastAllowed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkBreakfastAllowed.Size = new System.Drawing.Size(15, 14);
            this.chkBreakfastAllowed.TabIndex = 4;
            this.chkBreakfastAllowed.UseVisualStyleBackColor = true;
            // 
            // lblAdditionalSettings
            // 
            this.lblAdditionalSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAdditionalSettings.AutoSize = true;
            this.lblAdditionalSettings.Location = new System.Drawing.Point(426, 135);
            this.lblAdditionalSettings.Name = "lblAdditionalSettings";
            this.lblAdditionalSettings.Size = new System.Drawing.Size(101, 13);
            this.lblAdditionalSettings.TabIndex = 125;
            this.lblAdditionalSettings.Text = "lblAdditionalSettings";
            // 
            // btnAdditionalSettings
            // 
            this.btnAdditionalSettings.AutoSize = true;
            this.tlpKeyBaseData.SetColumnSpan(this.btnAdditionalSettings, 5);
            this.btnAdditionalSettings.Image = global::ObsaTra.Properties.Resources.Edit_On_16px;
            this.btnAdditionalSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdditionalSettings.Location = new System.Drawing.Point(533, 130);
            this.btnAdditionalSettings.Name = "btnAdditionalSettings";
            this.btnAdditionalSettings.Size = new System.Drawing.Size(132, 23);
            this.btnAdditionalSettings.TabIndex = 126;
            this.btnAdditionalSettings.Text = "btnAdditionalSettings";
            this.btnAdditionalSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdditionalSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdditionalSettings.UseVisualStyleBackColor = true;
            // 
            // lblSequenceNumber
            // 
            this.lblSequenceNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSequenceNumber.AutoSize = true;
            this.lblSequenceNumber.Location = new System.Drawing.Point(6, 8);
            this.lblSequenceNumber.Name = "lblSequenceNumber";
            this.lblSequenceNumber.Size = new System.Drawing.Size(103, 13);
            this.lblSequenceNumber.TabIndex = 39;
            this.lblSequenceNumber.Text = "lblSequenceNumber";
            // 
            // nmSequenceNumber
            // 
            this.nmSequenceNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nmSequenceNumber.Location = new System.Drawing.Point(115, 5);
            this.nmSequenceNumber.Name = "nmSequenceNumber";
            this.nmSequenceNumber.Size = new System.Drawing.Size(64, 20);
            this.nmSequenceNumber.TabIndex = 2;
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
            // btnDrinkArticle
            // 
            this.btnDrinkArticle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpKeyBaseData.SetColumnSpan(this.btnDrinkArticle, 2);
            this.btnDrinkArticle.Image = ((System.Drawing.Image)(resources.GetObject("btnDrinkArticle.Image")));
            this.btnDrinkArticle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrinkArticle.Location = new System.Drawing.Point(115, 33);
            this.btnDrinkArticle.Name = "btnDrinkArticle";
            this.btnDrinkArticle.Size = new System.Drawing.Size(245, 24);
            this.btnDrinkArticle.TabIndex = 3;
            this.btnDrinkArticle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDrinkArticle.UseVisualStyleBackColor = true;
            // 
            // edtPrice
            // 
            this.edtPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edtPrice.Location = new System.Drawing.Point(185, 63);
            this.edtPrice.Name = "edtPrice";
            this.edtPrice.Size = new System.Drawing.Size(64, 20);
            this.edtPrice.TabIndex = 64;
            // 
            // btnEditArticle
            // 
            this.btnEditArticle.Image = ((System.Drawing.Image)(resources.GetObject("btnEditArticle.Image")));
            this.btnEditArticle.Location = new System.Drawing.Point(366, 33);
            this.btnEditArticle.Name = "btnEditArticle";
            this.btnEditArticle.Size = new System.Drawing.Size(34, 24);
            this.btnEditArticle.TabIndex = 3;
            this.btnEditArticle.UseVisualStyleBackColor = true;
            // 
            // lblPortioningTime
            // 
            this.lblPortioningTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPortioningTime.AutoSize = true;
            this.lblPortioningTime.Location = new System.Drawing.Point(6, 162);
            this.lblPortioningTime.Name = "lblPortioningTime";
            this.lblPortioningTime.Size = new System.Drawing.Size(87, 13);
            this.lblPortioningTime.TabIndex = 31;
            this.lblPortioningTime.Text = "lblPortioningTime";
            // 
            // lblRcdProduct
            // 
            this.lblRcdProduct.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRcdProduct.AutoSize = true;
            this.lblRcdProduct.Location = new System.Drawing.Point(6, 135);
            this.lblRcdProduct.Name = "lblRcdProduct";
            this.lblRcdProduct.Size = new System.Drawing.Size(74, 13);
            this.lblRcdProduct.TabIndex = 127;
            this.lblRcdProduct.Text = "lblRcdProduct";
            // 
            // drpRcdProduct
            // 
            this.tlpKeyBaseData.SetColumnSpan(this.drpRcdProduct, 2);
            this.drpRcdProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpRcdProduct.FormattingEnabled = true;
            this.drpRcdProduct.Location = new System.Drawing.Point(115, 130);
            this.drpRcdProduct.Name = "drpRcdProduct";
            this.drpRcdProduct.Size = new System.Drawing.Size(245, 21);
            this.drpRcdProduct.TabIndex = 128;
            this.drpRcdProduct.SelectedIndexChanged += new System.EventHandler(this.CmbxRcdProdukt_SelectedIndexChanged);
            // 
            // edtPortioningTime
            // 
            this.edtPortioningTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edtPortioningTime.Location = new System.Drawing.Point(115, 159);
            this.edtPortioningTime.Name = "edtPortioningTime";
            this.edtPortioningTime.Size = new System.Drawing.Size(64, 20);
            this.edtPortioningTime.TabIndex = 129;
            this.edtPortioningTime.TextChanged += new System.EventHandler(this.EdtPortioningTime_TextChanged);
            // 
            // LblPortioningTimeMe
            // 
            this.LblPortioningTimeMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblPortioningTimeMe.AutoSize = true;
            this.LblPortioningTimeMe.Location = new System.Drawing.Point(185, 162);
            this.LblPortioningTimeMe.Name = "LblPortioningTimeMe";
            this.LblPortioningTimeMe.Size = new System.Drawing.Size(106, 13);
            this.LblPortioningTimeMe.TabIndex = 130;
            this.LblPortioningTimeMe.Text = "LblPortioningTimeMe";
            // 
            // lblPortioningAmountMe
            // 
            this.lblPortioningAmountMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPortioningAmountMe.AutoSize = true;
            this.lblPortioningAmountMe.Location = new System.Drawing.Point(185, 188);
            this.lblPortioningAmountMe.Name = "lblPortioningAmountMe";
            this.lblPortioningAmountMe.Size = new System.Drawing.Size(88, 13);
            this.lblPortioningAmountMe.TabIndex = 131;
            this.lblPortioningAmountMe.Text = "lblRcdAmountMe";
            // 
            // pnlAdditionalData
            // 
            this.pnlAdditionalData.Controls.Add(this.label1);
            this.pnlAdditionalData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdditionalData.Location = new System.Drawing.Point(0, 0);
            this.pnlAdditionalData.Name = "pnlAdditionalData";
            this.pnlAdditionalData.Size = new System.Drawing.Size(1255, 244);
            this.pnlAdditionalData.TabIndex = 2;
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
            // UcProductKeyPourer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UcProductKeyPourer";
            this.Size = new System.Drawing.Size(1255, 627);
            this.Load += new System.EventHandler(this.UcProductKeyModule_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tlpKeyBaseData.ResumeLayout(false);
            this.tlpKeyBaseData.PerformLayout();
            this.pnlNumberInfo.ResumeLayout(false);
            this.pnlNumberInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarningSequence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmSequenceNumber)).EndInit();
            this.pnlAdditionalData.ResumeLayout(false);
            this.pnlAdditionalData.PerformLayout();
            this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.Panel pnlAdditionalData;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TableLayoutPanel tlpKeyBaseData;
    private System.Windows.Forms.Label lblRestrictions;
    private System.Windows.Forms.Label lblCreditAutomode;
    private System.Windows.Forms.ComboBox drpCreditAutomode;
    private System.Windows.Forms.ComboBox drpRestrictions;
    private System.Windows.Forms.Panel pnlNumberInfo;
    private System.Windows.Forms.PictureBox pbWarningSequence;
    private System.Windows.Forms.Label lblPageNumber;
    private System.Windows.Forms.TextBox edtPortioningAmount;
    private System.Windows.Forms.Label lblPortioningAmount;
    private System.Windows.Forms.Label lblThis;
    private System.Windows.Forms.ComboBox drpPriceGroup;
    private System.Windows.Forms.Label lblStaffAllowed;
    private System.Windows.Forms.Label lblBreakfastAllowed;
    private System.Windows.Forms.CheckBox chkStaffAllowed;
    private System.Windows.Forms.CheckBox chkBreakfastAllowed;
    private System.Windows.Forms.Label lblAdditionalSettings;
    private System.Windows.Forms.Button btnAdditionalSettings;
    private System.Windows.Forms.Label lblSequenceNumber;
    private System.Windows.Forms.NumericUpDown nmSequenceNumber;
    private System.Windows.Forms.Label lblDrinkArticle;
    private System.Windows.Forms.Label lblPrice;
    private System.Windows.Forms.Button btnDrinkArticle;
    private System.Windows.Forms.TextBox edtPrice;
    private System.Windows.Forms.Button btnEditArticle;
    private System.Windows.Forms.Label lblPortioningTime;
    private System.Windows.Forms.Label lblRcdProduct;
    private System.Windows.Forms.ComboBox drpRcdProduct;
    private System.Windows.Forms.TextBox edtPortioningTime;
    private System.Windows.Forms.Label LblPortioningTimeMe;
    private System.Windows.Forms.Label lblPortioningAmountMe;
    }
}
