/*
 * A WinForms user control that edits extra settings on the key inside a KeyComponentsAssembly:
 * breakfast mode, a time limitation window, duplicate-to-credit, a set of disallowed flags and
 * variable amount allowed. The constructor builds the controls, fills them from the key through
 * SetData and then sets their captions. Every CheckedChanged and TextChanged handler writes its
 * control's value straight back into the same Key, so edits change the model right away and there
 * is no separate save step. SetData can be called again to rebind the control to another assembly.
 */
using System;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Mux;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{

    public class UcAdditionalParams : UserControl
    {
        /// <summary>
        /// The assembly whose Key every handler reads and writes. SetData replaces it, and it stays
        /// null until the first SetData call.
        /// </summary>
        private KeyComponentsAssembly keyComponentsAssembly;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpKeyBaseData;
        private System.Windows.Forms.Label lblUserDisallowed;
        private System.Windows.Forms.Label lblCleaningDisallowed;
        private System.Windows.Forms.Label lblPredrawWaiterDisallowed;
        private System.Windows.Forms.Label lblDebitWaiterDisallowed;
        private System.Windows.Forms.Label lblManagerDisallowed;
        private System.Windows.Forms.CheckBox chkDebitWaiterDisallowed;
        private System.Windows.Forms.Label lblSelfServiceDefaultDisallowed;
        private System.Windows.Forms.Label lblSelfServiceNotDefaultDisallowed;
        private System.Windows.Forms.CheckBox chkSelfServiceDefaultDisallowed;
        private System.Windows.Forms.CheckBox chkSelfServiceNotDefaultDisallowed;
        private System.Windows.Forms.CheckBox chkManagerDisallowed;
        private System.Windows.Forms.CheckBox chkPredrawWaiterDisallowed;
        private System.Windows.Forms.CheckBox chkUserDisallowed;
        private System.Windows.Forms.CheckBox chkCleaningDisallowed;
        private System.Windows.Forms.Label lblTimeEnabled;
        private System.Windows.Forms.TextBox edtTimeEnabled;
        private System.Windows.Forms.TextBox edtTimeDisabled;
        private System.Windows.Forms.Label lblTimeDisabled;
        private System.Windows.Forms.CheckBox chkBreakfastMode;
        private System.Windows.Forms.CheckBox chkTimeLimitation;
        private System.Windows.Forms.Label lblTimeLimitation;
        private System.Windows.Forms.Label lblBreakfastMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Label lblDisallowedInfo;
        private CheckBox chkDuplicateToCredit;
        private Panel pnlBase;
        private CheckBox chkVariableAmountAllowed;
        private Label lblVariableAmountAllowed;

        public UcAdditionalParams(KeyComponentsAssembly keyComponentsAssembly)
        {
            // Must run first because it creates the controls that SetData and TranslateComponent
            // touch, and it wires the event handlers.
            InitializeComponent();
            FormUtils.SetMainFrameMidScheme(tlpKeyBaseData);
            FormUtils.SetMainFrameMidColor(this);
            SetData(keyComponentsAssembly);
            TranslateComponent();
        }

        /// <summary>
        /// Copies the key's values into the controls, then hides the options that the key's type
        /// does not support.
        /// </summary>
        public void SetData(KeyComponentsAssembly keyComponentsAssembly)
        {
            // This must come before any control is set. Changing Checked or Text raises the wired
            // handlers, and they write into keyComponentsAssembly.Key. If this line came later,
            // the first call would dereference a null field, and a later call would write the new
            // values into the previous assembly's key.
            this.keyComponentsAssembly = keyComponentsAssembly;
            chkBreakfastMode.Checked = keyComponentsAssembly.Key.BreakfastMode;

            chkTimeLimitation.Checked = keyComponentsAssembly.Key.TimeLimitationActive;
            // The time boxes can only be edited while time limitation is active.
            // ChkTimeLimitation_CheckedChanged keeps the same rule after load.
            edtTimeEnabled.Enabled = keyComponentsAssembly.Key.TimeLimitationActive;
            edtTimeDisabled.Enabled = keyComponentsAssembly.Key.TimeLimitationActive;
            edtTimeEnabled.Text = keyComponentsAssembly.Key.TimeEnabled;
            edtTimeDisabled.Text = keyComponentsAssembly.Key.TimeDisabled;

            chkDuplicateToCredit.Checked = keyComponentsAssembly.Key.DuplicateToCredit;

            chkUserDisallowed.Checked = keyComponentsAssembly.Key.UserDisallowed;
            chkPredrawWaiterDisallowed.Checked = keyComponentsAssembly.Key.PredrawWaiterDisallowed;
            chkCleaningDisallowed.Checked = keyComponentsAssembly.Key.CleaningDisallowed;
            chkManagerDisallowed.Checked = keyComponentsAssembly.Key.ManagerDisallowed;
            chkDebitWaiterDisallowed.Checked = keyComponentsAssembly.Key.DebitWaiterDisallowed;
            chkSelfServiceDefaultDisallowed.Checked = keyComponentsAssembly.Key.SelfServiceDefaultDisallowed;
            chkSelfServiceNotDefaultDisallowed.Checked = keyComponentsAssembly.Key.SelfServiceNotDefaultDisallowed;
            
            chkVariableAmountAllowed.Checked = keyComponentsAssembly.Key.VariableAmountAllowed;

            // Visibility depends only on the key type, as reported by the static MuxKey checks.
            // Hidden checkboxes still get the key's values above, so hiding one never changes the
            // model.
            KeyTypeEnum type = keyComponentsAssembly.Key.Type;
            chkBreakfastMode.Visible = MuxKey.SupporsBreakfastMode(type);
            lblBreakfastMode.Visible = MuxKey.SupporsBreakfastMode(type);
            chkDuplicateToCredit.Visible = MuxKey.SupportsDuplicateToCredit(type);
            chkVariableAmountAllowed.Visible = MuxKey.EnableVariableAmountAllowed(type);
            lblVariableAmountAllowed.Visible = MuxKey.EnableVariableAmountAllowed(type);
        }

        /// <summary>
        /// Sets the captions from the Ausgabetexte resources. The flag checkboxes in tlpKeyBaseData
        /// get empty text because the labels in column 0 of the same rows carry their captions.
        /// chkDuplicateToCredit has no separate label, so it keeps its own caption.
        /// </summary>
        private void TranslateComponent()
        {
            lblBreakfastMode.Text = Ausgabetexte.BreakfastMode;
            lblTimeLimitation.Text = Ausgabetexte.Timelimit;
            lblTimeEnabled.Text = Ausgabetexte.FreeFrom;
            lblTimeDisabled.Text = Ausgabetexte.Until;

            chkDuplicateToCredit.Text = Ausgabetexte.DuplicateToCredit;

            lblDisallowedInfo.Text = Ausgabetexte.LocksOnlyForMainView;
            lblUserDisallowed.Text = Ausgabetexte.UserDisallowed;
            lblPredrawWaiterDisallowed.Text = Ausgabetexte.PredrawWaiterDisallowed;
            lblCleaningDisallowed.Text = Ausgabetexte.CleaningDisallowed;
            lblManagerDisallowed.Text = Ausgabetexte.ManagerDisallowed;
            lblDebitWaiterDisallowed.Text = Ausgabetexte.DebitWaiterDisallowed; 
            lblSelfServiceDefaultDisallowed.Text = Ausgabetexte.SelfServiceDefaultDisallowed;
            lblSelfServiceNotDefaultDisallowed.Text = Ausgabetexte.SelfServiceNotDefaultDisallowed;
            lblVariableAmountAllowed.Text = Ausgabetexte.VariableAmountAllowed;

            chkUserDisallowed.Text = string.Empty;
            chkPredrawWaiterDisallowed.Text = string.Empty;
            chkCleaningDisallowed.Text = string.Empty;
            chkManagerDisallowed.Text = string.Empty;
            chkDebitWaiterDisallowed.Text = string.Empty;
            chkSelfServiceDefaultDisallowed.Text = string.Empty;
            chkSelfServiceNotDefaultDisallowed.Text = string.Empty;
            chkVariableAmountAllowed.Text = string.Empty; 
        }

        /// <summary>
        /// This and the handlers below each mirror one control into the matching Key property. The
        /// Key property is assigned whenever the event fires, including when SetData assigns a
        /// different value.
        /// </summary>
        private void ChkUserDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.UserDisallowed = chkUserDisallowed.Checked;
        }

        private void ChkManagerDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.ManagerDisallowed = chkManagerDisallowed.Checked;
        }

        private void ChkCleaningDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.CleaningDisallowed = chkCleaningDisallowed.Checked;
        }

        private void ChkPredrawWaiterDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.PredrawWaiterDisallowed = chkPredrawWaiterDisallowed.Checked;
        }

        private void ChkDebitWaiterDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.DebitWaiterDisallowed = chkDebitWaiterDisallowed.Checked;
        }

        private void ChkSelfServiceDefaultDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.SelfServiceDefaultDisallowed = chkSelfServiceDefaultDisallowed.Checked;
        }

        private void ChkSelfServiceNotDefaultDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.SelfServiceNotDefaultDisallowed = chkSelfServiceNotDefaultDisallowed.Checked;
        }

        private void ChkBreakfastMode_CheckedChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.BreakfastMode = chkBreakfastMode.Checked;
        }

        /// <summary>
        /// Turning the limitation off calls ResetTimeLimitationWindow and then reloads both boxes
        /// from the key. The reset must happen before the reload so the boxes show the reset
        /// values. Setting their Text raises the TextChanged handlers, which write the same values
        /// back to the key. Turning it on keeps whatever window the key already holds.
        /// </summary>
        private void ChkTimeLimitation_CheckedChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.TimeLimitationActive = chkTimeLimitation.Checked;

            edtTimeEnabled.Enabled = keyComponentsAssembly.Key.TimeLimitationActive;
            edtTimeDisabled.Enabled = keyComponentsAssembly.Key.TimeLimitationActive;
            if (!keyComponentsAssembly.Key.TimeLimitationActive)
            {
                keyComponentsAssembly.Key.ResetTimeLimitationWindow();
                edtTimeEnabled.Text = keyComponentsAssembly.Key.TimeEnabled;
                edtTimeDisabled.Text = keyComponentsAssembly.Key.TimeDisabled;
            }
        }

        /// <summary>
        /// Stores the raw text on every keystroke. Nothing here checks that it is a valid time.
        /// </summary>
        private void EdtTimeEnabled_TextChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.TimeEnabled = edtTimeEnabled.Text;
        }

        private void EdtTimeDisabled_TextChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.TimeDisabled = edtTimeDisabled.Text;
        }

        private void ChkDuplicateToCredit_CheckedChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.DuplicateToCredit = chkDuplicateToCredit.Checked;
        }

        private void ChkVariableAmountAllowed_CheckedChanged(object sender, EventArgs e)
        {
            keyComponentsAssembly.Key.VariableAmountAllowed = chkVariableAmountAllowed.Checked;
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created disposables. It can be null when the designer
            // added none, hence the check.
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlBase scrolls and stacks two top-docked tables. tableLayoutPanel1 (breakfast mode,
        /// time window, duplicate-to-credit) sits at y 0, and tlpKeyBaseData (the info banner plus
        /// one label/checkbox row per flag) sits below it at y 147. Each flag row puts its label in
        /// column 0 and its checkbox in column 1. Every editable control gets its handler attached
        /// here.
        /// </summary>
        private void InitializeComponent() {
            tlpKeyBaseData = new TableLayoutPanel();
            chkDebitWaiterDisallowed = new CheckBox();
            chkSelfServiceDefaultDisallowed = new CheckBox();
            chkSelfServiceNotDefaultDisallowed = new CheckBox();
            chkPredrawWaiterDisallowed = new CheckBox();
            chkCleaningDisallowed = new CheckBox();
            chkManagerDisallowed = new CheckBox();
            chkUserDisallowed = new CheckBox();
            lblDebitWaiterDisallowed = new Label();
            lblSelfServiceDefaultDisallowed = new Label();
            lblSelfServiceNotDefaultDisallowed = new Label();
            lblPredrawWaiterDisallowed = new Label();
            lblCleaningDisallowed = new Label();
            lblManagerDisallowed = new Label();
            lblUserDisallowed = new Label();
            lblDisallowedInfo = new Label();
            lblTimeEnabled = new Label();
            edtTimeEnabled = new TextBox();
            edtTimeDisabled = new TextBox();
            lblTimeDisabled = new Label();
            chkBreakfastMode = new CheckBox();
            chkTimeLimitation = new CheckBox();
            lblTimeLimitation = new Label();
            lblBreakfastMode = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            chkDuplicateToCredit = new CheckBox();
            pnlBase = new Panel();
            lblVariableAmountAllowed = new Label();
            chkVariableAmountAllowed = new CheckBox();
            tlpKeyBaseData.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            pnlBase.SuspendLayout();
            SuspendLayout();
            // 
            // tlpKeyBaseData
            // 
            tlpKeyBaseData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpKeyBaseData.ColumnCount = 5;
            tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
            tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
            tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
            tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
            tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
            tlpKeyBaseData.Controls.Add(chkDebitWaiterDisallowed, 1, 7);
            tlpKeyBaseData.Controls.Add(chkPredrawWaiterDisallowed, 1, 5);
            tlpKeyBaseData.Controls.Add(chkCleaningDisallowed, 1, 4);
            tlpKeyBaseData.Controls.Add(chkManagerDisallowed, 1, 3);
            tlpKeyBaseData.Controls.Add(chkUserDisallowed, 1, 2);
            tlpKeyBaseData.Controls.Add(lblDebitWaiterDisallowed, 0, 7);
            tlpKeyBaseData.Controls.Add(lblPredrawWaiterDisallowed, 0, 5);
            tlpKeyBaseData.Controls.Add(lblCleaningDisallowed, 0, 4);
            tlpKeyBaseData.Controls.Add(lblManagerDisallowed, 0, 3);
            tlpKeyBaseData.Controls.Add(lblUserDisallowed, 0, 2);
            tlpKeyBaseData.Controls.Add(lblDisallowedInfo, 0, 0);
            tlpKeyBaseData.Controls.Add(lblSelfServiceDefaultDisallowed, 0, 8);
            tlpKeyBaseData.Controls.Add(chkSelfServiceDefaultDisallowed, 1, 8);
            tlpKeyBaseData.Controls.Add(lblSelfServiceNotDefaultDisallowed, 0, 9);
            tlpKeyBaseData.Controls.Add(chkSelfServiceNotDefaultDisallowed, 1, 9);
            tlpKeyBaseData.Controls.Add(lblVariableAmountAllowed, 0, 10);
            tlpKeyBaseData.Controls.Add(chkVariableAmountAllowed, 1, 10);
            tlpKeyBaseData.Dock = DockStyle.Top;
            tlpKeyBaseData.Location = new System.Drawing.Point(0, 147);
            tlpKeyBaseData.Name = "tlpKeyBaseData";
            tlpKeyBaseData.Padding = new Padding(3, 10, 0, 0);
            tlpKeyBaseData.RowCount = 12;
            tlpKeyBaseData.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpKeyBaseData.Size = new System.Drawing.Size(421, 242);
            tlpKeyBaseData.TabIndex = 0;
            // 
            // chkDebitWaiterDisallowed
            // 
            chkDebitWaiterDisallowed.AutoSize = true;
            chkDebitWaiterDisallowed.Location = new System.Drawing.Point(150, 130);
            chkDebitWaiterDisallowed.Name = "chkDebitWaiterDisallowed";
            chkDebitWaiterDisallowed.Size = new System.Drawing.Size(151, 17);
            chkDebitWaiterDisallowed.TabIndex = 9;
            chkDebitWaiterDisallowed.Text = "chkDebitWaiterDisallowed";
            chkDebitWaiterDisallowed.UseVisualStyleBackColor = true;
            chkDebitWaiterDisallowed.CheckedChanged += ChkDebitWaiterDisallowed_CheckedChanged;
            // 
            // chkSelfServiceDefaultDisallowed
            // 
            chkSelfServiceDefaultDisallowed.AutoSize = true;
            chkSelfServiceDefaultDisallowed.Location = new System.Drawing.Point(150, 153);
            chkSelfServiceDefaultDisallowed.Name = "chkSelfServiceDefaultDisallowed";
            chkSelfServiceDefaultDisallowed.Size = new System.Drawing.Size(175, 17);
            chkSelfServiceDefaultDisallowed.TabIndex = 11;
            chkSelfServiceDefaultDisallowed.Text = "chkSelfServiceDefaultDisallowed";
            chkSelfServiceDefaultDisallowed.UseVisualStyleBackColor = true;
            chkSelfServiceDefaultDisallowed.CheckedChanged += ChkSelfServiceDefaultDisallowed_CheckedChanged;
            // 
            // chkSelfServiceNotDefaultDisallowed
            // 
            chkSelfServiceNotDefaultDisallowed.AutoSize = true;
            chkSelfServiceNotDefaultDisallowed.Location = new System.Drawing.Point(150, 176);
            chkSelfServiceNotDefaultDisallowed.Name = "chkSelfServiceNotDefaultDisallowed";
            chkSelfServiceNotDefaultDisallowed.Size = new System.Drawing.Size(189, 17);
            chkSelfServiceNotDefaultDisallowed.TabIndex = 13;
            chkSelfServiceNotDefaultDisallowed.Text = "chkSelfServiceNotDefaultDisallowed";
            chkSelfServiceNotDefaultDisallowed.UseVisualStyleBackColor = true;
            chkSelfServiceNotDefaultDisallowed.CheckedChanged += ChkSelfServiceNotDefaultDisallowed_CheckedChanged;
            // 
            // chkPredrawWaiterDisallowed
            // 
            chkPredrawWaiterDisallowed.AutoSize = true;
            chkPredrawWaiterDisallowed.Location = new System.Drawing.Point(150, 107);
            chkPredrawWaiterDisallowed.Name = "chkPredrawWaiterDisallowed";
            chkPredrawWaiterDisallowed.Size = new System.Drawing.Size(165, 17);
            chkPredrawWaiterDisallowed.TabIndex = 8;
            chkPredrawWaiterDisallowed.Text = "chkPredrawWaiterDisallowed";
            chkPredrawWaiterDisallowed.UseVisualStyleBackColor = true;
            chkPredrawWaiterDisallowed.CheckedChanged += ChkPredrawWaiterDisallowed_CheckedChanged;
            // 
            // chkCleaningDisallowed
            // 
            chkCleaningDisallowed.AutoSize = true;
            chkCleaningDisallowed.Location = new System.Drawing.Point(150, 84);
            chkCleaningDisallowed.Name = "chkCleaningDisallowed";
            chkCleaningDisallowed.Size = new System.Drawing.Size(136, 17);
            chkCleaningDisallowed.TabIndex = 7;
            chkCleaningDisallowed.Text = "chkCleaningDisallowed";
            chkCleaningDisallowed.UseVisualStyleBackColor = true;
            chkCleaningDisallowed.CheckedChanged += ChkCleaningDisallowed_CheckedChanged;
            // 
            // chkManagerDisallowed
            // 
            chkManagerDisallowed.AutoSize = true;
            chkManagerDisallowed.Location = new System.Drawing.Point(150, 61);
            chkManagerDisallowed.Name = "chkManagerDisallowed";
            chkManagerDisallowed.Size = new System.Drawing.Size(137, 17);
            chkManagerDisallowed.TabIndex = 6;
            chkManagerDisallowed.Text = "chkManagerDisallowed";
            chkManagerDisallowed.UseVisualStyleBackColor = true;
            chkManagerDisallowed.CheckedChanged += ChkManagerDisallowed_CheckedChanged;
            // 
            // chkUserDisallowed
            // 
            chkUserDisallowed.AutoSize = true;
            chkUserDisallowed.Location = new System.Drawing.Point(150, 38);
            chkUserDisallowed.Name = "chkUserDisallowed";
            chkUserDisallowed.Size = new System.Drawing.Size(117, 17);
            chkUserDisallowed.TabIndex = 5;
            chkUserDisallowed.Text = "chkUserDisallowed";
            chkUserDisallowed.UseVisualStyleBackColor = true;
            chkUserDisallowed.CheckedChanged += ChkUserDisallowed_CheckedChanged;
            // 
            // lblDebitWaiterDisallowed
            // 
            lblDebitWaiterDisallowed.Anchor = AnchorStyles.Left;
            lblDebitWaiterDisallowed.AutoSize = true;
            lblDebitWaiterDisallowed.Location = new System.Drawing.Point(6, 132);
            lblDebitWaiterDisallowed.Name = "lblDebitWaiterDisallowed";
            lblDebitWaiterDisallowed.Size = new System.Drawing.Size(124, 13);
            lblDebitWaiterDisallowed.TabIndex = 4;
            lblDebitWaiterDisallowed.Text = "lblDebitWaiterDisallowed";
            // 
            // lblSelfServiceDefaultDisallowed
            // 
            lblSelfServiceDefaultDisallowed.Anchor = AnchorStyles.Left;
            lblSelfServiceDefaultDisallowed.AutoSize = true;
            lblSelfServiceDefaultDisallowed.Location = new System.Drawing.Point(6, 155);
            lblSelfServiceDefaultDisallowed.Name = "lblSelfServiceDefaultDisallowed";
            lblSelfServiceDefaultDisallowed.Size = new System.Drawing.Size(148, 13);
            lblSelfServiceDefaultDisallowed.TabIndex = 12;
            lblSelfServiceDefaultDisallowed.Text = "lblSelfServiceDefaultDisallowed";
            // 
            // lblSelfServiceNotDefaultDisallowed
            // 
            lblSelfServiceNotDefaultDisallowed.Anchor = AnchorStyles.Left;
            lblSelfServiceNotDefaultDisallowed.AutoSize = true;
            lblSelfServiceNotDefaultDisallowed.Location = new System.Drawing.Point(6, 178);
            lblSelfServiceNotDefaultDisallowed.Name = "lblSelfServiceNotDefaultDisallowed";
            lblSelfServiceNotDefaultDisallowed.Size = new System.Drawing.Size(162, 13);
            lblSelfServiceNotDefaultDisallowed.TabIndex = 14;
            lblSelfServiceNotDefaultDisallowed.Text = "lblSelfServiceNotDefaultDisallowed";
            // 
            // lblPredrawWaiterDisallowed
            // 
            lblPredrawWaiterDisallowed.Anchor = AnchorStyles.Left;
            lblPredrawWaiterDisallowed.AutoSize = true;
            lblPredrawWaiterDisallowed.Location = new System.Drawing.Point(6, 109);
            lblPredrawWaiterDisallowed.Name = "lblPredrawWaiterDisallowed";
            lblPredrawWaiterDisallowed.Size = new System.Drawing.Size(138, 13);
            lblPredrawWaiterDisallowed.TabIndex = 3;
            lblPredrawWaiterDisallowed.Text = "lblPredrawWaiterDisallowed";
            // 
            // lblCleaningDisallowed
            // 
            lblCleaningDisallowed.Anchor = AnchorStyles.Left;
            lblCleaningDisallowed.AutoSize = true;
            lblCleaningDisallowed.Location = new System.Drawing.Point(6, 86);
            lblCleaningDisallowed.Name = "lblCleaningDisallowed";
            lblCleaningDisallowed.Size = new System.Drawing.Size(109, 13);
            lblCleaningDisallowed.TabIndex = 2;
            lblCleaningDisallowed.Text = "lblCleaningDisallowed";
            // 
            // lblManagerDisallowed
            // 
            lblManagerDisallowed.Anchor = AnchorStyles.Left;
            lblManagerDisallowed.AutoSize = true;
            lblManagerDisallowed.Location = new System.Drawing.Point(6, 63);
            lblManagerDisallowed.Name = "lblManagerDisallowed";
            lblManagerDisallowed.Size = new System.Drawing.Size(110, 13);
            lblManagerDisallowed.TabIndex = 1;
            lblManagerDisallowed.Text = "lblManagerDisallowed";
            // 
            // lblUserDisallowed
            // 
            lblUserDisallowed.Anchor = AnchorStyles.Left;
            lblUserDisallowed.AutoSize = true;
            lblUserDisallowed.Location = new System.Drawing.Point(6, 40);
            lblUserDisallowed.Name = "lblUserDisallowed";
            lblUserDisallowed.Size = new System.Drawing.Size(90, 13);
            lblUserDisallowed.TabIndex = 0;
            lblUserDisallowed.Text = "lblUserDisallowed";
            // 
            // lblDisallowedInfo
            // 
            lblDisallowedInfo.AutoSize = true;
            lblDisallowedInfo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            tlpKeyBaseData.SetColumnSpan(lblDisallowedInfo, 3);
            lblDisallowedInfo.Dock = DockStyle.Fill;
            lblDisallowedInfo.Location = new System.Drawing.Point(6, 10);
            lblDisallowedInfo.Name = "lblDisallowedInfo";
            lblDisallowedInfo.Size = new System.Drawing.Size(309, 25);
            lblDisallowedInfo.TabIndex = 10;
            lblDisallowedInfo.Text = "lblDisallowedInfo";
            lblDisallowedInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTimeEnabled
            // 
            lblTimeEnabled.Anchor = AnchorStyles.Left;
            lblTimeEnabled.AutoSize = true;
            lblTimeEnabled.Location = new System.Drawing.Point(101, 56);
            lblTimeEnabled.Name = "lblTimeEnabled";
            lblTimeEnabled.Size = new System.Drawing.Size(79, 13);
            lblTimeEnabled.TabIndex = 101;
            lblTimeEnabled.Text = "lblTimeEnabled";
            lblTimeEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtTimeEnabled
            // 
            edtTimeEnabled.Location = new System.Drawing.Point(188, 53);
            edtTimeEnabled.Name = "edtTimeEnabled";
            edtTimeEnabled.Size = new System.Drawing.Size(66, 20);
            edtTimeEnabled.TabIndex = 99;
            edtTimeEnabled.TextChanged += EdtTimeEnabled_TextChanged;
            // 
            // edtTimeDisabled
            // 
            edtTimeDisabled.Location = new System.Drawing.Point(188, 79);
            edtTimeDisabled.Name = "edtTimeDisabled";
            edtTimeDisabled.Size = new System.Drawing.Size(66, 20);
            edtTimeDisabled.TabIndex = 100;
            edtTimeDisabled.TextChanged += EdtTimeDisabled_TextChanged;
            // 
            // lblTimeDisabled
            // 
            lblTimeDisabled.Anchor = AnchorStyles.Left;
            lblTimeDisabled.AutoSize = true;
            lblTimeDisabled.Location = new System.Drawing.Point(101, 82);
            lblTimeDisabled.Name = "lblTimeDisabled";
            lblTimeDisabled.Size = new System.Drawing.Size(81, 13);
            lblTimeDisabled.TabIndex = 102;
            lblTimeDisabled.Text = "lblTimeDisabled";
            lblTimeDisabled.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // chkBreakfastMode
            // 
            chkBreakfastMode.Anchor = AnchorStyles.Left;
            chkBreakfastMode.AutoSize = true;
            chkBreakfastMode.Location = new System.Drawing.Point(101, 13);
            chkBreakfastMode.Name = "chkBreakfastMode";
            chkBreakfastMode.RightToLeft = RightToLeft.Yes;
            chkBreakfastMode.Size = new System.Drawing.Size(15, 14);
            chkBreakfastMode.TabIndex = 98;
            chkBreakfastMode.UseVisualStyleBackColor = true;
            chkBreakfastMode.CheckedChanged += ChkBreakfastMode_CheckedChanged;
            // 
            // chkTimeLimitation
            // 
            chkTimeLimitation.Anchor = AnchorStyles.Left;
            chkTimeLimitation.AutoSize = true;
            chkTimeLimitation.Location = new System.Drawing.Point(101, 33);
            chkTimeLimitation.Name = "chkTimeLimitation";
            chkTimeLimitation.Size = new System.Drawing.Size(15, 14);
            chkTimeLimitation.TabIndex = 97;
            chkTimeLimitation.UseVisualStyleBackColor = true;
            chkTimeLimitation.CheckedChanged += ChkTimeLimitation_CheckedChanged;
            // 
            // lblTimeLimitation
            // 
            lblTimeLimitation.Anchor = AnchorStyles.Left;
            lblTimeLimitation.AutoSize = true;
            lblTimeLimitation.Location = new System.Drawing.Point(6, 33);
            lblTimeLimitation.Name = "lblTimeLimitation";
            lblTimeLimitation.Size = new System.Drawing.Size(84, 13);
            lblTimeLimitation.TabIndex = 103;
            lblTimeLimitation.Text = "lblTimeLimitation";
            // 
            // lblBreakfastMode
            // 
            lblBreakfastMode.AutoSize = true;
            lblBreakfastMode.Location = new System.Drawing.Point(6, 10);
            lblBreakfastMode.Name = "lblBreakfastMode";
            lblBreakfastMode.Size = new System.Drawing.Size(89, 13);
            lblBreakfastMode.TabIndex = 104;
            lblBreakfastMode.Text = "lblBreakfastMode";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 133F));
            tableLayoutPanel1.Controls.Add(lblTimeEnabled, 1, 3);
            tableLayoutPanel1.Controls.Add(lblTimeDisabled, 1, 4);
            tableLayoutPanel1.Controls.Add(chkBreakfastMode, 1, 1);
            tableLayoutPanel1.Controls.Add(chkTimeLimitation, 1, 2);
            tableLayoutPanel1.Controls.Add(lblTimeLimitation, 0, 2);
            tableLayoutPanel1.Controls.Add(lblBreakfastMode, 0, 1);
            tableLayoutPanel1.Controls.Add(chkDuplicateToCredit, 0, 5);
            tableLayoutPanel1.Controls.Add(edtTimeEnabled, 2, 3);
            tableLayoutPanel1.Controls.Add(edtTimeDisabled, 2, 4);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(3, 10, 0, 0);
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(421, 147);
            tableLayoutPanel1.TabIndex = 105;
            // 
            // chkDuplicateToCredit
            // 
            chkDuplicateToCredit.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(chkDuplicateToCredit, 3);
            chkDuplicateToCredit.Location = new System.Drawing.Point(6, 105);
            chkDuplicateToCredit.Name = "chkDuplicateToCredit";
            chkDuplicateToCredit.RightToLeft = RightToLeft.Yes;
            chkDuplicateToCredit.Size = new System.Drawing.Size(129, 17);
            chkDuplicateToCredit.TabIndex = 108;
            chkDuplicateToCredit.Text = "chkDuplicateToCredit";
            chkDuplicateToCredit.UseVisualStyleBackColor = true;
            chkDuplicateToCredit.CheckedChanged += ChkDuplicateToCredit_CheckedChanged;
            // 
            // pnlBase
            // 
            pnlBase.AutoScroll = true;
            pnlBase.Controls.Add(tlpKeyBaseData);
            pnlBase.Controls.Add(tableLayoutPanel1);
            pnlBase.Location = new System.Drawing.Point(4, 4);
            pnlBase.Name = "pnlBase";
            pnlBase.Size = new System.Drawing.Size(421, 409);
            pnlBase.TabIndex = 109;
            // 
            // lblVariableAmountAllowed
            // 
            lblVariableAmountAllowed.Anchor = AnchorStyles.Left;
            lblVariableAmountAllowed.AutoSize = true;
            lblVariableAmountAllowed.Location = new System.Drawing.Point(6, 201);
            lblVariableAmountAllowed.Name = "lblVariableAmountAllowed";
            lblVariableAmountAllowed.Size = new System.Drawing.Size(128, 13);
            lblVariableAmountAllowed.TabIndex = 99;
            lblVariableAmountAllowed.Text = "lblVariableAmountAllowed";
            // 
            // chkVariableAmountAllowed
            // 
            chkVariableAmountAllowed.Anchor = AnchorStyles.Left;
            chkVariableAmountAllowed.AutoSize = true;
            chkVariableAmountAllowed.Location = new System.Drawing.Point(150, 199);
            chkVariableAmountAllowed.Name = "chkVariableAmountAllowed";
            chkVariableAmountAllowed.Size = new System.Drawing.Size(155, 17);
            chkVariableAmountAllowed.TabIndex = 100;
            chkVariableAmountAllowed.Text = "chkVariableAmountAllowed";
            chkVariableAmountAllowed.UseVisualStyleBackColor = true;
            chkVariableAmountAllowed.CheckedChanged += ChkVariableAmountAllowed_CheckedChanged;
            // 
            // UcAdditionalParams
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(pnlBase);
            Name = "UcAdditionalParams";
            Padding = new Padding(1);
            Size = new System.Drawing.Size(454, 459);
            tlpKeyBaseData.ResumeLayout(false);
            tlpKeyBaseData.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            pnlBase.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
