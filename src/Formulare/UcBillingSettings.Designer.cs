namespace ObsaTra.Formulare
{
    partial class UcBillingSettings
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
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.chkAutoBilling = new System.Windows.Forms.CheckBox();
            this.chkUserStartDisabled = new System.Windows.Forms.CheckBox();
            this.chkExportFile = new System.Windows.Forms.CheckBox();
            this.drpEmailSettings = new System.Windows.Forms.ComboBox();
            this.drpSummarizedUserView = new System.Windows.Forms.ComboBox();
            this.chkShiftReport = new System.Windows.Forms.CheckBox();
            this.grbItemized = new System.Windows.Forms.GroupBox();
            this.tlpItemized = new System.Windows.Forms.TableLayoutPanel();
            this.lblListCredits = new System.Windows.Forms.Label();
            this.lblListModeUnauthDrawings = new System.Windows.Forms.Label();
            this.lblListModeUnauthTapActivities = new System.Windows.Forms.Label();
            this.lblListModeUnusedCredits = new System.Windows.Forms.Label();
            this.lblListErrors = new System.Windows.Forms.Label();
            this.chkListPools = new System.Windows.Forms.CheckBox();
            this.chkListErrors = new System.Windows.Forms.CheckBox();
            this.lblListLogEvents = new System.Windows.Forms.Label();
            this.lblListFlowCounterValues = new System.Windows.Forms.Label();
            this.chkListLogEvents = new System.Windows.Forms.CheckBox();
            this.chkListFlowCounterValues = new System.Windows.Forms.CheckBox();
            this.chkPoolsDetailed = new System.Windows.Forms.CheckBox();
            this.lblPoolsDetailed = new System.Windows.Forms.Label();
            this.drpListCredits = new System.Windows.Forms.ComboBox();
            this.drpListModeUnauthDrawings = new System.Windows.Forms.ComboBox();
            this.drpListModeUnauthTapActivities = new System.Windows.Forms.ComboBox();
            this.drpListModeUnusedCredits = new System.Windows.Forms.ComboBox();
            this.lblListPools = new System.Windows.Forms.Label();
            this.lblShiftReport = new System.Windows.Forms.Label();
            this.lblSummarizedUserView = new System.Windows.Forms.Label();
            this.lblEmailSettings = new System.Windows.Forms.Label();
            this.lblExportFile = new System.Windows.Forms.Label();
            this.lblItemized = new System.Windows.Forms.Label();
            this.lblUserStartDisabled = new System.Windows.Forms.Label();
            this.lblAutoBilling = new System.Windows.Forms.Label();
            this.lblAutomaticBillingGroup = new System.Windows.Forms.Label();
            this.lblShiftDayTimes = new System.Windows.Forms.Label();
            this.lblShiftTransitionMinutes = new System.Windows.Forms.Label();
            this.chkShiftTransitionMinutes = new System.Windows.Forms.CheckBox();
            this.dgvShiftDayTimes = new System.Windows.Forms.DataGridView();
            this.nmShiftTransitionMinutes = new System.Windows.Forms.TextBox();
            this.lblShiftTransitionMinutesNotActive = new System.Windows.Forms.Label();
            this.nmAutomaticBillingGroup = new System.Windows.Forms.TextBox();
            this.tlpGlobal.SuspendLayout();
            this.grbItemized.SuspendLayout();
            this.tlpItemized.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShiftDayTimes)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpGlobal.ColumnCount = 4;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.Controls.Add(this.chkAutoBilling, 1, 1);
            this.tlpGlobal.Controls.Add(this.chkUserStartDisabled, 1, 2);
            this.tlpGlobal.Controls.Add(this.chkExportFile, 1, 4);
            this.tlpGlobal.Controls.Add(this.drpEmailSettings, 1, 5);
            this.tlpGlobal.Controls.Add(this.drpSummarizedUserView, 1, 6);
            this.tlpGlobal.Controls.Add(this.chkShiftReport, 1, 7);
            this.tlpGlobal.Controls.Add(this.grbItemized, 1, 3);
            this.tlpGlobal.Controls.Add(this.lblShiftReport, 0, 7);
            this.tlpGlobal.Controls.Add(this.lblSummarizedUserView, 0, 6);
            this.tlpGlobal.Controls.Add(this.lblEmailSettings, 0, 5);
            this.tlpGlobal.Controls.Add(this.lblExportFile, 0, 4);
            this.tlpGlobal.Controls.Add(this.lblItemized, 0, 3);
            this.tlpGlobal.Controls.Add(this.lblUserStartDisabled, 0, 2);
            this.tlpGlobal.Controls.Add(this.lblAutoBilling, 0, 1);
            this.tlpGlobal.Controls.Add(this.lblAutomaticBillingGroup, 0, 0);
            this.tlpGlobal.Controls.Add(this.lblShiftDayTimes, 0, 9);
            this.tlpGlobal.Controls.Add(this.lblShiftTransitionMinutes, 0, 8);
            this.tlpGlobal.Controls.Add(this.chkShiftTransitionMinutes, 1, 8);
            this.tlpGlobal.Controls.Add(this.dgvShiftDayTimes, 1, 9);
            this.tlpGlobal.Controls.Add(this.nmShiftTransitionMinutes, 2, 8);
            this.tlpGlobal.Controls.Add(this.lblShiftTransitionMinutesNotActive, 3, 8);
            this.tlpGlobal.Controls.Add(this.nmAutomaticBillingGroup, 1, 0);
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 11;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.Size = new System.Drawing.Size(524, 636);
            this.tlpGlobal.TabIndex = 1;
            // 
            // chkAutoBilling
            // 
            this.chkAutoBilling.AutoSize = true;
            this.chkAutoBilling.Location = new System.Drawing.Point(147, 29);
            this.chkAutoBilling.Name = "chkAutoBilling";
            this.chkAutoBilling.Size = new System.Drawing.Size(15, 14);
            this.chkAutoBilling.TabIndex = 0;
            this.chkAutoBilling.UseVisualStyleBackColor = true;
            // 
            // chkUserStartDisabled
            // 
            this.chkUserStartDisabled.AutoSize = true;
            this.chkUserStartDisabled.Location = new System.Drawing.Point(147, 49);
            this.chkUserStartDisabled.Name = "chkUserStartDisabled";
            this.chkUserStartDisabled.Size = new System.Drawing.Size(15, 14);
            this.chkUserStartDisabled.TabIndex = 1;
            this.chkUserStartDisabled.UseVisualStyleBackColor = true;
            // 
            // chkExportFile
            // 
            this.chkExportFile.AutoSize = true;
            this.chkExportFile.Location = new System.Drawing.Point(147, 299);
            this.chkExportFile.Name = "chkExportFile";
            this.chkExportFile.Size = new System.Drawing.Size(15, 14);
            this.chkExportFile.TabIndex = 2;
            this.chkExportFile.UseVisualStyleBackColor = true;
            // 
            // drpEmailSettings
            // 
            this.tlpGlobal.SetColumnSpan(this.drpEmailSettings, 3);
            this.drpEmailSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpEmailSettings.FormattingEnabled = true;
            this.drpEmailSettings.Location = new System.Drawing.Point(147, 319);
            this.drpEmailSettings.Name = "drpEmailSettings";
            this.drpEmailSettings.Size = new System.Drawing.Size(335, 21);
            this.drpEmailSettings.TabIndex = 3;
            // 
            // drpSummarizedUserView
            // 
            this.tlpGlobal.SetColumnSpan(this.drpSummarizedUserView, 3);
            this.drpSummarizedUserView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpSummarizedUserView.FormattingEnabled = true;
            this.drpSummarizedUserView.Location = new System.Drawing.Point(147, 346);
            this.drpSummarizedUserView.Name = "drpSummarizedUserView";
            this.drpSummarizedUserView.Size = new System.Drawing.Size(335, 21);
            this.drpSummarizedUserView.TabIndex = 4;
            // 
            // chkShiftReport
            // 
            this.chkShiftReport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShiftReport.AutoSize = true;
            this.chkShiftReport.Location = new System.Drawing.Point(147, 373);
            this.chkShiftReport.Name = "chkShiftReport";
            this.chkShiftReport.Size = new System.Drawing.Size(15, 14);
            this.chkShiftReport.TabIndex = 5;
            this.chkShiftReport.UseVisualStyleBackColor = true;
            // 
            // grbItemized
            // 
            this.tlpGlobal.SetColumnSpan(this.grbItemized, 3);
            this.grbItemized.Controls.Add(this.tlpItemized);
            this.grbItemized.Location = new System.Drawing.Point(147, 69);
            this.grbItemized.Name = "grbItemized";
            this.grbItemized.Size = new System.Drawing.Size(335, 224);
            this.grbItemized.TabIndex = 2;
            this.grbItemized.TabStop = false;
            // 
            // tlpItemized
            // 
            this.tlpItemized.ColumnCount = 2;
            this.tlpItemized.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpItemized.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpItemized.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemized.Controls.Add(this.lblListCredits, 0, 0);
            this.tlpItemized.Controls.Add(this.lblListModeUnauthDrawings, 0, 3);
            this.tlpItemized.Controls.Add(this.lblListModeUnauthTapActivities, 0, 4);
            this.tlpItemized.Controls.Add(this.lblListModeUnusedCredits, 0, 5);
            this.tlpItemized.Controls.Add(this.lblListErrors, 0, 6);
            this.tlpItemized.Controls.Add(this.chkListPools, 1, 1);
            this.tlpItemized.Controls.Add(this.chkListErrors, 1, 6);
            this.tlpItemized.Controls.Add(this.lblListLogEvents, 0, 7);
            this.tlpItemized.Controls.Add(this.lblListFlowCounterValues, 0, 8);
            this.tlpItemized.Controls.Add(this.chkListLogEvents, 1, 7);
            this.tlpItemized.Controls.Add(this.chkListFlowCounterValues, 1, 8);
            this.tlpItemized.Controls.Add(this.chkPoolsDetailed, 1, 2);
            this.tlpItemized.Controls.Add(this.lblPoolsDetailed, 0, 2);
            this.tlpItemized.Controls.Add(this.drpListCredits, 1, 0);
            this.tlpItemized.Controls.Add(this.drpListModeUnauthDrawings, 1, 3);
            this.tlpItemized.Controls.Add(this.drpListModeUnauthTapActivities, 1, 4);
            this.tlpItemized.Controls.Add(this.drpListModeUnusedCredits, 1, 5);
            this.tlpItemized.Controls.Add(this.lblListPools, 0, 1);
            this.tlpItemized.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpItemized.Location = new System.Drawing.Point(3, 16);
            this.tlpItemized.Name = "tlpItemized";
            this.tlpItemized.RowCount = 10;
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemized.Size = new System.Drawing.Size(329, 205);
            this.tlpItemized.TabIndex = 0;
            // 
            // lblListCredits
            // 
            this.lblListCredits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblListCredits.AutoSize = true;
            this.lblListCredits.Location = new System.Drawing.Point(3, 7);
            this.lblListCredits.Name = "lblListCredits";
            this.lblListCredits.Size = new System.Drawing.Size(65, 13);
            this.lblListCredits.TabIndex = 0;
            this.lblListCredits.Text = "lblListCredits";
            // 
            // lblListModeUnauthDrawings
            // 
            this.lblListModeUnauthDrawings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblListModeUnauthDrawings.AutoSize = true;
            this.lblListModeUnauthDrawings.Location = new System.Drawing.Point(3, 74);
            this.lblListModeUnauthDrawings.Name = "lblListModeUnauthDrawings";
            this.lblListModeUnauthDrawings.Size = new System.Drawing.Size(139, 13);
            this.lblListModeUnauthDrawings.TabIndex = 0;
            this.lblListModeUnauthDrawings.Text = "lblListModeUnauthDrawings";
            // 
            // lblListModeUnauthTapActivities
            // 
            this.lblListModeUnauthTapActivities.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblListModeUnauthTapActivities.AutoSize = true;
            this.lblListModeUnauthTapActivities.Location = new System.Drawing.Point(3, 101);
            this.lblListModeUnauthTapActivities.Name = "lblListModeUnauthTapActivities";
            this.lblListModeUnauthTapActivities.Size = new System.Drawing.Size(156, 13);
            this.lblListModeUnauthTapActivities.TabIndex = 0;
            this.lblListModeUnauthTapActivities.Text = "lblListModeUnauthTapActivities";
            // 
            // lblListModeUnusedCredits
            // 
            this.lblListModeUnusedCredits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblListModeUnusedCredits.AutoSize = true;
            this.lblListModeUnusedCredits.Location = new System.Drawing.Point(3, 128);
            this.lblListModeUnusedCredits.Name = "lblListModeUnusedCredits";
            this.lblListModeUnusedCredits.Size = new System.Drawing.Size(129, 13);
            this.lblListModeUnusedCredits.TabIndex = 0;
            this.lblListModeUnusedCredits.Text = "lblListModeUnusedCredits";
            // 
            // lblListErrors
            // 
            this.lblListErrors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblListErrors.AutoSize = true;
            this.lblListErrors.Location = new System.Drawing.Point(3, 151);
            this.lblListErrors.Name = "lblListErrors";
            this.lblListErrors.Size = new System.Drawing.Size(60, 13);
            this.lblListErrors.TabIndex = 0;
            this.lblListErrors.Text = "lblListErrors";
            // 
            // chkListPools
            // 
            this.chkListPools.AutoSize = true;
            this.chkListPools.Location = new System.Drawing.Point(165, 30);
            this.chkListPools.Name = "chkListPools";
            this.chkListPools.Size = new System.Drawing.Size(15, 14);
            this.chkListPools.TabIndex = 1;
            this.chkListPools.UseVisualStyleBackColor = true;
            // 
            // chkListErrors
            // 
            this.chkListErrors.AutoSize = true;
            this.chkListErrors.Location = new System.Drawing.Point(165, 151);
            this.chkListErrors.Name = "chkListErrors";
            this.chkListErrors.Size = new System.Drawing.Size(15, 14);
            this.chkListErrors.TabIndex = 6;
            this.chkListErrors.UseVisualStyleBackColor = true;
            // 
            // lblListLogEvents
            // 
            this.lblListLogEvents.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblListLogEvents.AutoSize = true;
            this.lblListLogEvents.Location = new System.Drawing.Point(3, 171);
            this.lblListLogEvents.Name = "lblListLogEvents";
            this.lblListLogEvents.Size = new System.Drawing.Size(84, 13);
            this.lblListLogEvents.TabIndex = 0;
            this.lblListLogEvents.Text = "lblListLogEvents";
            // 
            // lblListFlowCounterValues
            // 
            this.lblListFlowCounterValues.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblListFlowCounterValues.AutoSize = true;
            this.lblListFlowCounterValues.Location = new System.Drawing.Point(3, 191);
            this.lblListFlowCounterValues.Name = "lblListFlowCounterValues";
            this.lblListFlowCounterValues.Size = new System.Drawing.Size(124, 13);
            this.lblListFlowCounterValues.TabIndex = 0;
            this.lblListFlowCounterValues.Text = "lblListFlowCounterValues";
            // 
            // chkListLogEvents
            // 
            this.chkListLogEvents.AutoSize = true;
            this.chkListLogEvents.Location = new System.Drawing.Point(165, 171);
            this.chkListLogEvents.Name = "chkListLogEvents";
            this.chkListLogEvents.Size = new System.Drawing.Size(15, 14);
            this.chkListLogEvents.TabIndex = 7;
            this.chkListLogEvents.UseVisualStyleBackColor = true;
            // 
            // chkListFlowCounterValues
            // 
            this.chkListFlowCounterValues.AutoSize = true;
            this.chkListFlowCounterValues.Location = new System.Drawing.Point(165, 191);
            this.chkListFlowCounterValues.Name = "chkListFlowCounterValues";
            this.chkListFlowCounterValues.Size = new System.Drawing.Size(15, 14);
            this.chkListFlowCounterValues.TabIndex = 8;
            this.chkListFlowCounterValues.UseVisualStyleBackColor = true;
            // 
            // chkPoolsDetailed
            // 
            this.chkPoolsDetailed.AutoSize = true;
            this.chkPoolsDetailed.Location = new System.Drawing.Point(165, 50);
            this.chkPoolsDetailed.Name = "chkPoolsDetailed";
            this.chkPoolsDetailed.Size = new System.Drawing.Size(15, 14);
            this.chkPoolsDetailed.TabIndex = 2;
            this.chkPoolsDetailed.UseVisualStyleBackColor = true;
            // 
            // lblPoolsDetailed
            // 
            this.lblPoolsDetailed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPoolsDetailed.AutoSize = true;
            this.lblPoolsDetailed.Location = new System.Drawing.Point(3, 50);
            this.lblPoolsDetailed.Name = "lblPoolsDetailed";
            this.lblPoolsDetailed.Size = new System.Drawing.Size(82, 13);
            this.lblPoolsDetailed.TabIndex = 0;
            this.lblPoolsDetailed.Text = "lblPoolsDetailed";
            // 
            // drpListCredits
            // 
            this.drpListCredits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpListCredits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpListCredits.DropDownWidth = 160;
            this.drpListCredits.FormattingEnabled = true;
            this.drpListCredits.Location = new System.Drawing.Point(165, 3);
            this.drpListCredits.Name = "drpListCredits";
            this.drpListCredits.Size = new System.Drawing.Size(161, 21);
            this.drpListCredits.TabIndex = 0;
            // 
            // drpListModeUnauthDrawings
            // 
            this.drpListModeUnauthDrawings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpListModeUnauthDrawings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpListModeUnauthDrawings.FormattingEnabled = true;
            this.drpListModeUnauthDrawings.Location = new System.Drawing.Point(165, 70);
            this.drpListModeUnauthDrawings.Name = "drpListModeUnauthDrawings";
            this.drpListModeUnauthDrawings.Size = new System.Drawing.Size(161, 21);
            this.drpListModeUnauthDrawings.TabIndex = 3;
            // 
            // drpListModeUnauthTapActivities
            // 
            this.drpListModeUnauthTapActivities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpListModeUnauthTapActivities.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpListModeUnauthTapActivities.FormattingEnabled = true;
            this.drpListModeUnauthTapActivities.Location = new System.Drawing.Point(165, 97);
            this.drpListModeUnauthTapActivities.Name = "drpListModeUnauthTapActivities";
            this.drpListModeUnauthTapActivities.Size = new System.Drawing.Size(161, 21);
            this.drpListModeUnauthTapActivities.TabIndex = 4;
            // 
            // drpListModeUnusedCredits
            // 
            this.drpListModeUnusedCredits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpListModeUnusedCredits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpListModeUnusedCredits.FormattingEnabled = true;
            this.drpListModeUnusedCredits.Location = new System.Drawing.Point(165, 124);
            this.drpListModeUnusedCredits.Name = "drpListModeUnusedCredits";
            this.drpListModeUnusedCredits.Size = new System.Drawing.Size(161, 21);
            this.drpListModeUnusedCredits.TabIndex = 5;
            // 
            // lblListPools
            // 
            this.lblListPools.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblListPools.AutoSize = true;
            this.lblListPools.Location = new System.Drawing.Point(3, 30);
            this.lblListPools.Name = "lblListPools";
            this.lblListPools.Size = new System.Drawing.Size(59, 13);
            this.lblListPools.TabIndex = 0;
            this.lblListPools.Text = "lblListPools";
            // 
            // lblShiftReport
            // 
            this.lblShiftReport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblShiftReport.AutoSize = true;
            this.lblShiftReport.Location = new System.Drawing.Point(3, 373);
            this.lblShiftReport.Name = "lblShiftReport";
            this.lblShiftReport.Size = new System.Drawing.Size(70, 13);
            this.lblShiftReport.TabIndex = 0;
            this.lblShiftReport.Text = "lblShiftReport";
            // 
            // lblSummarizedUserView
            // 
            this.lblSummarizedUserView.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSummarizedUserView.AutoSize = true;
            this.lblSummarizedUserView.Location = new System.Drawing.Point(3, 350);
            this.lblSummarizedUserView.Name = "lblSummarizedUserView";
            this.lblSummarizedUserView.Size = new System.Drawing.Size(119, 13);
            this.lblSummarizedUserView.TabIndex = 0;
            this.lblSummarizedUserView.Text = "lblSummarizedUserView";
            // 
            // lblEmailSettings
            // 
            this.lblEmailSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmailSettings.AutoSize = true;
            this.lblEmailSettings.Location = new System.Drawing.Point(3, 323);
            this.lblEmailSettings.Name = "lblEmailSettings";
            this.lblEmailSettings.Size = new System.Drawing.Size(80, 13);
            this.lblEmailSettings.TabIndex = 0;
            this.lblEmailSettings.Text = "lblEmailSettings";
            // 
            // lblExportFile
            // 
            this.lblExportFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExportFile.AutoSize = true;
            this.lblExportFile.Location = new System.Drawing.Point(3, 299);
            this.lblExportFile.Name = "lblExportFile";
            this.lblExportFile.Size = new System.Drawing.Size(138, 13);
            this.lblExportFile.TabIndex = 0;
            this.lblExportFile.Text = "Exportdatei per Mail senden";
            // 
            // lblItemized
            // 
            this.lblItemized.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblItemized.AutoSize = true;
            this.lblItemized.Location = new System.Drawing.Point(3, 174);
            this.lblItemized.Name = "lblItemized";
            this.lblItemized.Size = new System.Drawing.Size(56, 13);
            this.lblItemized.TabIndex = 0;
            this.lblItemized.Text = "lblItemized";
            // 
            // lblUserStartDisabled
            // 
            this.lblUserStartDisabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUserStartDisabled.AutoSize = true;
            this.lblUserStartDisabled.Location = new System.Drawing.Point(3, 49);
            this.lblUserStartDisabled.Name = "lblUserStartDisabled";
            this.lblUserStartDisabled.Size = new System.Drawing.Size(102, 13);
            this.lblUserStartDisabled.TabIndex = 0;
            this.lblUserStartDisabled.Text = "lblUserStartDisabled";
            // 
            // lblAutoBilling
            // 
            this.lblAutoBilling.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAutoBilling.AutoSize = true;
            this.lblAutoBilling.Location = new System.Drawing.Point(3, 29);
            this.lblAutoBilling.Name = "lblAutoBilling";
            this.lblAutoBilling.Size = new System.Drawing.Size(66, 13);
            this.lblAutoBilling.TabIndex = 0;
            this.lblAutoBilling.Text = "lblAutoBilling";
            // 
            // lblAutomaticBillingGroup
            // 
            this.lblAutomaticBillingGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAutomaticBillingGroup.AutoSize = true;
            this.lblAutomaticBillingGroup.Location = new System.Drawing.Point(3, 6);
            this.lblAutomaticBillingGroup.Name = "lblAutomaticBillingGroup";
            this.lblAutomaticBillingGroup.Size = new System.Drawing.Size(120, 13);
            this.lblAutomaticBillingGroup.TabIndex = 7;
            this.lblAutomaticBillingGroup.Text = "lblAutomaticBillingGroup";
            // 
            // lblShiftDayTimes
            // 
            this.lblShiftDayTimes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblShiftDayTimes.AutoSize = true;
            this.lblShiftDayTimes.Location = new System.Drawing.Point(3, 508);
            this.lblShiftDayTimes.Name = "lblShiftDayTimes";
            this.lblShiftDayTimes.Size = new System.Drawing.Size(85, 13);
            this.lblShiftDayTimes.TabIndex = 0;
            this.lblShiftDayTimes.Text = "lblShiftDayTimes";
            // 
            // lblShiftTransitionMinutes
            // 
            this.lblShiftTransitionMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblShiftTransitionMinutes.AutoSize = true;
            this.lblShiftTransitionMinutes.Location = new System.Drawing.Point(3, 396);
            this.lblShiftTransitionMinutes.Name = "lblShiftTransitionMinutes";
            this.lblShiftTransitionMinutes.Size = new System.Drawing.Size(121, 13);
            this.lblShiftTransitionMinutes.TabIndex = 9;
            this.lblShiftTransitionMinutes.Text = "lblShiftTransitionMinutes";
            // 
            // chkShiftTransitionMinutes
            // 
            this.chkShiftTransitionMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShiftTransitionMinutes.AutoSize = true;
            this.chkShiftTransitionMinutes.Location = new System.Drawing.Point(147, 396);
            this.chkShiftTransitionMinutes.Name = "chkShiftTransitionMinutes";
            this.chkShiftTransitionMinutes.Size = new System.Drawing.Size(15, 14);
            this.chkShiftTransitionMinutes.TabIndex = 10;
            this.chkShiftTransitionMinutes.UseVisualStyleBackColor = true;
            this.chkShiftTransitionMinutes.CheckedChanged += new System.EventHandler(this.ChkShiftTransitionMinutes_CheckedChanged);
            // 
            // dgvShiftDayTimes
            // 
            this.dgvShiftDayTimes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlpGlobal.SetColumnSpan(this.dgvShiftDayTimes, 3);
            this.dgvShiftDayTimes.Location = new System.Drawing.Point(147, 419);
            this.dgvShiftDayTimes.Name = "dgvShiftDayTimes";
            this.dgvShiftDayTimes.Size = new System.Drawing.Size(335, 191);
            this.dgvShiftDayTimes.TabIndex = 6;
            this.dgvShiftDayTimes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSchichtzeiten_CellContentClick);
            this.dgvShiftDayTimes.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DgvShiftDayTimes_CellFormatting);
            this.dgvShiftDayTimes.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DgvShiftDayTimes_CellValidating);
            // 
            // nmShiftTransitionMinutes
            // 
            this.nmShiftTransitionMinutes.Location = new System.Drawing.Point(168, 393);
            this.nmShiftTransitionMinutes.Name = "nmShiftTransitionMinutes";
            this.nmShiftTransitionMinutes.Size = new System.Drawing.Size(94, 20);
            this.nmShiftTransitionMinutes.TabIndex = 11;
            // 
            // lblShiftTransitionMinutesNotActive
            // 
            this.lblShiftTransitionMinutesNotActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblShiftTransitionMinutesNotActive.AutoSize = true;
            this.lblShiftTransitionMinutesNotActive.Location = new System.Drawing.Point(268, 396);
            this.lblShiftTransitionMinutesNotActive.Name = "lblShiftTransitionMinutesNotActive";
            this.lblShiftTransitionMinutesNotActive.Size = new System.Drawing.Size(121, 13);
            this.lblShiftTransitionMinutesNotActive.TabIndex = 12;
            this.lblShiftTransitionMinutesNotActive.Text = "lblShiftTransitionMinutes";
            // 
            // nmAutomaticBillingGroup
            // 
            this.tlpGlobal.SetColumnSpan(this.nmAutomaticBillingGroup, 2);
            this.nmAutomaticBillingGroup.Location = new System.Drawing.Point(147, 3);
            this.nmAutomaticBillingGroup.Name = "nmAutomaticBillingGroup";
            this.nmAutomaticBillingGroup.Size = new System.Drawing.Size(115, 20);
            this.nmAutomaticBillingGroup.TabIndex = 13;
            // 
            // UcBillingSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcBillingSettings";
            this.Size = new System.Drawing.Size(534, 651);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.grbItemized.ResumeLayout(false);
            this.tlpItemized.ResumeLayout(false);
            this.tlpItemized.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShiftDayTimes)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblAutoBilling;
        private System.Windows.Forms.Label lblUserStartDisabled;
        private System.Windows.Forms.Label lblItemized;
        private System.Windows.Forms.Label lblExportFile;
        private System.Windows.Forms.Label lblListCredits;
        private System.Windows.Forms.Label lblListPools;
        private System.Windows.Forms.Label lblListModeUnauthDrawings;
        private System.Windows.Forms.Label lblListModeUnauthTapActivities;
        private System.Windows.Forms.Label lblListModeUnusedCredits;
        private System.Windows.Forms.Label lblListErrors;
        private System.Windows.Forms.CheckBox chkAutoBilling;
        private System.Windows.Forms.CheckBox chkUserStartDisabled;
        private System.Windows.Forms.CheckBox chkExportFile;
        private System.Windows.Forms.CheckBox chkListPools;
        private System.Windows.Forms.CheckBox chkListErrors;
        private System.Windows.Forms.Label lblListLogEvents;
        private System.Windows.Forms.Label lblListFlowCounterValues;
        private System.Windows.Forms.CheckBox chkListLogEvents;
        private System.Windows.Forms.CheckBox chkListFlowCounterValues;
        private System.Windows.Forms.CheckBox chkPoolsDetailed;
        private System.Windows.Forms.Label lblPoolsDetailed;
        private System.Windows.Forms.ComboBox drpListCredits;
        private System.Windows.Forms.ComboBox drpListModeUnauthDrawings;
        private System.Windows.Forms.ComboBox drpListModeUnauthTapActivities;
        private System.Windows.Forms.ComboBox drpListModeUnusedCredits;
        private System.Windows.Forms.Label lblEmailSettings;
        private System.Windows.Forms.ComboBox drpEmailSettings;
        private System.Windows.Forms.TableLayoutPanel tlpGlobal;
        private System.Windows.Forms.TableLayoutPanel tlpItemized;
        private System.Windows.Forms.Label lblSummarizedUserView;
        private System.Windows.Forms.ComboBox drpSummarizedUserView;
        private System.Windows.Forms.Label lblShiftReport;
        private System.Windows.Forms.CheckBox chkShiftReport;
        private System.Windows.Forms.Label lblShiftDayTimes;
        private System.Windows.Forms.DataGridView dgvShiftDayTimes;
        private System.Windows.Forms.Label lblAutomaticBillingGroup;
        private System.Windows.Forms.Label lblShiftTransitionMinutes;
        private System.Windows.Forms.CheckBox chkShiftTransitionMinutes;
        private System.Windows.Forms.TextBox nmShiftTransitionMinutes;
        private System.Windows.Forms.Label lblShiftTransitionMinutesNotActive;
        private System.Windows.Forms.TextBox nmAutomaticBillingGroup;
        private System.Windows.Forms.GroupBox grbItemized;

        #endregion
    }
}
