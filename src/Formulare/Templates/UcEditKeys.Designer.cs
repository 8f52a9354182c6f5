namespace ObsaTra.Formulare.Templates
{
    partial class UcEditKeys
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblBreakfastAllowed = new System.Windows.Forms.Label();
            this.lblStaffAllowed = new System.Windows.Forms.Label();
            this.drpKreditPermanent = new System.Windows.Forms.ComboBox();
            this.lblCreditautostart = new System.Windows.Forms.Label();
            this.lblRestrictions = new System.Windows.Forms.Label();
            this.drpRestrictions = new System.Windows.Forms.ComboBox();
            this.lblDebitPermanent = new System.Windows.Forms.Label();
            this.drpDebitPermanent = new System.Windows.Forms.ComboBox();
            this.nmDebitPermanent = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblInfoDebitPermanent = new System.Windows.Forms.Label();
            this.lblInfoBreakfastAllowed = new System.Windows.Forms.Label();
            this.lblInfoStaffAllowed = new System.Windows.Forms.Label();
            this.lblInfoKreditPermanent = new System.Windows.Forms.Label();
            this.lblInfoRestrictions = new System.Windows.Forms.Label();
            this.drpStartStopBehaviour = new System.Windows.Forms.ComboBox();
            this.chkbxEditDebitPermanent = new System.Windows.Forms.CheckBox();
            this.chkbxEditBreakfastAllowed = new System.Windows.Forms.CheckBox();
            this.chkbxEditStaffAllowed = new System.Windows.Forms.CheckBox();
            this.chkbxEditKreditPermanent = new System.Windows.Forms.CheckBox();
            this.chkbxEditRestrictions = new System.Windows.Forms.CheckBox();
            this.chkbxEditStartStoppVerhalten = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCountKeys = new System.Windows.Forms.Label();
            this.lblDebitPermanentMs = new System.Windows.Forms.Label();
            this.lblInfoStartStopBehaviour = new System.Windows.Forms.Label();
            this.lblStartStopBehaviour = new System.Windows.Forms.Label();
            this.drpStaffAllowed = new System.Windows.Forms.ComboBox();
            this.drpBreakfastAllowed = new System.Windows.Forms.ComboBox();
            this.lblInfoBreakfastMode = new System.Windows.Forms.Label();
            this.chkbxEditBreakfastMode = new System.Windows.Forms.CheckBox();
            this.lblBreakfastMode = new System.Windows.Forms.Label();
            this.drpBreakfastMode = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nmDebitPermanent)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBreakfastAllowed
            // 
            this.lblBreakfastAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBreakfastAllowed.AutoSize = true;
            this.lblBreakfastAllowed.Location = new System.Drawing.Point(34, 253);
            this.lblBreakfastAllowed.Name = "lblBreakfastAllowed";
            this.lblBreakfastAllowed.Size = new System.Drawing.Size(89, 13);
            this.lblBreakfastAllowed.TabIndex = 94;
            this.lblBreakfastAllowed.Text = "BreakfastAllowed";
            // 
            // lblStaffAllowed
            // 
            this.lblStaffAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStaffAllowed.AutoSize = true;
            this.lblStaffAllowed.Location = new System.Drawing.Point(34, 213);
            this.lblStaffAllowed.Name = "lblStaffAllowed";
            this.lblStaffAllowed.Size = new System.Drawing.Size(76, 13);
            this.lblStaffAllowed.TabIndex = 93;
            this.lblStaffAllowed.Text = "lblStaffAllowed";
            // 
            // drpKreditPermanent
            // 
            this.drpKreditPermanent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpKreditPermanent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpKreditPermanent.FormattingEnabled = true;
            this.drpKreditPermanent.Location = new System.Drawing.Point(153, 169);
            this.drpKreditPermanent.Name = "drpKreditPermanent";
            this.drpKreditPermanent.Size = new System.Drawing.Size(156, 21);
            this.drpKreditPermanent.TabIndex = 96;
            // 
            // lblCreditautostart
            // 
            this.lblCreditautostart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCreditautostart.AutoSize = true;
            this.lblCreditautostart.Location = new System.Drawing.Point(34, 173);
            this.lblCreditautostart.Name = "lblCreditautostart";
            this.lblCreditautostart.Size = new System.Drawing.Size(75, 13);
            this.lblCreditautostart.TabIndex = 95;
            this.lblCreditautostart.Text = "Kreditautostart";
            // 
            // lblRestrictions
            // 
            this.lblRestrictions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRestrictions.AutoSize = true;
            this.lblRestrictions.Location = new System.Drawing.Point(34, 133);
            this.lblRestrictions.Name = "lblRestrictions";
            this.lblRestrictions.Size = new System.Drawing.Size(78, 13);
            this.lblRestrictions.TabIndex = 98;
            this.lblRestrictions.Text = "Tastenfreigabe";
            // 
            // drpRestrictions
            // 
            this.drpRestrictions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpRestrictions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpRestrictions.FormattingEnabled = true;
            this.drpRestrictions.Location = new System.Drawing.Point(153, 129);
            this.drpRestrictions.Name = "drpRestrictions";
            this.drpRestrictions.Size = new System.Drawing.Size(156, 21);
            this.drpRestrictions.TabIndex = 97;
            // 
            // lblDebitPermanent
            // 
            this.lblDebitPermanent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDebitPermanent.AutoSize = true;
            this.lblDebitPermanent.Location = new System.Drawing.Point(34, 333);
            this.lblDebitPermanent.Name = "lblDebitPermanent";
            this.lblDebitPermanent.Size = new System.Drawing.Size(83, 13);
            this.lblDebitPermanent.TabIndex = 101;
            this.lblDebitPermanent.Text = "DebitPermanent";
            this.lblDebitPermanent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // drpDebitPermanent
            // 
            this.drpDebitPermanent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpDebitPermanent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpDebitPermanent.FormattingEnabled = true;
            this.drpDebitPermanent.Location = new System.Drawing.Point(153, 329);
            this.drpDebitPermanent.Name = "drpDebitPermanent";
            this.drpDebitPermanent.Size = new System.Drawing.Size(156, 21);
            this.drpDebitPermanent.TabIndex = 99;
            this.drpDebitPermanent.SelectedIndexChanged += new System.EventHandler(this.DrpDebitPermanent_SelectedIndexChanged);
            // 
            // nmDebitPermanent
            // 
            this.nmDebitPermanent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nmDebitPermanent.Location = new System.Drawing.Point(153, 370);
            this.nmDebitPermanent.Name = "nmDebitPermanent";
            this.nmDebitPermanent.Size = new System.Drawing.Size(67, 20);
            this.nmDebitPermanent.TabIndex = 100;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblInfoBreakfastAllowed, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoStaffAllowed, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoKreditPermanent, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.drpKreditPermanent, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoRestrictions, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.drpRestrictions, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.drpStartStopBehaviour, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkbxEditBreakfastAllowed, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.chkbxEditStaffAllowed, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.chkbxEditKreditPermanent, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkbxEditRestrictions, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkbxEditStartStoppVerhalten, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCountKeys, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblBreakfastAllowed, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblStaffAllowed, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCreditautostart, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblRestrictions, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoStartStopBehaviour, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblStartStopBehaviour, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.drpStaffAllowed, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.drpBreakfastAllowed, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.nmDebitPermanent, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblDebitPermanentMs, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblDebitPermanent, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.drpDebitPermanent, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoDebitPermanent, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.chkbxEditDebitPermanent, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.drpBreakfastMode, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblBreakfastMode, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoBreakfastMode, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.chkbxEditBreakfastMode, 0, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(493, 426);
            this.tableLayoutPanel1.TabIndex = 103;
            // 
            // lblInfoDebitPermanent
            // 
            this.lblInfoDebitPermanent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoDebitPermanent.AutoSize = true;
            this.lblInfoDebitPermanent.Location = new System.Drawing.Point(315, 333);
            this.lblInfoDebitPermanent.Name = "lblInfoDebitPermanent";
            this.lblInfoDebitPermanent.Size = new System.Drawing.Size(111, 13);
            this.lblInfoDebitPermanent.TabIndex = 118;
            this.lblInfoDebitPermanent.Text = "lblInfoDebitPermanent";
            this.lblInfoDebitPermanent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInfoBreakfastAllowed
            // 
            this.lblInfoBreakfastAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoBreakfastAllowed.AutoSize = true;
            this.lblInfoBreakfastAllowed.Location = new System.Drawing.Point(315, 253);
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
            this.lblInfoStaffAllowed.Location = new System.Drawing.Point(315, 213);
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
            this.lblInfoKreditPermanent.Location = new System.Drawing.Point(315, 173);
            this.lblInfoKreditPermanent.Name = "lblInfoKreditPermanent";
            this.lblInfoKreditPermanent.Size = new System.Drawing.Size(113, 13);
            this.lblInfoKreditPermanent.TabIndex = 115;
            this.lblInfoKreditPermanent.Text = "lblInfoKreditPermanent";
            this.lblInfoKreditPermanent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfoRestrictions
            // 
            this.lblInfoRestrictions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoRestrictions.AutoSize = true;
            this.lblInfoRestrictions.Location = new System.Drawing.Point(315, 133);
            this.lblInfoRestrictions.Name = "lblInfoRestrictions";
            this.lblInfoRestrictions.Size = new System.Drawing.Size(90, 13);
            this.lblInfoRestrictions.TabIndex = 114;
            this.lblInfoRestrictions.Text = "lblInfoRestrictions";
            this.lblInfoRestrictions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // drpStartStopBehaviour
            // 
            this.drpStartStopBehaviour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpStartStopBehaviour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpStartStopBehaviour.FormattingEnabled = true;
            this.drpStartStopBehaviour.Location = new System.Drawing.Point(153, 89);
            this.drpStartStopBehaviour.Name = "drpStartStopBehaviour";
            this.drpStartStopBehaviour.Size = new System.Drawing.Size(156, 21);
            this.drpStartStopBehaviour.TabIndex = 104;
            // 
            // chkbxEditDebitPermanent
            // 
            this.chkbxEditDebitPermanent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkbxEditDebitPermanent.AutoSize = true;
            this.chkbxEditDebitPermanent.Location = new System.Drawing.Point(3, 333);
            this.chkbxEditDebitPermanent.Name = "chkbxEditDebitPermanent";
            this.chkbxEditDebitPermanent.Size = new System.Drawing.Size(15, 14);
            this.chkbxEditDebitPermanent.TabIndex = 112;
            this.chkbxEditDebitPermanent.UseVisualStyleBackColor = true;
            this.chkbxEditDebitPermanent.CheckedChanged += new System.EventHandler(this.ChkEditDebitPermanent_CheckedChanged);
            // 
            // chkbxEditBreakfastAllowed
            // 
            this.chkbxEditBreakfastAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkbxEditBreakfastAllowed.AutoSize = true;
            this.chkbxEditBreakfastAllowed.Location = new System.Drawing.Point(3, 253);
            this.chkbxEditBreakfastAllowed.Name = "chkbxEditBreakfastAllowed";
            this.chkbxEditBreakfastAllowed.Size = new System.Drawing.Size(15, 14);
            this.chkbxEditBreakfastAllowed.TabIndex = 111;
            this.chkbxEditBreakfastAllowed.UseVisualStyleBackColor = true;
            this.chkbxEditBreakfastAllowed.CheckedChanged += new System.EventHandler(this.ChkbxEditBreakfastAllowed_CheckedChanged);
            // 
            // chkbxEditStaffAllowed
            // 
            this.chkbxEditStaffAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkbxEditStaffAllowed.AutoSize = true;
            this.chkbxEditStaffAllowed.Location = new System.Drawing.Point(3, 213);
            this.chkbxEditStaffAllowed.Name = "chkbxEditStaffAllowed";
            this.chkbxEditStaffAllowed.Size = new System.Drawing.Size(15, 14);
            this.chkbxEditStaffAllowed.TabIndex = 110;
            this.chkbxEditStaffAllowed.UseVisualStyleBackColor = true;
            this.chkbxEditStaffAllowed.CheckedChanged += new System.EventHandler(this.ChkbxEditStaffAllowed_CheckedChanged);
            // 
            // chkbxEditKreditPermanent
            // 
            this.chkbxEditKreditPermanent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkbxEditKreditPermanent.AutoSize = true;
            this.chkbxEditKreditPermanent.Location = new System.Drawing.Point(3, 173);
            this.chkbxEditKreditPermanent.Name = "chkbxEditKreditPermanent";
            this.chkbxEditKreditPermanent.Size = new System.Drawing.Size(15, 14);
            this.chkbxEditKreditPermanent.TabIndex = 109;
            this.chkbxEditKreditPermanent.UseVisualStyleBackColor = true;
            this.chkbxEditKreditPermanent.CheckedChanged += new System.EventHandler(this.ChkbxEditKreditPermanent_CheckedChanged);
            // 
            // chkbxEditRestrictions
            // 
            this.chkbxEditRestrictions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkbxEditRestrictions.AutoSize = true;
            this.chkbxEditRestrictions.Location = new System.Drawing.Point(3, 133);
            this.chkbxEditRestrictions.Name = "chkbxEditRestrictions";
            this.chkbxEditRestrictions.Size = new System.Drawing.Size(15, 14);
            this.chkbxEditRestrictions.TabIndex = 108;
            this.chkbxEditRestrictions.UseVisualStyleBackColor = true;
            this.chkbxEditRestrictions.CheckedChanged += new System.EventHandler(this.ChkbxEditRestrictions_CheckedChanged);
            // 
            // chkbxEditStartStoppVerhalten
            // 
            this.chkbxEditStartStoppVerhalten.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkbxEditStartStoppVerhalten.AutoSize = true;
            this.chkbxEditStartStoppVerhalten.Location = new System.Drawing.Point(3, 93);
            this.chkbxEditStartStoppVerhalten.Name = "chkbxEditStartStoppVerhalten";
            this.chkbxEditStartStoppVerhalten.Size = new System.Drawing.Size(15, 14);
            this.chkbxEditStartStoppVerhalten.TabIndex = 107;
            this.chkbxEditStartStoppVerhalten.UseVisualStyleBackColor = true;
            this.chkbxEditStartStoppVerhalten.CheckedChanged += new System.EventHandler(this.ChkbxEditStartStoppVerhalten_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 53);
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
            this.lblCountKeys.Location = new System.Drawing.Point(3, 11);
            this.lblCountKeys.Name = "lblCountKeys";
            this.lblCountKeys.Size = new System.Drawing.Size(95, 18);
            this.lblCountKeys.TabIndex = 107;
            this.lblCountKeys.Text = "lblCountKeys";
            // 
            // lblDebitPermanentMs
            // 
            this.lblDebitPermanentMs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDebitPermanentMs.AutoSize = true;
            this.lblDebitPermanentMs.Location = new System.Drawing.Point(34, 373);
            this.lblDebitPermanentMs.Name = "lblDebitPermanentMs";
            this.lblDebitPermanentMs.Size = new System.Drawing.Size(107, 13);
            this.lblDebitPermanentMs.TabIndex = 108;
            this.lblDebitPermanentMs.Text = "lblDebitPermanentMs";
            this.lblDebitPermanentMs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInfoStartStopBehaviour
            // 
            this.lblInfoStartStopBehaviour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoStartStopBehaviour.AutoSize = true;
            this.lblInfoStartStopBehaviour.Location = new System.Drawing.Point(315, 93);
            this.lblInfoStartStopBehaviour.Name = "lblInfoStartStopBehaviour";
            this.lblInfoStartStopBehaviour.Size = new System.Drawing.Size(130, 13);
            this.lblInfoStartStopBehaviour.TabIndex = 113;
            this.lblInfoStartStopBehaviour.Text = "lblInfoStartStoppVerhalten";
            this.lblInfoStartStopBehaviour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStartStopBehaviour
            // 
            this.lblStartStopBehaviour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStartStopBehaviour.AutoSize = true;
            this.lblStartStopBehaviour.Location = new System.Drawing.Point(34, 93);
            this.lblStartStopBehaviour.Name = "lblStartStopBehaviour";
            this.lblStartStopBehaviour.Size = new System.Drawing.Size(113, 13);
            this.lblStartStopBehaviour.TabIndex = 105;
            this.lblStartStopBehaviour.Text = "Start-/Stopp-Verhalten";
            // 
            // drpStaffAllowed
            // 
            this.drpStaffAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpStaffAllowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpStaffAllowed.FormattingEnabled = true;
            this.drpStaffAllowed.Location = new System.Drawing.Point(153, 209);
            this.drpStaffAllowed.Name = "drpStaffAllowed";
            this.drpStaffAllowed.Size = new System.Drawing.Size(156, 21);
            this.drpStaffAllowed.TabIndex = 119;
            // 
            // drpBreakfastAllowed
            // 
            this.drpBreakfastAllowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpBreakfastAllowed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpBreakfastAllowed.FormattingEnabled = true;
            this.drpBreakfastAllowed.Location = new System.Drawing.Point(153, 249);
            this.drpBreakfastAllowed.Name = "drpBreakfastAllowed";
            this.drpBreakfastAllowed.Size = new System.Drawing.Size(156, 21);
            this.drpBreakfastAllowed.TabIndex = 120;
            // 
            // lblInfoBreakfastMode
            // 
            this.lblInfoBreakfastMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfoBreakfastMode.AutoSize = true;
            this.lblInfoBreakfastMode.Location = new System.Drawing.Point(315, 293);
            this.lblInfoBreakfastMode.Name = "lblInfoBreakfastMode";
            this.lblInfoBreakfastMode.Size = new System.Drawing.Size(107, 13);
            this.lblInfoBreakfastMode.TabIndex = 123;
            this.lblInfoBreakfastMode.Text = "lblInfoBreakfastMode";
            this.lblInfoBreakfastMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkbxEditBreakfastMode
            // 
            this.chkbxEditBreakfastMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkbxEditBreakfastMode.AutoSize = true;
            this.chkbxEditBreakfastMode.Location = new System.Drawing.Point(3, 293);
            this.chkbxEditBreakfastMode.Name = "chkbxEditBreakfastMode";
            this.chkbxEditBreakfastMode.Size = new System.Drawing.Size(15, 14);
            this.chkbxEditBreakfastMode.TabIndex = 122;
            this.chkbxEditBreakfastMode.UseVisualStyleBackColor = true;
            this.chkbxEditBreakfastMode.CheckedChanged += new System.EventHandler(this.ChkbxEditBreakfastMode_CheckedChanged);
            // 
            // lblBreakfastMode
            // 
            this.lblBreakfastMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBreakfastMode.AutoSize = true;
            this.lblBreakfastMode.Location = new System.Drawing.Point(34, 293);
            this.lblBreakfastMode.Name = "lblBreakfastMode";
            this.lblBreakfastMode.Size = new System.Drawing.Size(89, 13);
            this.lblBreakfastMode.TabIndex = 121;
            this.lblBreakfastMode.Text = "lblBreakfastMode";
            // 
            // drpBreakfastMode
            // 
            this.drpBreakfastMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpBreakfastMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpBreakfastMode.FormattingEnabled = true;
            this.drpBreakfastMode.Location = new System.Drawing.Point(153, 289);
            this.drpBreakfastMode.Name = "drpBreakfastMode";
            this.drpBreakfastMode.Size = new System.Drawing.Size(156, 21);
            this.drpBreakfastMode.TabIndex = 124;
            // 
            // UcEditKeys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcEditKeys";
            this.Size = new System.Drawing.Size(493, 426);
            ((System.ComponentModel.ISupportInitialize)(this.nmDebitPermanent)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBreakfastAllowed;
        private System.Windows.Forms.Label lblStaffAllowed;
        private System.Windows.Forms.ComboBox drpKreditPermanent;
        private System.Windows.Forms.Label lblCreditautostart;
        private System.Windows.Forms.Label lblRestrictions;
        private System.Windows.Forms.ComboBox drpRestrictions;
        private System.Windows.Forms.Label lblDebitPermanent;
        private System.Windows.Forms.ComboBox drpDebitPermanent;
        private System.Windows.Forms.NumericUpDown nmDebitPermanent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblStartStopBehaviour;
        private System.Windows.Forms.ComboBox drpStartStopBehaviour;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkbxEditStartStoppVerhalten;
        private System.Windows.Forms.CheckBox chkbxEditRestrictions;
        private System.Windows.Forms.CheckBox chkbxEditKreditPermanent;
        private System.Windows.Forms.CheckBox chkbxEditStaffAllowed;
        private System.Windows.Forms.CheckBox chkbxEditBreakfastAllowed;
        private System.Windows.Forms.CheckBox chkbxEditDebitPermanent;
        private System.Windows.Forms.Label lblCountKeys;
        private System.Windows.Forms.Label lblInfoStartStopBehaviour;
        private System.Windows.Forms.Label lblInfoRestrictions;
        private System.Windows.Forms.Label lblInfoKreditPermanent;
        private System.Windows.Forms.Label lblInfoStaffAllowed;
        private System.Windows.Forms.Label lblInfoBreakfastAllowed;
        private System.Windows.Forms.Label lblInfoDebitPermanent;
        private System.Windows.Forms.Label lblDebitPermanentMs;
        private System.Windows.Forms.ComboBox drpStaffAllowed;
        private System.Windows.Forms.ComboBox drpBreakfastAllowed;
        private System.Windows.Forms.ComboBox drpBreakfastMode;
        private System.Windows.Forms.Label lblBreakfastMode;
        private System.Windows.Forms.Label lblInfoBreakfastMode;
        private System.Windows.Forms.CheckBox chkbxEditBreakfastMode;
    }
}
