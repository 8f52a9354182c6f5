namespace ObsaTra.Formulare
{
    partial class FrmEditKeys
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlEditKeys = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblInfoBreakfastAllowed = new System.Windows.Forms.Label();
            this.lblInfoStaffAllowed = new System.Windows.Forms.Label();
            this.lblInfoKreditPermanent = new System.Windows.Forms.Label();
            this.drpKreditPermanent = new System.Windows.Forms.ComboBox();
            this.lblInfoRestrictions = new System.Windows.Forms.Label();
            this.drpRestrictions = new System.Windows.Forms.ComboBox();
            this.drpStartStopBehaviour = new System.Windows.Forms.ComboBox();
            this.chkBreakfastAllowed = new System.Windows.Forms.CheckBox();
            this.chkStaffAllowed = new System.Windows.Forms.CheckBox();
            this.chkKreditPermanent = new System.Windows.Forms.CheckBox();
            this.chkRestrictions = new System.Windows.Forms.CheckBox();
            this.chkStartStopBehaviour = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCountKeys = new System.Windows.Forms.Label();
            this.lblInfoStartStopBehaviour = new System.Windows.Forms.Label();
            this.drpStaffAllowed = new System.Windows.Forms.ComboBox();
            this.drpBreakfastAllowed = new System.Windows.Forms.ComboBox();
            this.nmDebitPermanent = new System.Windows.Forms.NumericUpDown();
            this.drpDebitPermanent = new System.Windows.Forms.ComboBox();
            this.lblInfoDebitPermanent = new System.Windows.Forms.Label();
            this.chkDebitPermanent = new System.Windows.Forms.CheckBox();
            this.drpBreakfastMode = new System.Windows.Forms.ComboBox();
            this.lblInfoBreakfastMode = new System.Windows.Forms.Label();
            this.chkBreakfastMode = new System.Windows.Forms.CheckBox();
            this.lblInfoUserDisallowed = new System.Windows.Forms.Label();
            this.drpUserDisallowed = new System.Windows.Forms.ComboBox();
            this.chkManagerDisallowed = new System.Windows.Forms.CheckBox();
            this.chkUserDisallowed = new System.Windows.Forms.CheckBox();
            this.chkCleaningDisallowed = new System.Windows.Forms.CheckBox();
            this.drpManagerDisallowed = new System.Windows.Forms.ComboBox();
            this.drpCleaningDisallowed = new System.Windows.Forms.ComboBox();
            this.lblInfoManagerDisallowed = new System.Windows.Forms.Label();
            this.lblInfoCleaningDisallowed = new System.Windows.Forms.Label();
            this.drpDebitWaiterDisallowed = new System.Windows.Forms.ComboBox();
            this.lblInfoDebitWaiterDisallowed = new System.Windows.Forms.Label();
            this.lblInfoPredrawWaiterDisallowed = new System.Windows.Forms.Label();
            this.drpPredrawWaiterDisallowed = new System.Windows.Forms.ComboBox();
            this.chkDebitWaiterDisallowed = new System.Windows.Forms.CheckBox();
            this.chkPredrawWaiterDisallowed = new System.Windows.Forms.CheckBox();
            this.chkSelfServiceDefaultDisallowed = new System.Windows.Forms.CheckBox();
            this.drpSelfServiceDefaultDisallowed = new System.Windows.Forms.ComboBox();
            this.lblInfoSelfServiceDefaultDisallowed = new System.Windows.Forms.Label();
            this.chkSelfServiceNotDefaultDisallowed = new System.Windows.Forms.CheckBox();
            this.drpSelfServiceNotDefaultDisallowed = new System.Windows.Forms.ComboBox();
            this.lblInfoSelfServiceNotDefaultDisallowed = new System.Windows.Forms.Label();
            this.pnlFilterCanNode = new System.Windows.Forms.Panel();
            this.lblDebitPermanentMs = new System.Windows.Forms.Label();
            this.pnlAdditionalFilter = new System.Windows.Forms.Panel();
            this.pnlFilterKeyType = new System.Windows.Forms.Panel();
            this.btnAdditionalFilter = new System.Windows.Forms.Button();
            this.pnlEditKeys.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmDebitPermanent)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEditKeys
            // 
            this.pnlEditKeys.AutoSize = true;
            this.pnlEditKeys.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlEditKeys.Controls.Add(this.tableLayoutPanel1);
            this.pnlEditKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEditKeys.Location = new System.Drawing.Point(0, 0);
            this.pnlEditKeys.Name = "pnlEditKeys";
            this.pnlEditKeys.Size = new System.Drawing.Size(747, 550);
            this.pnlEditKeys.TabIndex = 146;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Controls.Add(this.lblInfoBreakfastAllowed, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoStaffAllowed, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoKreditPermanent, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.drpKreditPermanent, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoRestrictions, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.drpRestrictions, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.drpStartStopBehaviour, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkBreakfastAllowed, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.chkStaffAllowed, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.chkKreditPermanent, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkRestrictions, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkStartStopBehaviour, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCountKeys, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoStartStopBehaviour, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.drpStaffAllowed, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.drpBreakfastAllowed, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.nmDebitPermanent, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.drpDebitPermanent, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoDebitPermanent, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.chkDebitPermanent, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.drpBreakfastMode, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoBreakfastMode, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.chkBreakfastMode, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoUserDisallowed, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.drpUserDisallowed, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.chkManagerDisallowed, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.chkUserDisallowed, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.chkCleaningDisallowed, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.drpManagerDisallowed, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.drpCleaningDisallowed, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoManagerDisallowed, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoCleaningDisallowed, 3, 13);
            this.tableLayoutPanel1.Controls.Add(this.drpDebitWaiterDisallowed, 2, 15);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoDebitWaiterDisallowed, 3, 15);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoPredrawWaiterDisallowed, 3, 14);
            this.tableLayoutPanel1.Controls.Add(this.drpPredrawWaiterDisallowed, 2, 14);
            this.tableLayoutPanel1.Controls.Add(this.chkDebitWaiterDisallowed, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.chkPredrawWaiterDisallowed, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.chkSelfServiceDefaultDisallowed, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.drpSelfServiceDefaultDisallowed, 2, 16);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoSelfServiceDefaultDisallowed, 3, 16);
            this.tableLayoutPanel1.Controls.Add(this.chkSelfServiceNotDefaultDisallowed, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.drpSelfServiceNotDefaultDisallowed, 2, 17);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoSelfServiceNotDefaultDisallowed, 3, 17);
            this.tableLayoutPanel1.Controls.Add(this.pnlFilterCanNode, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblDebitPermanentMs, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.pnlAdditionalFilter, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlFilterKeyType, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.btnAdditionalFilter, 4, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 20;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(747, 550);
            this.tableLayoutPanel1.TabIndex = 103;
            // 
            // lblInfoBreakfastAllowed
            // 
            this.lblInfoBreakfastAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoBreakfastAllowed.AutoSize = true;
            this.lblInfoBreakfastAllowed.Location = new System.Drawing.Point(371, 188);
            this.lblInfoBreakfastAllowed.Name = "lblInfoBreakfastAllowed";
            this.lblInfoBreakfastAllowed.Size = new System.Drawing.Size(117, 13);
            this.lblInfoBreakfastAllowed.TabIndex = 117;
            this.lblInfoBreakfastAllowed.Text = "lblInfoBreakfastAllowed";
            this.lblInfoBreakfastAllowed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInfoStaffAllowed
            // 
            this.lblInfoStaffAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoStaffAllowed.AutoSize = true;
            this.lblInfoStaffAllowed.Location = new System.Drawing.Point(371, 158);
            this.lblInfoStaffAllowed.Name = "lblInfoStaffAllowed";
            this.lblInfoStaffAllowed.Size = new System.Drawing.Size(94, 13);
            this.lblInfoStaffAllowed.TabIndex = 116;
            this.lblInfoStaffAllowed.Text = "lblInfoStaffAllowed";
            this.lblInfoStaffAllowed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInfoKreditPermanent
            // 
            this.lblInfoKreditPermanent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoKreditPermanent.AutoSize = true;
            this.lblInfoKreditPermanent.Location = new System.Drawing.Point(371, 128);
            this.lblInfoKreditPermanent.Name = "lblInfoKreditPermanent";
            this.lblInfoKreditPermanent.Size = new System.Drawing.Size(113, 13);
            this.lblInfoKreditPermanent.TabIndex = 115;
            this.lblInfoKreditPermanent.Text = "lblInfoKreditPermanent";
            this.lblInfoKreditPermanent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // drpKreditPermanent
            // 
            this.drpKreditPermanent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpKreditPermanent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpKreditPermanent.FormattingEnabled = true;
            this.drpKreditPermanent.Location = new System.Drawing.Point(209, 124);
            this.drpKreditPermanent.Name = "drpKreditPermanent";
            this.drpKreditPermanent.Size = new System.Drawing.Size(156, 21);
            this.drpKreditPermanent.TabIndex = 5;
            // 
            // lblInfoRestrictions
            // 
            this.lblInfoRestrictions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoRestrictions.AutoSize = true;
            this.lblInfoRestrictions.Location = new System.Drawing.Point(371, 98);
            this.lblInfoRestrictions.Name = "lblInfoRestrictions";
            this.lblInfoRestrictions.Size = new System.Drawing.Size(90, 13);
            this.lblInfoRestrictions.TabIndex = 114;
            this.lblInfoRestrictions.Text = "lblInfoRestrictions";
            this.lblInfoRestrictions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // drpRestrictions
            // 
            this.drpRestrictions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpRestrictions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpRestrictions.FormattingEnabled = true;
            this.drpRestrictions.Location = new System.Drawing.Point(209, 94);
            this.drpRestrictions.Name = "drpRestrictions";
            this.drpRestrictions.Size = new System.Drawing.Size(156, 21);
            this.drpRestrictions.TabIndex = 3;
            // 
            // drpStartStopBehaviour
            // 
            this.drpStartStopBehaviour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpStartStopBehaviour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpStartStopBehaviour.FormattingEnabled = true;
            this.drpStartStopBehaviour.Location = new System.Drawing.Point(209, 64);
            this.drpStartStopBehaviour.Name = "drpStartStopBehaviour";
            this.drpStartStopBehaviour.Size = new System.Drawing.Size(156, 21);
            this.drpStartStopBehaviour.TabIndex = 1;
            // 
            // chkBreakfastAllowed
            // 
            this.chkBreakfastAllowed.AutoSize = true;
            this.chkBreakfastAllowed.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkBreakfastAllowed.Location = new System.Drawing.Point(3, 183);
            this.chkBreakfastAllowed.Name = "chkBreakfastAllowed";
            this.chkBreakfastAllowed.Size = new System.Drawing.Size(126, 24);
            this.chkBreakfastAllowed.TabIndex = 8;
            this.chkBreakfastAllowed.Text = "chkBreakfastAllowed";
            this.chkBreakfastAllowed.UseVisualStyleBackColor = true;
            this.chkBreakfastAllowed.CheckedChanged += new System.EventHandler(this.ChkbxEditBreakfastAllowed_CheckedChanged);
            // 
            // chkStaffAllowed
            // 
            this.chkStaffAllowed.AutoSize = true;
            this.chkStaffAllowed.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkStaffAllowed.Location = new System.Drawing.Point(3, 153);
            this.chkStaffAllowed.Name = "chkStaffAllowed";
            this.chkStaffAllowed.Size = new System.Drawing.Size(103, 24);
            this.chkStaffAllowed.TabIndex = 6;
            this.chkStaffAllowed.Text = "chkStaffAllowed";
            this.chkStaffAllowed.UseVisualStyleBackColor = true;
            this.chkStaffAllowed.CheckedChanged += new System.EventHandler(this.ChkbxEditStaffAllowed_CheckedChanged);
            // 
            // chkKreditPermanent
            // 
            this.chkKreditPermanent.AutoSize = true;
            this.chkKreditPermanent.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkKreditPermanent.Location = new System.Drawing.Point(3, 123);
            this.chkKreditPermanent.Name = "chkKreditPermanent";
            this.chkKreditPermanent.Size = new System.Drawing.Size(122, 24);
            this.chkKreditPermanent.TabIndex = 4;
            this.chkKreditPermanent.Text = "chkKreditPermanent";
            this.chkKreditPermanent.UseVisualStyleBackColor = true;
            this.chkKreditPermanent.CheckedChanged += new System.EventHandler(this.ChkbxEditKreditPermanent_CheckedChanged);
            // 
            // chkRestrictions
            // 
            this.chkRestrictions.AutoSize = true;
            this.chkRestrictions.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkRestrictions.Location = new System.Drawing.Point(3, 93);
            this.chkRestrictions.Name = "chkRestrictions";
            this.chkRestrictions.Size = new System.Drawing.Size(99, 24);
            this.chkRestrictions.TabIndex = 2;
            this.chkRestrictions.Text = "chkRestrictions";
            this.chkRestrictions.UseVisualStyleBackColor = true;
            this.chkRestrictions.CheckedChanged += new System.EventHandler(this.ChkbxEditRestrictions_CheckedChanged);
            // 
            // chkStartStopBehaviour
            // 
            this.chkStartStopBehaviour.AutoSize = true;
            this.chkStartStopBehaviour.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkStartStopBehaviour.Location = new System.Drawing.Point(3, 63);
            this.chkStartStopBehaviour.Name = "chkStartStopBehaviour";
            this.chkStartStopBehaviour.Size = new System.Drawing.Size(136, 24);
            this.chkStartStopBehaviour.TabIndex = 0;
            this.chkStartStopBehaviour.Text = "chkStartStopBehaviour";
            this.chkStartStopBehaviour.UseVisualStyleBackColor = true;
            this.chkStartStopBehaviour.CheckedChanged += new System.EventHandler(this.ChkbxEditStartStoppVerhalten_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 106;
            this.label1.Text = "Edit";
            // 
            // lblCountKeys
            // 
            this.lblCountKeys.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCountKeys.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblCountKeys, 4);
            this.lblCountKeys.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountKeys.Location = new System.Drawing.Point(3, 6);
            this.lblCountKeys.Name = "lblCountKeys";
            this.lblCountKeys.Size = new System.Drawing.Size(95, 18);
            this.lblCountKeys.TabIndex = 107;
            this.lblCountKeys.Text = "lblCountKeys";
            // 
            // lblInfoStartStopBehaviour
            // 
            this.lblInfoStartStopBehaviour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoStartStopBehaviour.AutoSize = true;
            this.lblInfoStartStopBehaviour.Location = new System.Drawing.Point(371, 68);
            this.lblInfoStartStopBehaviour.Name = "lblInfoStartStopBehaviour";
            this.lblInfoStartStopBehaviour.Size = new System.Drawing.Size(130, 13);
            this.lblInfoStartStopBehaviour.TabIndex = 113;
            this.lblInfoStartStopBehaviour.Text = "lblInfoStartStoppVerhalten";
            this.lblInfoStartStopBehaviour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // drpStaffAllowed
            // 
            this.drpStaffAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpStaffAllowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpStaffAllowed.FormattingEnabled = true;
            this.drpStaffAllowed.Location = new System.Drawing.Point(209, 154);
            this.drpStaffAllowed.Name = "drpStaffAllowed";
            this.drpStaffAllowed.Size = new System.Drawing.Size(156, 21);
            this.drpStaffAllowed.TabIndex = 7;
            // 
            // drpBreakfastAllowed
            // 
            this.drpBreakfastAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpBreakfastAllowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpBreakfastAllowed.FormattingEnabled = true;
            this.drpBreakfastAllowed.Location = new System.Drawing.Point(209, 184);
            this.drpBreakfastAllowed.Name = "drpBreakfastAllowed";
            this.drpBreakfastAllowed.Size = new System.Drawing.Size(156, 21);
            this.drpBreakfastAllowed.TabIndex = 9;
            // 
            // nmDebitPermanent
            // 
            this.nmDebitPermanent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nmDebitPermanent.Location = new System.Drawing.Point(209, 275);
            this.nmDebitPermanent.Name = "nmDebitPermanent";
            this.nmDebitPermanent.Size = new System.Drawing.Size(67, 20);
            this.nmDebitPermanent.TabIndex = 14;
            // 
            // drpDebitPermanent
            // 
            this.drpDebitPermanent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpDebitPermanent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpDebitPermanent.FormattingEnabled = true;
            this.drpDebitPermanent.Location = new System.Drawing.Point(209, 244);
            this.drpDebitPermanent.Name = "drpDebitPermanent";
            this.drpDebitPermanent.Size = new System.Drawing.Size(156, 21);
            this.drpDebitPermanent.TabIndex = 13;
            this.drpDebitPermanent.SelectedIndexChanged += new System.EventHandler(this.DrpDebitPermanent_SelectedIndexChanged);
            // 
            // lblInfoDebitPermanent
            // 
            this.lblInfoDebitPermanent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoDebitPermanent.AutoSize = true;
            this.lblInfoDebitPermanent.Location = new System.Drawing.Point(371, 248);
            this.lblInfoDebitPermanent.Name = "lblInfoDebitPermanent";
            this.lblInfoDebitPermanent.Size = new System.Drawing.Size(111, 13);
            this.lblInfoDebitPermanent.TabIndex = 118;
            this.lblInfoDebitPermanent.Text = "lblInfoDebitPermanent";
            this.lblInfoDebitPermanent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDebitPermanent
            // 
            this.chkDebitPermanent.AutoSize = true;
            this.chkDebitPermanent.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkDebitPermanent.Location = new System.Drawing.Point(3, 243);
            this.chkDebitPermanent.Name = "chkDebitPermanent";
            this.chkDebitPermanent.Size = new System.Drawing.Size(120, 24);
            this.chkDebitPermanent.TabIndex = 12;
            this.chkDebitPermanent.Text = "chkDebitPermanent";
            this.chkDebitPermanent.UseVisualStyleBackColor = true;
            this.chkDebitPermanent.CheckedChanged += new System.EventHandler(this.ChkEditDebitPermanent_CheckedChanged);
            // 
            // drpBreakfastMode
            // 
            this.drpBreakfastMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpBreakfastMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpBreakfastMode.FormattingEnabled = true;
            this.drpBreakfastMode.Location = new System.Drawing.Point(209, 214);
            this.drpBreakfastMode.Name = "drpBreakfastMode";
            this.drpBreakfastMode.Size = new System.Drawing.Size(156, 21);
            this.drpBreakfastMode.TabIndex = 11;
            // 
            // lblInfoBreakfastMode
            // 
            this.lblInfoBreakfastMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoBreakfastMode.AutoSize = true;
            this.lblInfoBreakfastMode.Location = new System.Drawing.Point(371, 218);
            this.lblInfoBreakfastMode.Name = "lblInfoBreakfastMode";
            this.lblInfoBreakfastMode.Size = new System.Drawing.Size(107, 13);
            this.lblInfoBreakfastMode.TabIndex = 123;
            this.lblInfoBreakfastMode.Text = "lblInfoBreakfastMode";
            this.lblInfoBreakfastMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkBreakfastMode
            // 
            this.chkBreakfastMode.AutoSize = true;
            this.chkBreakfastMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkBreakfastMode.Location = new System.Drawing.Point(3, 213);
            this.chkBreakfastMode.Name = "chkBreakfastMode";
            this.chkBreakfastMode.Size = new System.Drawing.Size(116, 24);
            this.chkBreakfastMode.TabIndex = 10;
            this.chkBreakfastMode.Text = "chkBreakfastMode";
            this.chkBreakfastMode.UseVisualStyleBackColor = true;
            this.chkBreakfastMode.CheckedChanged += new System.EventHandler(this.ChkbxEditBreakfastMode_CheckedChanged);
            // 
            // lblInfoUserDisallowed
            // 
            this.lblInfoUserDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoUserDisallowed.AutoSize = true;
            this.lblInfoUserDisallowed.Location = new System.Drawing.Point(371, 338);
            this.lblInfoUserDisallowed.Name = "lblInfoUserDisallowed";
            this.lblInfoUserDisallowed.Size = new System.Drawing.Size(108, 13);
            this.lblInfoUserDisallowed.TabIndex = 126;
            this.lblInfoUserDisallowed.Text = "lblInfoUserDisallowed";
            // 
            // drpUserDisallowed
            // 
            this.drpUserDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpUserDisallowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpUserDisallowed.FormattingEnabled = true;
            this.drpUserDisallowed.Location = new System.Drawing.Point(209, 334);
            this.drpUserDisallowed.Name = "drpUserDisallowed";
            this.drpUserDisallowed.Size = new System.Drawing.Size(156, 21);
            this.drpUserDisallowed.TabIndex = 16;
            // 
            // chkManagerDisallowed
            // 
            this.chkManagerDisallowed.AutoSize = true;
            this.chkManagerDisallowed.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkManagerDisallowed.Location = new System.Drawing.Point(3, 363);
            this.chkManagerDisallowed.Name = "chkManagerDisallowed";
            this.chkManagerDisallowed.Size = new System.Drawing.Size(137, 24);
            this.chkManagerDisallowed.TabIndex = 17;
            this.chkManagerDisallowed.Text = "chkManagerDisallowed";
            this.chkManagerDisallowed.UseVisualStyleBackColor = true;
            this.chkManagerDisallowed.CheckedChanged += new System.EventHandler(this.ChkManagerDisallowed_CheckedChanged);
            // 
            // chkUserDisallowed
            // 
            this.chkUserDisallowed.AutoSize = true;
            this.chkUserDisallowed.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkUserDisallowed.Location = new System.Drawing.Point(3, 333);
            this.chkUserDisallowed.Name = "chkUserDisallowed";
            this.chkUserDisallowed.Size = new System.Drawing.Size(117, 24);
            this.chkUserDisallowed.TabIndex = 15;
            this.chkUserDisallowed.Text = "chkUserDisallowed";
            this.chkUserDisallowed.UseVisualStyleBackColor = true;
            this.chkUserDisallowed.CheckedChanged += new System.EventHandler(this.ChkUserDisallowed_CheckedChanged);
            // 
            // chkCleaningDisallowed
            // 
            this.chkCleaningDisallowed.AutoSize = true;
            this.chkCleaningDisallowed.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkCleaningDisallowed.Location = new System.Drawing.Point(3, 393);
            this.chkCleaningDisallowed.Name = "chkCleaningDisallowed";
            this.chkCleaningDisallowed.Size = new System.Drawing.Size(136, 24);
            this.chkCleaningDisallowed.TabIndex = 19;
            this.chkCleaningDisallowed.Text = "chkCleaningDisallowed";
            this.chkCleaningDisallowed.UseVisualStyleBackColor = true;
            this.chkCleaningDisallowed.CheckedChanged += new System.EventHandler(this.ChkCleaningDisallowed_CheckedChanged);
            // 
            // drpManagerDisallowed
            // 
            this.drpManagerDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpManagerDisallowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpManagerDisallowed.FormattingEnabled = true;
            this.drpManagerDisallowed.Location = new System.Drawing.Point(209, 364);
            this.drpManagerDisallowed.Name = "drpManagerDisallowed";
            this.drpManagerDisallowed.Size = new System.Drawing.Size(156, 21);
            this.drpManagerDisallowed.TabIndex = 18;
            // 
            // drpCleaningDisallowed
            // 
            this.drpCleaningDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpCleaningDisallowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpCleaningDisallowed.FormattingEnabled = true;
            this.drpCleaningDisallowed.Location = new System.Drawing.Point(209, 394);
            this.drpCleaningDisallowed.Name = "drpCleaningDisallowed";
            this.drpCleaningDisallowed.Size = new System.Drawing.Size(156, 21);
            this.drpCleaningDisallowed.TabIndex = 20;
            // 
            // lblInfoManagerDisallowed
            // 
            this.lblInfoManagerDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoManagerDisallowed.AutoSize = true;
            this.lblInfoManagerDisallowed.Location = new System.Drawing.Point(371, 368);
            this.lblInfoManagerDisallowed.Name = "lblInfoManagerDisallowed";
            this.lblInfoManagerDisallowed.Size = new System.Drawing.Size(128, 13);
            this.lblInfoManagerDisallowed.TabIndex = 142;
            this.lblInfoManagerDisallowed.Text = "lblInfoManagerDisallowed";
            // 
            // lblInfoCleaningDisallowed
            // 
            this.lblInfoCleaningDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoCleaningDisallowed.AutoSize = true;
            this.lblInfoCleaningDisallowed.Location = new System.Drawing.Point(371, 398);
            this.lblInfoCleaningDisallowed.Name = "lblInfoCleaningDisallowed";
            this.lblInfoCleaningDisallowed.Size = new System.Drawing.Size(127, 13);
            this.lblInfoCleaningDisallowed.TabIndex = 143;
            this.lblInfoCleaningDisallowed.Text = "lblInfoCleaningDisallowed";
            // 
            // drpDebitWaiterDisallowed
            // 
            this.drpDebitWaiterDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpDebitWaiterDisallowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpDebitWaiterDisallowed.FormattingEnabled = true;
            this.drpDebitWaiterDisallowed.Location = new System.Drawing.Point(209, 454);
            this.drpDebitWaiterDisallowed.Name = "drpDebitWaiterDisallowed";
            this.drpDebitWaiterDisallowed.Size = new System.Drawing.Size(156, 21);
            this.drpDebitWaiterDisallowed.TabIndex = 22;
            // 
            // lblInfoDebitWaiterDisallowed
            // 
            this.lblInfoDebitWaiterDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoDebitWaiterDisallowed.AutoSize = true;
            this.lblInfoDebitWaiterDisallowed.Location = new System.Drawing.Point(371, 458);
            this.lblInfoDebitWaiterDisallowed.Name = "lblInfoDebitWaiterDisallowed";
            this.lblInfoDebitWaiterDisallowed.Size = new System.Drawing.Size(142, 13);
            this.lblInfoDebitWaiterDisallowed.TabIndex = 144;
            this.lblInfoDebitWaiterDisallowed.Text = "lblInfoDebitWaiterDisallowed";
            // 
            // lblInfoPredrawWaiterDisallowed
            // 
            this.lblInfoPredrawWaiterDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoPredrawWaiterDisallowed.AutoSize = true;
            this.lblInfoPredrawWaiterDisallowed.Location = new System.Drawing.Point(371, 428);
            this.lblInfoPredrawWaiterDisallowed.Name = "lblInfoPredrawWaiterDisallowed";
            this.lblInfoPredrawWaiterDisallowed.Size = new System.Drawing.Size(156, 13);
            this.lblInfoPredrawWaiterDisallowed.TabIndex = 145;
            this.lblInfoPredrawWaiterDisallowed.Text = "lblInfoPredrawWaiterDisallowed";
            // 
            // drpPredrawWaiterDisallowed
            // 
            this.drpPredrawWaiterDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpPredrawWaiterDisallowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpPredrawWaiterDisallowed.FormattingEnabled = true;
            this.drpPredrawWaiterDisallowed.Location = new System.Drawing.Point(209, 424);
            this.drpPredrawWaiterDisallowed.Name = "drpPredrawWaiterDisallowed";
            this.drpPredrawWaiterDisallowed.Size = new System.Drawing.Size(156, 21);
            this.drpPredrawWaiterDisallowed.TabIndex = 24;
            // 
            // chkDebitWaiterDisallowed
            // 
            this.chkDebitWaiterDisallowed.AutoSize = true;
            this.chkDebitWaiterDisallowed.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkDebitWaiterDisallowed.Location = new System.Drawing.Point(3, 453);
            this.chkDebitWaiterDisallowed.Name = "chkDebitWaiterDisallowed";
            this.chkDebitWaiterDisallowed.Size = new System.Drawing.Size(151, 24);
            this.chkDebitWaiterDisallowed.TabIndex = 21;
            this.chkDebitWaiterDisallowed.Text = "chkDebitWaiterDisallowed";
            this.chkDebitWaiterDisallowed.UseVisualStyleBackColor = true;
            this.chkDebitWaiterDisallowed.CheckedChanged += new System.EventHandler(this.ChkDebitWaiterDisallowed_CheckedChanged);
            // 
            // chkPredrawWaiterDisallowed
            // 
            this.chkPredrawWaiterDisallowed.AutoSize = true;
            this.chkPredrawWaiterDisallowed.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkPredrawWaiterDisallowed.Location = new System.Drawing.Point(3, 423);
            this.chkPredrawWaiterDisallowed.Name = "chkPredrawWaiterDisallowed";
            this.chkPredrawWaiterDisallowed.Size = new System.Drawing.Size(165, 24);
            this.chkPredrawWaiterDisallowed.TabIndex = 23;
            this.chkPredrawWaiterDisallowed.Text = "chkPredrawWaiterDisallowed";
            this.chkPredrawWaiterDisallowed.UseVisualStyleBackColor = true;
            this.chkPredrawWaiterDisallowed.CheckedChanged += new System.EventHandler(this.ChkPredrawWaiterDisallowed_CheckedChanged);
            // 
            // chkSelfServiceDefaultDisallowed
            // 
            this.chkSelfServiceDefaultDisallowed.AutoSize = true;
            this.chkSelfServiceDefaultDisallowed.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkSelfServiceDefaultDisallowed.Location = new System.Drawing.Point(3, 483);
            this.chkSelfServiceDefaultDisallowed.Name = "chkSelfServiceDefaultDisallowed";
            this.chkSelfServiceDefaultDisallowed.Size = new System.Drawing.Size(183, 24);
            this.chkSelfServiceDefaultDisallowed.TabIndex = 25;
            this.chkSelfServiceDefaultDisallowed.Text = "chkSelfServiceDefaultDisallowed";
            this.chkSelfServiceDefaultDisallowed.UseVisualStyleBackColor = true;
            this.chkSelfServiceDefaultDisallowed.CheckedChanged += new System.EventHandler(this.ChkSelfServiceDefaultDisallowed_CheckedChanged);
            // 
            // drpSelfServiceDefaultDisallowed
            // 
            this.drpSelfServiceDefaultDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpSelfServiceDefaultDisallowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpSelfServiceDefaultDisallowed.FormattingEnabled = true;
            this.drpSelfServiceDefaultDisallowed.Location = new System.Drawing.Point(209, 484);
            this.drpSelfServiceDefaultDisallowed.Name = "drpSelfServiceDefaultDisallowed";
            this.drpSelfServiceDefaultDisallowed.Size = new System.Drawing.Size(156, 21);
            this.drpSelfServiceDefaultDisallowed.TabIndex = 26;
            // 
            // lblInfoSelfServiceDefaultDisallowed
            // 
            this.lblInfoSelfServiceDefaultDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoSelfServiceDefaultDisallowed.AutoSize = true;
            this.lblInfoSelfServiceDefaultDisallowed.Location = new System.Drawing.Point(371, 488);
            this.lblInfoSelfServiceDefaultDisallowed.Name = "lblInfoSelfServiceDefaultDisallowed";
            this.lblInfoSelfServiceDefaultDisallowed.Size = new System.Drawing.Size(174, 13);
            this.lblInfoSelfServiceDefaultDisallowed.TabIndex = 150;
            this.lblInfoSelfServiceDefaultDisallowed.Text = "lblInfoSelfServiceDefaultDisallowed";
            // 
            // chkSelfServiceNotDefaultDisallowed
            // 
            this.chkSelfServiceNotDefaultDisallowed.AutoSize = true;
            this.chkSelfServiceNotDefaultDisallowed.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkSelfServiceNotDefaultDisallowed.Location = new System.Drawing.Point(3, 513);
            this.chkSelfServiceNotDefaultDisallowed.Name = "chkSelfServiceNotDefaultDisallowed";
            this.chkSelfServiceNotDefaultDisallowed.Size = new System.Drawing.Size(200, 14);
            this.chkSelfServiceNotDefaultDisallowed.TabIndex = 27;
            this.chkSelfServiceNotDefaultDisallowed.Text = "chkSelfServiceNotDefaultDisallowed";
            this.chkSelfServiceNotDefaultDisallowed.UseVisualStyleBackColor = true;
            this.chkSelfServiceNotDefaultDisallowed.CheckedChanged += new System.EventHandler(this.ChkSelfServiceNotDefaultDisallowed_CheckedChanged);
            // 
            // drpSelfServiceNotDefaultDisallowed
            // 
            this.drpSelfServiceNotDefaultDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpSelfServiceNotDefaultDisallowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpSelfServiceNotDefaultDisallowed.FormattingEnabled = true;
            this.drpSelfServiceNotDefaultDisallowed.Location = new System.Drawing.Point(209, 513);
            this.drpSelfServiceNotDefaultDisallowed.Name = "drpSelfServiceNotDefaultDisallowed";
            this.drpSelfServiceNotDefaultDisallowed.Size = new System.Drawing.Size(156, 21);
            this.drpSelfServiceNotDefaultDisallowed.TabIndex = 28;
            // 
            // lblInfoSelfServiceNotDefaultDisallowed
            // 
            this.lblInfoSelfServiceNotDefaultDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoSelfServiceNotDefaultDisallowed.AutoSize = true;
            this.lblInfoSelfServiceNotDefaultDisallowed.Location = new System.Drawing.Point(371, 513);
            this.lblInfoSelfServiceNotDefaultDisallowed.Name = "lblInfoSelfServiceNotDefaultDisallowed";
            this.lblInfoSelfServiceNotDefaultDisallowed.Size = new System.Drawing.Size(191, 13);
            this.lblInfoSelfServiceNotDefaultDisallowed.TabIndex = 151;
            this.lblInfoSelfServiceNotDefaultDisallowed.Text = "lblInfoSelfServiceNotDefaultDisallowed";
            // 
            // pnlFilterCanNode
            // 
            this.pnlFilterCanNode.AutoScroll = true;
            this.pnlFilterCanNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterCanNode.Location = new System.Drawing.Point(568, 63);
            this.pnlFilterCanNode.Name = "pnlFilterCanNode";
            this.tableLayoutPanel1.SetRowSpan(this.pnlFilterCanNode, 8);
            this.pnlFilterCanNode.Size = new System.Drawing.Size(200, 234);
            this.pnlFilterCanNode.TabIndex = 147;
            // 
            // lblDebitPermanentMs
            // 
            this.lblDebitPermanentMs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDebitPermanentMs.AutoSize = true;
            this.lblDebitPermanentMs.Location = new System.Drawing.Point(3, 278);
            this.lblDebitPermanentMs.Name = "lblDebitPermanentMs";
            this.lblDebitPermanentMs.Size = new System.Drawing.Size(107, 13);
            this.lblDebitPermanentMs.TabIndex = 108;
            this.lblDebitPermanentMs.Text = "lblDebitPermanentMs";
            this.lblDebitPermanentMs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlAdditionalFilter
            // 
            this.pnlAdditionalFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlAdditionalFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAdditionalFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdditionalFilter.Location = new System.Drawing.Point(774, 63);
            this.pnlAdditionalFilter.Name = "pnlAdditionalFilter";
            this.tableLayoutPanel1.SetRowSpan(this.pnlAdditionalFilter, 17);
            this.pnlAdditionalFilter.Size = new System.Drawing.Size(10, 484);
            this.pnlAdditionalFilter.TabIndex = 149;
            this.pnlAdditionalFilter.Visible = false;
            // 
            // pnlFilterKeyType
            // 
            this.pnlFilterKeyType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterKeyType.Location = new System.Drawing.Point(568, 333);
            this.pnlFilterKeyType.Name = "pnlFilterKeyType";
            this.tableLayoutPanel1.SetRowSpan(this.pnlFilterKeyType, 8);
            this.pnlFilterKeyType.Size = new System.Drawing.Size(200, 214);
            this.pnlFilterKeyType.TabIndex = 148;
            // 
            // btnAdditionalFilter
            // 
            this.btnAdditionalFilter.AutoSize = true;
            this.btnAdditionalFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAdditionalFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdditionalFilter.Location = new System.Drawing.Point(668, 33);
            this.btnAdditionalFilter.Name = "btnAdditionalFilter";
            this.btnAdditionalFilter.Size = new System.Drawing.Size(100, 24);
            this.btnAdditionalFilter.TabIndex = 1;
            this.btnAdditionalFilter.Text = "btnAdditionalFilter";
            this.btnAdditionalFilter.UseVisualStyleBackColor = true;
            this.btnAdditionalFilter.Click += new System.EventHandler(this.BtnAdditionalFilter_Click);
            // 
            // FrmEditKeys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 550);
            this.Controls.Add(this.pnlEditKeys);
            this.Name = "FrmEditKeys";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmEditKeys";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditKeys_FormClosing);
            this.pnlEditKeys.ResumeLayout(false);
            this.pnlEditKeys.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmDebitPermanent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlEditKeys;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblInfoBreakfastAllowed;
        private System.Windows.Forms.Label lblInfoStaffAllowed;
        private System.Windows.Forms.Label lblInfoKreditPermanent;
        private System.Windows.Forms.ComboBox drpKreditPermanent;
        private System.Windows.Forms.Label lblInfoRestrictions;
        private System.Windows.Forms.ComboBox drpRestrictions;
        private System.Windows.Forms.ComboBox drpStartStopBehaviour;
        private System.Windows.Forms.CheckBox chkBreakfastAllowed;
        private System.Windows.Forms.CheckBox chkStaffAllowed;
        private System.Windows.Forms.CheckBox chkKreditPermanent;
        private System.Windows.Forms.CheckBox chkRestrictions;
        private System.Windows.Forms.CheckBox chkStartStopBehaviour;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCountKeys;
        private System.Windows.Forms.Label lblInfoStartStopBehaviour;
        private System.Windows.Forms.ComboBox drpStaffAllowed;
        private System.Windows.Forms.ComboBox drpBreakfastAllowed;
        private System.Windows.Forms.NumericUpDown nmDebitPermanent;
        private System.Windows.Forms.ComboBox drpDebitPermanent;
        private System.Windows.Forms.Label lblInfoDebitPermanent;
        private System.Windows.Forms.CheckBox chkDebitPermanent;
        private System.Windows.Forms.ComboBox drpBreakfastMode;
        private System.Windows.Forms.Label lblInfoBreakfastMode;
        private System.Windows.Forms.CheckBox chkBreakfastMode;
        private System.Windows.Forms.Label lblInfoUserDisallowed;
        private System.Windows.Forms.ComboBox drpUserDisallowed;
        private System.Windows.Forms.CheckBox chkManagerDisallowed;
        private System.Windows.Forms.CheckBox chkUserDisallowed;
        private System.Windows.Forms.CheckBox chkCleaningDisallowed;
        private System.Windows.Forms.ComboBox drpManagerDisallowed;
        private System.Windows.Forms.ComboBox drpCleaningDisallowed;
        private System.Windows.Forms.Label lblInfoManagerDisallowed;
        private System.Windows.Forms.Label lblInfoCleaningDisallowed;
        private System.Windows.Forms.ComboBox drpDebitWaiterDisallowed;
        private System.Windows.Forms.Label lblInfoDebitWaiterDisallowed;
        private System.Windows.Forms.Label lblInfoPredrawWaiterDisallowed;
        private System.Windows.Forms.ComboBox drpPredrawWaiterDisallowed;
        private System.Windows.Forms.CheckBox chkDebitWaiterDisallowed;
        private System.Windows.Forms.CheckBox chkPredrawWaiterDisallowed;
        private System.Windows.Forms.CheckBox chkSelfServiceDefaultDisallowed;
        private System.Windows.Forms.ComboBox drpSelfServiceDefaultDisallowed;
        private System.Windows.Forms.Label lblInfoSelfServiceDefaultDisallowed;
        private System.Windows.Forms.CheckBox chkSelfServiceNotDefaultDisallowed;
        private System.Windows.Forms.ComboBox drpSelfServiceNotDefaultDisallowed;
        private System.Windows.Forms.Label lblInfoSelfServiceNotDefaultDisallowed;
        private System.Windows.Forms.Panel pnlFilterCanNode;
        private System.Windows.Forms.Label lblDebitPermanentMs;
        private System.Windows.Forms.Panel pnlAdditionalFilter;
        private System.Windows.Forms.Panel pnlFilterKeyType;
        private System.Windows.Forms.Button btnAdditionalFilter;
    }
}
