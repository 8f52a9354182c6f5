namespace ObsaTra.Formulare
{
    partial class UcKeyFilterAdditional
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
            this.pnlFilterModule = new System.Windows.Forms.Panel();
            this.pnlAdditionalFilter = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbxStartStopBehaviourFilter = new System.Windows.Forms.ComboBox();
            this.chkCreditAutomodeFilter = new System.Windows.Forms.CheckBox();
            this.chkStaffAllowedFilter = new System.Windows.Forms.CheckBox();
            this.chkBreakfastAllowedFilter = new System.Windows.Forms.CheckBox();
            this.chkBreakfastModeFilter = new System.Windows.Forms.CheckBox();
            this.chkDebitPermanentFilter = new System.Windows.Forms.CheckBox();
            this.chkUserDisallowedFilter = new System.Windows.Forms.CheckBox();
            this.chkManagerDisallowedFilter = new System.Windows.Forms.CheckBox();
            this.chkStartStopBehaviourFilter = new System.Windows.Forms.CheckBox();
            this.chkRestrictionFilter = new System.Windows.Forms.CheckBox();
            this.chkCleaningDisallowedFilter = new System.Windows.Forms.CheckBox();
            this.chkPredrawWaiterDisallowedFilter = new System.Windows.Forms.CheckBox();
            this.chkDebitWaiterDisallowedFilter = new System.Windows.Forms.CheckBox();
            this.cmbxRestrictionFilter = new System.Windows.Forms.ComboBox();
            this.cmbxCreditAutomodeFilter = new System.Windows.Forms.ComboBox();
            this.cmbxStaffAllowedFilter = new System.Windows.Forms.ComboBox();
            this.cmbxBreakfastAllowedFilter = new System.Windows.Forms.ComboBox();
            this.cmbxBreakfastModeFilter = new System.Windows.Forms.ComboBox();
            this.cmbxDebitPermanentFilter = new System.Windows.Forms.ComboBox();
            this.cmbxUserDisallowedFilter = new System.Windows.Forms.ComboBox();
            this.cmbxManagerDisallowedFilter = new System.Windows.Forms.ComboBox();
            this.cmbxCleaningDisallowedFilter = new System.Windows.Forms.ComboBox();
            this.cmbxPredrawWaiterDisallowedFilter = new System.Windows.Forms.ComboBox();
            this.cmbxDebitWaiterDisallowedFilter = new System.Windows.Forms.ComboBox();
            this.chkSelfServiceDefaultDisallowedFilter = new System.Windows.Forms.CheckBox();
            this.cmbxSelfServiceDefaultDisallowedFilter = new System.Windows.Forms.ComboBox();
            this.chkSelfServiceNotDefaultDisallowedFilter = new System.Windows.Forms.CheckBox();
            this.cmbxSelfServiceNotDefaultDisallowedFilter = new System.Windows.Forms.ComboBox();
            this.pbxClose = new System.Windows.Forms.PictureBox();
            this.btnAllModule = new System.Windows.Forms.Button();
            this.btnNoModule = new System.Windows.Forms.Button();
            this.pnlFilterModule.SuspendLayout();
            this.pnlAdditionalFilter.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFilterModule
            // 
            this.pnlFilterModule.AutoScroll = true;
            this.pnlFilterModule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlFilterModule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFilterModule.Controls.Add(this.pnlAdditionalFilter);
            this.pnlFilterModule.Controls.Add(this.pbxClose);
            this.pnlFilterModule.Controls.Add(this.btnAllModule);
            this.pnlFilterModule.Controls.Add(this.btnNoModule);
            this.pnlFilterModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterModule.Location = new System.Drawing.Point(0, 0);
            this.pnlFilterModule.Name = "pnlFilterModule";
            this.pnlFilterModule.Padding = new System.Windows.Forms.Padding(3);
            this.pnlFilterModule.Size = new System.Drawing.Size(401, 491);
            this.pnlFilterModule.TabIndex = 3;
            // 
            // pnlAdditionalFilter
            // 
            this.pnlAdditionalFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlAdditionalFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAdditionalFilter.Controls.Add(this.tableLayoutPanel2);
            this.pnlAdditionalFilter.Location = new System.Drawing.Point(12, 46);
            this.pnlAdditionalFilter.Name = "pnlAdditionalFilter";
            this.pnlAdditionalFilter.Size = new System.Drawing.Size(378, 432);
            this.pnlAdditionalFilter.TabIndex = 150;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.cmbxStartStopBehaviourFilter, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkCreditAutomodeFilter, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkStaffAllowedFilter, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.chkBreakfastAllowedFilter, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.chkBreakfastModeFilter, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.chkDebitPermanentFilter, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.chkUserDisallowedFilter, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.chkManagerDisallowedFilter, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.chkStartStopBehaviourFilter, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkRestrictionFilter, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkCleaningDisallowedFilter, 0, 9);
            this.tableLayoutPanel2.Controls.Add(this.chkPredrawWaiterDisallowedFilter, 0, 10);
            this.tableLayoutPanel2.Controls.Add(this.chkDebitWaiterDisallowedFilter, 0, 11);
            this.tableLayoutPanel2.Controls.Add(this.chkSelfServiceDefaultDisallowedFilter, 0, 12);
            this.tableLayoutPanel2.Controls.Add(this.chkSelfServiceNotDefaultDisallowedFilter, 0, 13);
            this.tableLayoutPanel2.Controls.Add(this.cmbxRestrictionFilter, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmbxCreditAutomodeFilter, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.cmbxStaffAllowedFilter, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.cmbxBreakfastAllowedFilter, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.cmbxBreakfastModeFilter, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.cmbxDebitPermanentFilter, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.cmbxUserDisallowedFilter, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.cmbxManagerDisallowedFilter, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.cmbxCleaningDisallowedFilter, 1, 9);
            this.tableLayoutPanel2.Controls.Add(this.cmbxPredrawWaiterDisallowedFilter, 1, 10);
            this.tableLayoutPanel2.Controls.Add(this.cmbxDebitWaiterDisallowedFilter, 1, 11);
            this.tableLayoutPanel2.Controls.Add(this.cmbxSelfServiceDefaultDisallowedFilter, 1, 12);
            this.tableLayoutPanel2.Controls.Add(this.cmbxSelfServiceNotDefaultDisallowedFilter, 1, 13);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 15;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(376, 430);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // cmbxStartStopBehaviourFilter
            // 
            this.cmbxStartStopBehaviourFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxStartStopBehaviourFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxStartStopBehaviourFilter.FormattingEnabled = true;
            this.cmbxStartStopBehaviourFilter.Location = new System.Drawing.Point(179, 3);
            this.cmbxStartStopBehaviourFilter.Name = "cmbxStartStopBehaviourFilter";
            this.cmbxStartStopBehaviourFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxStartStopBehaviourFilter.TabIndex = 3;
            this.cmbxStartStopBehaviourFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // chkCreditAutomodeFilter
            // 
            this.chkCreditAutomodeFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCreditAutomodeFilter.Location = new System.Drawing.Point(3, 63);
            this.chkCreditAutomodeFilter.Name = "chkCreditAutomodeFilter";
            this.chkCreditAutomodeFilter.Size = new System.Drawing.Size(170, 24);
            this.chkCreditAutomodeFilter.TabIndex = 5;
            this.chkCreditAutomodeFilter.Text = "chkKreditPermanentFilter";
            this.chkCreditAutomodeFilter.UseVisualStyleBackColor = true;
            this.chkCreditAutomodeFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // chkStaffAllowedFilter
            // 
            this.chkStaffAllowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkStaffAllowedFilter.Location = new System.Drawing.Point(3, 93);
            this.chkStaffAllowedFilter.Name = "chkStaffAllowedFilter";
            this.chkStaffAllowedFilter.Size = new System.Drawing.Size(170, 24);
            this.chkStaffAllowedFilter.TabIndex = 6;
            this.chkStaffAllowedFilter.Text = "chkStaffAllowedFilter";
            this.chkStaffAllowedFilter.UseVisualStyleBackColor = true;
            this.chkStaffAllowedFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // chkBreakfastAllowedFilter
            // 
            this.chkBreakfastAllowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkBreakfastAllowedFilter.Location = new System.Drawing.Point(3, 123);
            this.chkBreakfastAllowedFilter.Name = "chkBreakfastAllowedFilter";
            this.chkBreakfastAllowedFilter.Size = new System.Drawing.Size(170, 24);
            this.chkBreakfastAllowedFilter.TabIndex = 7;
            this.chkBreakfastAllowedFilter.Text = "chkBreakfastAllowedFilter";
            this.chkBreakfastAllowedFilter.UseVisualStyleBackColor = true;
            this.chkBreakfastAllowedFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // chkBreakfastModeFilter
            // 
            this.chkBreakfastModeFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkBreakfastModeFilter.Location = new System.Drawing.Point(3, 153);
            this.chkBreakfastModeFilter.Name = "chkBreakfastModeFilter";
            this.chkBreakfastModeFilter.Size = new System.Drawing.Size(170, 24);
            this.chkBreakfastModeFilter.TabIndex = 8;
            this.chkBreakfastModeFilter.Text = "chkBreakfastModeFilter";
            this.chkBreakfastModeFilter.UseVisualStyleBackColor = true;
            this.chkBreakfastModeFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // chkDebitPermanentFilter
            // 
            this.chkDebitPermanentFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDebitPermanentFilter.Location = new System.Drawing.Point(3, 183);
            this.chkDebitPermanentFilter.Name = "chkDebitPermanentFilter";
            this.chkDebitPermanentFilter.Size = new System.Drawing.Size(170, 24);
            this.chkDebitPermanentFilter.TabIndex = 9;
            this.chkDebitPermanentFilter.Text = "chkDebitPermanentFiler";
            this.chkDebitPermanentFilter.UseVisualStyleBackColor = true;
            this.chkDebitPermanentFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // chkUserDisallowedFilter
            // 
            this.chkUserDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkUserDisallowedFilter.Location = new System.Drawing.Point(3, 213);
            this.chkUserDisallowedFilter.Name = "chkUserDisallowedFilter";
            this.chkUserDisallowedFilter.Size = new System.Drawing.Size(170, 24);
            this.chkUserDisallowedFilter.TabIndex = 10;
            this.chkUserDisallowedFilter.Text = "chkUserDisallowedFilter";
            this.chkUserDisallowedFilter.UseVisualStyleBackColor = true;
            this.chkUserDisallowedFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // chkManagerDisallowedFilter
            // 
            this.chkManagerDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkManagerDisallowedFilter.Location = new System.Drawing.Point(3, 243);
            this.chkManagerDisallowedFilter.Name = "chkManagerDisallowedFilter";
            this.chkManagerDisallowedFilter.Size = new System.Drawing.Size(170, 24);
            this.chkManagerDisallowedFilter.TabIndex = 11;
            this.chkManagerDisallowedFilter.Text = "chkManagerDisallowedFilter";
            this.chkManagerDisallowedFilter.UseVisualStyleBackColor = true;
            this.chkManagerDisallowedFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // chkStartStopBehaviourFilter
            // 
            this.chkStartStopBehaviourFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkStartStopBehaviourFilter.Location = new System.Drawing.Point(3, 3);
            this.chkStartStopBehaviourFilter.Name = "chkStartStopBehaviourFilter";
            this.chkStartStopBehaviourFilter.Size = new System.Drawing.Size(170, 24);
            this.chkStartStopBehaviourFilter.TabIndex = 4;
            this.chkStartStopBehaviourFilter.Text = "chkStartStopBehaviour";
            this.chkStartStopBehaviourFilter.UseVisualStyleBackColor = true;
            this.chkStartStopBehaviourFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // chkRestrictionFilter
            // 
            this.chkRestrictionFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRestrictionFilter.Location = new System.Drawing.Point(3, 33);
            this.chkRestrictionFilter.Name = "chkRestrictionFilter";
            this.chkRestrictionFilter.Size = new System.Drawing.Size(170, 24);
            this.chkRestrictionFilter.TabIndex = 2;
            this.chkRestrictionFilter.Text = "chkRestrictionsFilter";
            this.chkRestrictionFilter.UseVisualStyleBackColor = true;
            this.chkRestrictionFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // chkCleaningDisallowedFilter
            // 
            this.chkCleaningDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCleaningDisallowedFilter.Location = new System.Drawing.Point(3, 273);
            this.chkCleaningDisallowedFilter.Name = "chkCleaningDisallowedFilter";
            this.chkCleaningDisallowedFilter.Size = new System.Drawing.Size(170, 24);
            this.chkCleaningDisallowedFilter.TabIndex = 12;
            this.chkCleaningDisallowedFilter.Text = "chkCleaningDisallowedFiler";
            this.chkCleaningDisallowedFilter.UseVisualStyleBackColor = true;
            this.chkCleaningDisallowedFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // chkPredrawWaiterDisallowedFilter
            // 
            this.chkPredrawWaiterDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPredrawWaiterDisallowedFilter.Location = new System.Drawing.Point(3, 303);
            this.chkPredrawWaiterDisallowedFilter.Name = "chkPredrawWaiterDisallowedFilter";
            this.chkPredrawWaiterDisallowedFilter.Size = new System.Drawing.Size(170, 24);
            this.chkPredrawWaiterDisallowedFilter.TabIndex = 13;
            this.chkPredrawWaiterDisallowedFilter.Text = "chkPredrawWaiterDisallowedFiler";
            this.chkPredrawWaiterDisallowedFilter.UseVisualStyleBackColor = true;
            this.chkPredrawWaiterDisallowedFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // chkDebitWaiterDisallowedFilter
            // 
            this.chkDebitWaiterDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDebitWaiterDisallowedFilter.Location = new System.Drawing.Point(3, 333);
            this.chkDebitWaiterDisallowedFilter.Name = "chkDebitWaiterDisallowedFilter";
            this.chkDebitWaiterDisallowedFilter.Size = new System.Drawing.Size(170, 24);
            this.chkDebitWaiterDisallowedFilter.TabIndex = 14;
            this.chkDebitWaiterDisallowedFilter.Text = "chkDebitWaiterDisallowedFiler";
            this.chkDebitWaiterDisallowedFilter.UseVisualStyleBackColor = true;
            this.chkDebitWaiterDisallowedFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // cmbxRestrictionFilter
            // 
            this.cmbxRestrictionFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxRestrictionFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxRestrictionFilter.FormattingEnabled = true;
            this.cmbxRestrictionFilter.Location = new System.Drawing.Point(179, 33);
            this.cmbxRestrictionFilter.Name = "cmbxRestrictionFilter";
            this.cmbxRestrictionFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxRestrictionFilter.TabIndex = 15;
            this.cmbxRestrictionFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // cmbxCreditAutomodeFilter
            // 
            this.cmbxCreditAutomodeFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxCreditAutomodeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxCreditAutomodeFilter.FormattingEnabled = true;
            this.cmbxCreditAutomodeFilter.Location = new System.Drawing.Point(179, 63);
            this.cmbxCreditAutomodeFilter.Name = "cmbxCreditAutomodeFilter";
            this.cmbxCreditAutomodeFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxCreditAutomodeFilter.TabIndex = 16;
            this.cmbxCreditAutomodeFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // cmbxStaffAllowedFilter
            // 
            this.cmbxStaffAllowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxStaffAllowedFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxStaffAllowedFilter.FormattingEnabled = true;
            this.cmbxStaffAllowedFilter.Location = new System.Drawing.Point(179, 93);
            this.cmbxStaffAllowedFilter.Name = "cmbxStaffAllowedFilter";
            this.cmbxStaffAllowedFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxStaffAllowedFilter.TabIndex = 17;
            this.cmbxStaffAllowedFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // cmbxBreakfastAllowedFilter
            // 
            this.cmbxBreakfastAllowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxBreakfastAllowedFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxBreakfastAllowedFilter.FormattingEnabled = true;
            this.cmbxBreakfastAllowedFilter.Location = new System.Drawing.Point(179, 123);
            this.cmbxBreakfastAllowedFilter.Name = "cmbxBreakfastAllowedFilter";
            this.cmbxBreakfastAllowedFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxBreakfastAllowedFilter.TabIndex = 18;
            this.cmbxBreakfastAllowedFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // cmbxBreakfastModeFilter
            // 
            this.cmbxBreakfastModeFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxBreakfastModeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxBreakfastModeFilter.FormattingEnabled = true;
            this.cmbxBreakfastModeFilter.Location = new System.Drawing.Point(179, 153);
            this.cmbxBreakfastModeFilter.Name = "cmbxBreakfastModeFilter";
            this.cmbxBreakfastModeFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxBreakfastModeFilter.TabIndex = 19;
            this.cmbxBreakfastModeFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // cmbxDebitPermanentFilter
            // 
            this.cmbxDebitPermanentFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxDebitPermanentFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxDebitPermanentFilter.FormattingEnabled = true;
            this.cmbxDebitPermanentFilter.Location = new System.Drawing.Point(179, 183);
            this.cmbxDebitPermanentFilter.Name = "cmbxDebitPermanentFilter";
            this.cmbxDebitPermanentFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxDebitPermanentFilter.TabIndex = 20;
            this.cmbxDebitPermanentFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // cmbxUserDisallowedFilter
            // 
            this.cmbxUserDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxUserDisallowedFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxUserDisallowedFilter.FormattingEnabled = true;
            this.cmbxUserDisallowedFilter.Location = new System.Drawing.Point(179, 213);
            this.cmbxUserDisallowedFilter.Name = "cmbxUserDisallowedFilter";
            this.cmbxUserDisallowedFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxUserDisallowedFilter.TabIndex = 21;
            this.cmbxUserDisallowedFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // cmbxManagerDisallowedFilter
            // 
            this.cmbxManagerDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxManagerDisallowedFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxManagerDisallowedFilter.FormattingEnabled = true;
            this.cmbxManagerDisallowedFilter.Location = new System.Drawing.Point(179, 243);
            this.cmbxManagerDisallowedFilter.Name = "cmbxManagerDisallowedFilter";
            this.cmbxManagerDisallowedFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxManagerDisallowedFilter.TabIndex = 22;
            this.cmbxManagerDisallowedFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // cmbxCleaningDisallowedFilter
            // 
            this.cmbxCleaningDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxCleaningDisallowedFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxCleaningDisallowedFilter.FormattingEnabled = true;
            this.cmbxCleaningDisallowedFilter.Location = new System.Drawing.Point(179, 273);
            this.cmbxCleaningDisallowedFilter.Name = "cmbxCleaningDisallowedFilter";
            this.cmbxCleaningDisallowedFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxCleaningDisallowedFilter.TabIndex = 23;
            this.cmbxCleaningDisallowedFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // cmbxPredrawWaiterDisallowedFilter
            // 
            this.cmbxPredrawWaiterDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxPredrawWaiterDisallowedFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxPredrawWaiterDisallowedFilter.FormattingEnabled = true;
            this.cmbxPredrawWaiterDisallowedFilter.Location = new System.Drawing.Point(179, 303);
            this.cmbxPredrawWaiterDisallowedFilter.Name = "cmbxPredrawWaiterDisallowedFilter";
            this.cmbxPredrawWaiterDisallowedFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxPredrawWaiterDisallowedFilter.TabIndex = 24;
            this.cmbxPredrawWaiterDisallowedFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // cmbxDebitWaiterDisallowedFilter
            // 
            this.cmbxDebitWaiterDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxDebitWaiterDisallowedFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxDebitWaiterDisallowedFilter.FormattingEnabled = true;
            this.cmbxDebitWaiterDisallowedFilter.Location = new System.Drawing.Point(179, 333);
            this.cmbxDebitWaiterDisallowedFilter.Name = "cmbxDebitWaiterDisallowedFilter";
            this.cmbxDebitWaiterDisallowedFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxDebitWaiterDisallowedFilter.TabIndex = 25;
            this.cmbxDebitWaiterDisallowedFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // chkSelfServiceDefaultDisallowedFilter
            // 
            this.chkSelfServiceDefaultDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkSelfServiceDefaultDisallowedFilter.Location = new System.Drawing.Point(3, 363);
            this.chkSelfServiceDefaultDisallowedFilter.Name = "chkSelfServiceDefaultDisallowedFilter";
            this.chkSelfServiceDefaultDisallowedFilter.Size = new System.Drawing.Size(170, 24);
            this.chkSelfServiceDefaultDisallowedFilter.TabIndex = 26;
            this.chkSelfServiceDefaultDisallowedFilter.Text = "chkSelfServiceDefaultDisallowedFilter";
            this.chkSelfServiceDefaultDisallowedFilter.UseVisualStyleBackColor = true;
            this.chkSelfServiceDefaultDisallowedFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // cmbxSelfServiceDefaultDisallowedFilter
            // 
            this.cmbxSelfServiceDefaultDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxSelfServiceDefaultDisallowedFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxSelfServiceDefaultDisallowedFilter.FormattingEnabled = true;
            this.cmbxSelfServiceDefaultDisallowedFilter.Location = new System.Drawing.Point(179, 363);
            this.cmbxSelfServiceDefaultDisallowedFilter.Name = "cmbxSelfServiceDefaultDisallowedFilter";
            this.cmbxSelfServiceDefaultDisallowedFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxSelfServiceDefaultDisallowedFilter.TabIndex = 27;
            this.cmbxSelfServiceDefaultDisallowedFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // chkSelfServiceNotDefaultDisallowedFilter
            // 
            this.chkSelfServiceNotDefaultDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkSelfServiceNotDefaultDisallowedFilter.Location = new System.Drawing.Point(3, 393);
            this.chkSelfServiceNotDefaultDisallowedFilter.Name = "chkSelfServiceNotDefaultDisallowedFilter";
            this.chkSelfServiceNotDefaultDisallowedFilter.Size = new System.Drawing.Size(170, 24);
            this.chkSelfServiceNotDefaultDisallowedFilter.TabIndex = 28;
            this.chkSelfServiceNotDefaultDisallowedFilter.Text = "chkSelfServiceNotDefaultDisallowedFilter";
            this.chkSelfServiceNotDefaultDisallowedFilter.UseVisualStyleBackColor = true;
            this.chkSelfServiceNotDefaultDisallowedFilter.CheckedChanged += new System.EventHandler(this.ChkFilter_CheckedChanged);
            // 
            // cmbxSelfServiceNotDefaultDisallowedFilter
            // 
            this.cmbxSelfServiceNotDefaultDisallowedFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxSelfServiceNotDefaultDisallowedFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxSelfServiceNotDefaultDisallowedFilter.FormattingEnabled = true;
            this.cmbxSelfServiceNotDefaultDisallowedFilter.Location = new System.Drawing.Point(179, 393);
            this.cmbxSelfServiceNotDefaultDisallowedFilter.Name = "cmbxSelfServiceNotDefaultDisallowedFilter";
            this.cmbxSelfServiceNotDefaultDisallowedFilter.Size = new System.Drawing.Size(194, 21);
            this.cmbxSelfServiceNotDefaultDisallowedFilter.TabIndex = 29;
            this.cmbxSelfServiceNotDefaultDisallowedFilter.SelectedIndexChanged += new System.EventHandler(this.CmbxFilter_SelectedIndexChanged);
            // 
            // pbxClose
            // 
            this.pbxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxClose.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbxClose.Image = global::ObsaTra.Properties.Resources.Search_Cancel_16px;
            this.pbxClose.Location = new System.Drawing.Point(381, 2);
            this.pbxClose.Name = "pbxClose";
            this.pbxClose.Size = new System.Drawing.Size(16, 15);
            this.pbxClose.TabIndex = 105;
            this.pbxClose.TabStop = false;
            this.pbxClose.Click += new System.EventHandler(this.PbxClose_Click);
            // 
            // btnAllModule
            // 
            this.btnAllModule.BackColor = System.Drawing.SystemColors.Info;
            this.btnAllModule.Location = new System.Drawing.Point(12, 6);
            this.btnAllModule.Name = "btnAllModule";
            this.btnAllModule.Size = new System.Drawing.Size(60, 24);
            this.btnAllModule.TabIndex = 103;
            this.btnAllModule.Text = "Alle";
            this.btnAllModule.UseVisualStyleBackColor = false;
            this.btnAllModule.Click += new System.EventHandler(this.BtnAllChecked_Click);
            // 
            // btnNoModule
            // 
            this.btnNoModule.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnNoModule.Location = new System.Drawing.Point(83, 6);
            this.btnNoModule.Name = "btnNoModule";
            this.btnNoModule.Size = new System.Drawing.Size(60, 24);
            this.btnNoModule.TabIndex = 104;
            this.btnNoModule.Text = "Keine";
            this.btnNoModule.UseVisualStyleBackColor = false;
            this.btnNoModule.Click += new System.EventHandler(this.BtnAllUnchecked_Click);
            // 
            // UcKeyFilterAdditional
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFilterModule);
            this.Name = "UcKeyFilterAdditional";
            this.Size = new System.Drawing.Size(401, 491);
            this.pnlFilterModule.ResumeLayout(false);
            this.pnlAdditionalFilter.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlFilterModule;
        private System.Windows.Forms.Button btnAllModule;
        private System.Windows.Forms.Button btnNoModule;
        private System.Windows.Forms.PictureBox pbxClose;
        private System.Windows.Forms.Panel pnlAdditionalFilter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ComboBox cmbxStartStopBehaviourFilter;
        private System.Windows.Forms.CheckBox chkCreditAutomodeFilter;
        private System.Windows.Forms.CheckBox chkStaffAllowedFilter;
        private System.Windows.Forms.CheckBox chkBreakfastAllowedFilter;
        private System.Windows.Forms.CheckBox chkBreakfastModeFilter;
        private System.Windows.Forms.CheckBox chkDebitPermanentFilter;
        private System.Windows.Forms.CheckBox chkUserDisallowedFilter;
        private System.Windows.Forms.CheckBox chkManagerDisallowedFilter;
        private System.Windows.Forms.CheckBox chkStartStopBehaviourFilter;
        private System.Windows.Forms.CheckBox chkRestrictionFilter;
        private System.Windows.Forms.CheckBox chkCleaningDisallowedFilter;
        private System.Windows.Forms.CheckBox chkPredrawWaiterDisallowedFilter;
        private System.Windows.Forms.CheckBox chkDebitWaiterDisallowedFilter;
        private System.Windows.Forms.CheckBox chkSelfServiceDefaultDisallowedFilter;
        private System.Windows.Forms.CheckBox chkSelfServiceNotDefaultDisallowedFilter;
        private System.Windows.Forms.ComboBox cmbxRestrictionFilter;
        private System.Windows.Forms.ComboBox cmbxCreditAutomodeFilter;
        private System.Windows.Forms.ComboBox cmbxStaffAllowedFilter;
        private System.Windows.Forms.ComboBox cmbxBreakfastAllowedFilter;
        private System.Windows.Forms.ComboBox cmbxBreakfastModeFilter;
        private System.Windows.Forms.ComboBox cmbxDebitPermanentFilter;
        private System.Windows.Forms.ComboBox cmbxUserDisallowedFilter;
        private System.Windows.Forms.ComboBox cmbxManagerDisallowedFilter;
        private System.Windows.Forms.ComboBox cmbxCleaningDisallowedFilter;
        private System.Windows.Forms.ComboBox cmbxPredrawWaiterDisallowedFilter;
        private System.Windows.Forms.ComboBox cmbxDebitWaiterDisallowedFilter;
        private System.Windows.Forms.ComboBox cmbxSelfServiceDefaultDisallowedFilter;
        private System.Windows.Forms.ComboBox cmbxSelfServiceNotDefaultDisallowedFilter;
    }
}
