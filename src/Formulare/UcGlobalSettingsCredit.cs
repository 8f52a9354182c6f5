/*
 * Edits five minute-valued fields of the global settings record. It loads the stored record twice
 * into a working clone and a comparison copy, shows the values in text boxes, and writes the text
 * back into the clone. It then validates and stores the clone through the settings controller.
 * UpdateData is the single path from the controls to the clone: SaveData and DataChanged both run
 * it, and it recolors changed labels through the component tracker. The constructor fixes the call
 * order: ranges, designer controls, button bar and header, controller, label texts, then load,
 * display, info labels and a first validation.
 */
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Panel on top of SmartUserControl; the base class supplies the top/bottom control slots, the
    /// message container, SmartProductCompare and the component tracker field used here.
    /// </summary>
    public class UcGlobalSettingsCredit : SmartUserControl
    {
        private readonly UcHeader ucHeader;
        /// <summary>
        /// Working copy edited by the form; it stays null until LoadData runs, and UpdateData,
        /// DataValid and DataChanged return early while it is null.
        /// </summary>
        private GlobalSettings cloneGlobalSettings;
        private readonly GlobalSettingsCtl globalSettingsCtl;
        /// <summary>
        /// Each RangeValue is built from the system-parameter range stored under the setting's key;
        /// it holds the current value, supplies the label description and parses text back through
        /// SetValue.
        /// </summary>
        private readonly RangeValue MinusCreditDeleteMinutes;
        private readonly RangeValue PoolDebitConversionMinutes;
        private readonly RangeValue CreditDeleteMinutes;
        private readonly RangeValue HeelDeleteMinutes;
        private readonly RangeValue LowerDeleteMinutes;

        public UcGlobalSettingsCredit(FormConnector formConnector) : base()
        {
            // The ranges must exist before TranslateComponent reads their Description and before
            // LoadData assigns their Value.
            MinusCreditDeleteMinutes = new RangeValue(SysParams.GetRange<Range>(GlobalSettings.MINUS_CREDIT_DELETE_MINUTES_STR));
            PoolDebitConversionMinutes = new RangeValue(SysParams.GetRange<Range>(GlobalSettings.POOL_DEBIT_CONVERSION_MINUTES_STR));
            CreditDeleteMinutes = new RangeValue(SysParams.GetRange<Range>(GlobalSettings.CREDIT_DELETE_MINUTES_STR));
            HeelDeleteMinutes = new RangeValue(SysParams.GetRange<Range>(GlobalSettings.HEEL_DELETE_MINUTES_STR));
            LowerDeleteMinutes = new RangeValue(SysParams.GetRange<Range>(GlobalSettings.LOWER_DELETE_MINUTES_STR));

            //InitializeComponent anlegen  des Designers
            InitializeComponent();
            //Buttons
            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += new EventHandler(SaveData);
            ucSaveCancel.btnCancel.Click += new EventHandler(Cancel);
            ucSaveCancel.Dock = DockStyle.Bottom;
            SetButtomControl(ucSaveCancel);

            ucHeader = new UcHeader(formConnector);
            ucHeader.Width = Width;
            ucHeader.Dock = DockStyle.Top;
            ucHeader.SetHeaderText(formConnector.Text);
            SetTopControl(ucHeader);

            //Main
            tlpGlobal.Dock = DockStyle.None;
            // Dock is cleared first so that the explicit Top offset is not overridden by docking.
            tlpGlobal.Top = 2;//Luftlücke oben

            // The connector has to be set before LoadData, which reads FormConnector.DBKey to pick
            // the record.
            SetFormConnector(formConnector);
            globalSettingsCtl = GetDataLoader().GetGlobalSettingsCtl();

            TranslateComponent();
            // LoadData returns the working clone, and SetEditable receives it.
            SetEditable(LoadData());

            // DisplayData writes the text boxes, which can raise TextChanged; SetLblMinutes is
            // still called directly so the info labels are filled even when no text actually
            // changed.
            DisplayData();
            SetLblMinutes();
            // Run once at startup so the header and any invalid-field highlighting reflect the
            // loaded values.
            DataValid();
        }

        /// <summary>
        /// Invalid input returns false without writing. On valid input the result of the
        /// controller's Update is returned, and ResetData runs whether or not that update
        /// succeeded.
        /// </summary>
        public override bool SaveData()
        {
            UpdateData();
            if (DataValid())
            {
                bool returnValue = globalSettingsCtl.Update(cloneGlobalSettings, cloneGlobalSettings.DBKey);
                ResetData();
                return returnValue;
            }
            return false;
        }

        /// <summary>
        /// The base check fills SscMessageContainer, the header shows its messages for the clone,
        /// and the offending controls are highlighted; only an error-free container yields true.
        /// </summary>
        protected override bool DataValid()
        {
            if (cloneGlobalSettings == null)
                return false;

            base.DataValid(cloneGlobalSettings, ucHeader, false, false, false);
            ucHeader.SetHeaderInfo(SscMessageContainer, cloneGlobalSettings, true);
            HighlightInvalidControls(SscMessageContainer);

            return !SscMessageContainer.HasError();
        }

        /// <summary>
        /// The record is fetched and cloned twice, once as the working copy and once as
        /// SmartProductCompare, which DataChanged compares against.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            cloneGlobalSettings = GlobalSettings.Clone(globalSettingsCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
            SmartProductCompare = GlobalSettings.Clone(globalSettingsCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));

            // The range values are seeded from the clone so that DisplayData can render them
            // through ToString.
            PoolDebitConversionMinutes.Value = cloneGlobalSettings.PoolDebitConversionMinutes;
            CreditDeleteMinutes.Value = cloneGlobalSettings.CreditDeleteMinutes;
            HeelDeleteMinutes.Value = cloneGlobalSettings.HeelDeleteMinutes;
            LowerDeleteMinutes.Value = cloneGlobalSettings.LowerDeleteMinutes;
            MinusCreditDeleteMinutes.Value = cloneGlobalSettings.MinusCreditDeleteMinutes;

            // The tracker records the just-loaded clone values as its baseline, so it must run
            // after the clone is assigned.
            InitFormComponendTracker();
            // The debit row starts visible only when the stored value counts as globally active.
            SetMinusCreditDeleteMinutesVisible(Model.Mux.MuxMinusCreditDelete.IsGlobalActive(MinusCreditDeleteMinutes.Value));

            return cloneGlobalSettings;
        }

        protected override void DisplayData()
        {
            nmPoolDebitConversionMinutes.Text = PoolDebitConversionMinutes.ToString();

            nmCreditDeleteMinutes.Text = CreditDeleteMinutes.ToString();
            nmHeelDeleteMinutes.Text = HeelDeleteMinutes.ToString();
            nmLowerDeleteMinutes.Text = LowerDeleteMinutes.ToString();
            nmMinusCreditDeleteMinutes.Text = MinusCreditDeleteMinutes.ToString();
            // The checkbox state is derived from the stored value, and the text box enablement
            // follows it; setting Checked can also fire the CheckedChanged handler, which sets
            // visibility.
            chkMinusCreditDeleteMinutes.Checked = Model.Mux.MuxMinusCreditDelete.IsGlobalActive(MinusCreditDeleteMinutes.Value);
            nmMinusCreditDeleteMinutes.Enabled = chkMinusCreditDeleteMinutes.Checked;
            SetVisible();
        }

        private void SetVisible()
        {
            SetComponentVisible(false);
        }

        /// <summary>
        /// Parses every text box back into the clone through its RangeValue. The debit field is
        /// stored as -1 whenever the checkbox is off, whatever its box holds; for example, an
        /// unchecked box with text "30" yields -1.
        /// </summary>
        protected override void UpdateData()
        {
            if (cloneGlobalSettings == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneGlobalSettings == null wurde versucht.");
                return;
            }

            cloneGlobalSettings.PoolDebitConversionMinutes = PoolDebitConversionMinutes.SetValue(nmPoolDebitConversionMinutes.Text);

            cloneGlobalSettings.CreditDeleteMinutes = CreditDeleteMinutes.SetValue(nmCreditDeleteMinutes.Text);
            cloneGlobalSettings.HeelDeleteMinutes = HeelDeleteMinutes.SetValue(nmHeelDeleteMinutes.Text);
            cloneGlobalSettings.LowerDeleteMinutes = LowerDeleteMinutes.SetValue(nmLowerDeleteMinutes.Text);
            if (chkMinusCreditDeleteMinutes.Checked)
            {
                cloneGlobalSettings.MinusCreditDeleteMinutes = MinusCreditDeleteMinutes.SetValue(nmMinusCreditDeleteMinutes.Text);
            }
            else
            {
                cloneGlobalSettings.MinusCreditDeleteMinutes = -1;
            }
            CheckFormComponendTracker();
        }

        /// <summary>
        /// Returns false when there is no connector (after logging a serious error), when there is
        /// no DBKey outside new-entry mode, or when nothing is loaded. Otherwise it refreshes the
        /// clone from the controls and compares it with SmartProductCompare. Because it runs
        /// UpdateData, calling it also recolors the labels.
        /// </summary>
        internal override bool DataChanged()
        {
            if (FormConnector == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + ToString());
                return false;
            }
            if (FormConnector.DBKey == null && !NewEntryMode)
            {
                return false;
            }

            if (cloneGlobalSettings == null)
            {
                return false;
            }

            UpdateData();
            if (!cloneGlobalSettings.Equals(SmartProductCompare))
            {
                // The field-by-field delta is logged only for existing records.
                if (!NewEntryMode)
                    LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, cloneGlobalSettings, true, true));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Field labels come from the range descriptions; only the checkbox label uses a fixed
        /// output text.
        /// </summary>
        private void TranslateComponent()
        {
            lblCreditDeleteMinutes.Text = CreditDeleteMinutes.Description;
            lblHeelDeleteMinutes.Text = HeelDeleteMinutes.Description;
            lblLowerDeleteMinutes.Text = LowerDeleteMinutes.Description;
            lblChkMinusCreditDeleteMinutes.Text = Ausgabetexte.MinusCreditDeleteChk;
            lblMinusCreditDeleteMinutes.Text = MinusCreditDeleteMinutes.Description;
            lblPoolDebitConversionMinutes.Text = PoolDebitConversionMinutes.Description;
        }

        /// <summary>
        /// Toggling enables and shows or hides the debit row; the stored value changes only on the
        /// next UpdateData.
        /// </summary>
        private void ChkMinusCreditDeleteMinutes_CheckedChanged(object sender, EventArgs e)
        {
            nmMinusCreditDeleteMinutes.Enabled = chkMinusCreditDeleteMinutes.Checked;
            SetMinusCreditDeleteMinutesVisible(chkMinusCreditDeleteMinutes.Checked);
        }

        private void SetMinusCreditDeleteMinutesVisible(bool visible)
        {
            lblMinusCreditDeleteMinutes.Visible = visible;
            nmMinusCreditDeleteMinutes.Visible = visible;
            lblMinusCreditDeleteMinutesInfo.Visible = visible;
        }

        /// <summary>
        /// All five text boxes share this handler, so any edit refreshes every info label.
        /// </summary>
        private void NmGlobalSettings_TextChanged(object sender, EventArgs e)
        {
            SetLblMinutes();
        }

        private void SetLblMinutes()
        {
            // With a data-loader major version of 64 or more, a zero in the three delete fields is
            // shown as the Immediately text; below that it is shown as NoDelete. The pool and
            // debit fields always use Immediately.
            if (ObsaTra.DataManager.DataLoaderFactory.Instance.GetMajorVersion() >= 64)
            {
                lblCreditDeleteMinutesInfo.Text = GetLblText(CreditDeleteMinutes, nmCreditDeleteMinutes.Text, Ausgabetexte.Immediately, Ausgabetexte.Minutes);
                lblHeelDeleteMinutesInfo.Text = GetLblText(HeelDeleteMinutes, nmHeelDeleteMinutes.Text, Ausgabetexte.Immediately, Ausgabetexte.Minutes);
                lblLowerDeleteMinutesInfo.Text = GetLblText(LowerDeleteMinutes, nmLowerDeleteMinutes.Text, Ausgabetexte.Immediately, Ausgabetexte.Minutes);
            }
            else
            {
                lblCreditDeleteMinutesInfo.Text = GetLblText(CreditDeleteMinutes, nmCreditDeleteMinutes.Text, Ausgabetexte.NoDelete, Ausgabetexte.Minutes);
                lblHeelDeleteMinutesInfo.Text = GetLblText(HeelDeleteMinutes, nmHeelDeleteMinutes.Text, Ausgabetexte.NoDelete, Ausgabetexte.Minutes);
                lblLowerDeleteMinutesInfo.Text = GetLblText(LowerDeleteMinutes, nmLowerDeleteMinutes.Text, Ausgabetexte.NoDelete, Ausgabetexte.Minutes);
            }
            lblPoolDebitConversionMinutesInfo.Text = GetLblText(PoolDebitConversionMinutes, nmPoolDebitConversionMinutes.Text, Ausgabetexte.Immediately, Ausgabetexte.Minutes);
            lblMinusCreditDeleteMinutesInfo.Text = GetLblText(MinusCreditDeleteMinutes, nmMinusCreditDeleteMinutes.Text, Ausgabetexte.Immediately, Ausgabetexte.Minutes);
        }

        /// <summary>
        /// The input is parsed with a default of 0, so empty or non-numeric text counts as zero:
        /// "0" or "abc" returns stringIfZero. A value such as "15" returns the range text built
        /// from the RangeValue and unit, not from the typed value.
        /// </summary>
        private string GetLblText(RangeValue numericUpDown, string inputValue, string stringIfZero, string UnitOfMeasure)
        {
            if (Util.ToIntOrDefault(inputValue, 0) == 0)
                return stringIfZero;
            return FormUtils.GetNumericRangeText(numericUpDown, UnitOfMeasure);
        }

        /// <summary>
        /// The checkbox and the debit text box both track MinusCreditDeleteMinutes, so switching
        /// the checkbox alone registers as a change.
        /// </summary>
        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentInt(nmCreditDeleteMinutes, lblCreditDeleteMinutes, cloneGlobalSettings.CreditDeleteMinutes);
            formComponentTracker.InitComponentInt(nmHeelDeleteMinutes, lblHeelDeleteMinutes, cloneGlobalSettings.HeelDeleteMinutes);
            formComponentTracker.InitComponentInt(nmLowerDeleteMinutes, lblLowerDeleteMinutes, cloneGlobalSettings.LowerDeleteMinutes);
            formComponentTracker.InitComponentInt(chkMinusCreditDeleteMinutes, lblChkMinusCreditDeleteMinutes, cloneGlobalSettings.MinusCreditDeleteMinutes);
            formComponentTracker.InitComponentInt(nmMinusCreditDeleteMinutes, lblMinusCreditDeleteMinutes, cloneGlobalSettings.MinusCreditDeleteMinutes);
            formComponentTracker.InitComponentInt(nmPoolDebitConversionMinutes, lblPoolDebitConversionMinutes, cloneGlobalSettings.PoolDebitConversionMinutes);
        }

        /// <summary>
        /// Does nothing before loading; otherwise it passes each control and label together with
        /// the value UpdateData has just written into the clone.
        /// </summary>
        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneGlobalSettings == null)
                return;

            formComponentTracker.SetColorIfChangedInt(nmCreditDeleteMinutes, lblCreditDeleteMinutes, cloneGlobalSettings.CreditDeleteMinutes);
            formComponentTracker.SetColorIfChangedInt(nmHeelDeleteMinutes, lblHeelDeleteMinutes, cloneGlobalSettings.HeelDeleteMinutes);
            formComponentTracker.SetColorIfChangedInt(nmLowerDeleteMinutes, lblLowerDeleteMinutes, cloneGlobalSettings.LowerDeleteMinutes);
            formComponentTracker.SetColorIfChangedInt(chkMinusCreditDeleteMinutes, lblChkMinusCreditDeleteMinutes, cloneGlobalSettings.MinusCreditDeleteMinutes);
            formComponentTracker.SetColorIfChangedInt(nmMinusCreditDeleteMinutes, lblMinusCreditDeleteMinutes, cloneGlobalSettings.MinusCreditDeleteMinutes);
            formComponentTracker.SetColorIfChangedInt(nmPoolDebitConversionMinutes, lblPoolDebitConversionMinutes, cloneGlobalSettings.PoolDebitConversionMinutes);
        }

        #region Wird vom DesignTime-Erzeugten Code referenziert 
        private IContainer components = null;
        /// <summary>
        /// Standard designer disposal of the components container before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Editor darf die Methode nicht veränder!! 
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.lblCreditDeleteMinutes = new System.Windows.Forms.Label();
            this.nmCreditDeleteMinutes = new System.Windows.Forms.TextBox();
            this.lblHeelDeleteMinutes = new System.Windows.Forms.Label();
            this.nmHeelDeleteMinutes = new System.Windows.Forms.TextBox();
            this.lblLowerDeleteMinutes = new System.Windows.Forms.Label();
            this.nmLowerDeleteMinutes = new System.Windows.Forms.TextBox();
            this.chkMinusCreditDeleteMinutes = new System.Windows.Forms.CheckBox();
            this.lblMinusCreditDeleteMinutes = new System.Windows.Forms.Label();
            this.nmMinusCreditDeleteMinutes = new System.Windows.Forms.TextBox();
            this.lblCreditDeleteMinutesInfo = new System.Windows.Forms.Label();
            this.lblHeelDeleteMinutesInfo = new System.Windows.Forms.Label();
            this.lblLowerDeleteMinutesInfo = new System.Windows.Forms.Label();
            this.lblMinusCreditDeleteMinutesInfo = new System.Windows.Forms.Label();
            this.lblPoolDebitConversionMinutes = new System.Windows.Forms.Label();
            this.nmPoolDebitConversionMinutes = new System.Windows.Forms.TextBox();
            this.lblPoolDebitConversionMinutesInfo = new System.Windows.Forms.Label();
            this.lblChkMinusCreditDeleteMinutes = new System.Windows.Forms.Label();
            this.tlpGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.ColumnCount = 3;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.Controls.Add(this.lblCreditDeleteMinutes, 0, 0);
            this.tlpGlobal.Controls.Add(this.nmCreditDeleteMinutes, 1, 0);
            this.tlpGlobal.Controls.Add(this.lblHeelDeleteMinutes, 0, 1);
            this.tlpGlobal.Controls.Add(this.nmHeelDeleteMinutes, 1, 1);
            this.tlpGlobal.Controls.Add(this.lblLowerDeleteMinutes, 0, 2);
            this.tlpGlobal.Controls.Add(this.nmLowerDeleteMinutes, 1, 2);
            this.tlpGlobal.Controls.Add(this.lblMinusCreditDeleteMinutes, 0, 5);
            this.tlpGlobal.Controls.Add(this.nmMinusCreditDeleteMinutes, 1, 5);
            this.tlpGlobal.Controls.Add(this.lblCreditDeleteMinutesInfo, 2, 0);
            this.tlpGlobal.Controls.Add(this.lblHeelDeleteMinutesInfo, 2, 1);
            this.tlpGlobal.Controls.Add(this.lblLowerDeleteMinutesInfo, 2, 2);
            this.tlpGlobal.Controls.Add(this.lblMinusCreditDeleteMinutesInfo, 2, 5);
            this.tlpGlobal.Controls.Add(this.lblPoolDebitConversionMinutes, 0, 3);
            this.tlpGlobal.Controls.Add(this.nmPoolDebitConversionMinutes, 1, 3);
            this.tlpGlobal.Controls.Add(this.lblPoolDebitConversionMinutesInfo, 2, 3);
            this.tlpGlobal.Controls.Add(this.chkMinusCreditDeleteMinutes, 1, 4);
            this.tlpGlobal.Controls.Add(this.lblChkMinusCreditDeleteMinutes, 0, 4);
            this.tlpGlobal.Location = new System.Drawing.Point(3, 3);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 7;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGlobal.Size = new System.Drawing.Size(437, 163);
            this.tlpGlobal.TabIndex = 0;
            // 
            // lblCreditDeleteMinutes
            // 
            this.lblCreditDeleteMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCreditDeleteMinutes.AutoSize = true;
            this.lblCreditDeleteMinutes.Location = new System.Drawing.Point(3, 6);
            this.lblCreditDeleteMinutes.Name = "lblCreditDeleteMinutes";
            this.lblCreditDeleteMinutes.Size = new System.Drawing.Size(83, 13);
            this.lblCreditDeleteMinutes.TabIndex = 0;
            this.lblCreditDeleteMinutes.Text = "Kreditverfallszeit";
            // 
            // nmCreditDeleteMinutes
            // 
            this.nmCreditDeleteMinutes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmCreditDeleteMinutes.Location = new System.Drawing.Point(168, 3);
            this.nmCreditDeleteMinutes.Name = "nmCreditDeleteMinutes";
            this.nmCreditDeleteMinutes.Size = new System.Drawing.Size(94, 20);
            this.nmCreditDeleteMinutes.TabIndex = 0;
            this.nmCreditDeleteMinutes.TextChanged += new System.EventHandler(this.NmGlobalSettings_TextChanged);
            // 
            // lblHeelDeleteMinutes
            // 
            this.lblHeelDeleteMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHeelDeleteMinutes.AutoSize = true;
            this.lblHeelDeleteMinutes.Location = new System.Drawing.Point(3, 32);
            this.lblHeelDeleteMinutes.Name = "lblHeelDeleteMinutes";
            this.lblHeelDeleteMinutes.Size = new System.Drawing.Size(119, 13);
            this.lblHeelDeleteMinutes.TabIndex = 0;
            this.lblHeelDeleteMinutes.Text = "Restmengenverfallszeit ";
            // 
            // nmHeelDeleteMinutes
            // 
            this.nmHeelDeleteMinutes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmHeelDeleteMinutes.Location = new System.Drawing.Point(168, 29);
            this.nmHeelDeleteMinutes.Name = "nmHeelDeleteMinutes";
            this.nmHeelDeleteMinutes.Size = new System.Drawing.Size(94, 20);
            this.nmHeelDeleteMinutes.TabIndex = 1;
            this.nmHeelDeleteMinutes.TextChanged += new System.EventHandler(this.NmGlobalSettings_TextChanged);
            // 
            // lblLowerDeleteMinutes
            // 
            this.lblLowerDeleteMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLowerDeleteMinutes.AutoSize = true;
            this.lblLowerDeleteMinutes.Location = new System.Drawing.Point(3, 58);
            this.lblLowerDeleteMinutes.Name = "lblLowerDeleteMinutes";
            this.lblLowerDeleteMinutes.Size = new System.Drawing.Size(120, 13);
            this.lblLowerDeleteMinutes.TabIndex = 0;
            this.lblLowerDeleteMinutes.Text = "Unterschankverfallszeit ";
            // 
            // nmLowerDeleteMinutes
            // 
            this.nmLowerDeleteMinutes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmLowerDeleteMinutes.Location = new System.Drawing.Point(168, 55);
            this.nmLowerDeleteMinutes.Name = "nmLowerDeleteMinutes";
            this.nmLowerDeleteMinutes.Size = new System.Drawing.Size(94, 20);
            this.nmLowerDeleteMinutes.TabIndex = 2;
            this.nmLowerDeleteMinutes.TextChanged += new System.EventHandler(this.NmGlobalSettings_TextChanged);
            // 
            // chkMinusCreditDeleteMinutes
            // 
            this.chkMinusCreditDeleteMinutes.AutoSize = true;
            this.chkMinusCreditDeleteMinutes.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMinusCreditDeleteMinutes.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkMinusCreditDeleteMinutes.Location = new System.Drawing.Point(168, 107);
            this.chkMinusCreditDeleteMinutes.Name = "chkMinusCreditDeleteMinutes";
            this.chkMinusCreditDeleteMinutes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMinusCreditDeleteMinutes.Size = new System.Drawing.Size(15, 14);
            this.chkMinusCreditDeleteMinutes.TabIndex = 4;
            this.chkMinusCreditDeleteMinutes.UseVisualStyleBackColor = true;
            this.chkMinusCreditDeleteMinutes.CheckedChanged += new System.EventHandler(this.ChkMinusCreditDeleteMinutes_CheckedChanged);
            // 
            // lblMinusCreditDeleteMinutes
            // 
            this.lblMinusCreditDeleteMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMinusCreditDeleteMinutes.AutoSize = true;
            this.lblMinusCreditDeleteMinutes.Location = new System.Drawing.Point(3, 130);
            this.lblMinusCreditDeleteMinutes.Name = "lblMinusCreditDeleteMinutes";
            this.lblMinusCreditDeleteMinutes.Size = new System.Drawing.Size(84, 13);
            this.lblMinusCreditDeleteMinutes.TabIndex = 0;
            this.lblMinusCreditDeleteMinutes.Text = "Debitverfallszeit ";
            // 
            // nmMinusCreditDeleteMinutes
            // 
            this.nmMinusCreditDeleteMinutes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmMinusCreditDeleteMinutes.Location = new System.Drawing.Point(168, 127);
            this.nmMinusCreditDeleteMinutes.Name = "nmMinusCreditDeleteMinutes";
            this.nmMinusCreditDeleteMinutes.Size = new System.Drawing.Size(94, 20);
            this.nmMinusCreditDeleteMinutes.TabIndex = 5;
            this.nmMinusCreditDeleteMinutes.TextChanged += new System.EventHandler(this.NmGlobalSettings_TextChanged);
            // 
            // lblCreditDeleteMinutesInfo
            // 
            this.lblCreditDeleteMinutesInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCreditDeleteMinutesInfo.AutoSize = true;
            this.lblCreditDeleteMinutesInfo.Location = new System.Drawing.Point(268, 6);
            this.lblCreditDeleteMinutesInfo.Name = "lblCreditDeleteMinutesInfo";
            this.lblCreditDeleteMinutesInfo.Size = new System.Drawing.Size(13, 13);
            this.lblCreditDeleteMinutesInfo.TabIndex = 3;
            this.lblCreditDeleteMinutesInfo.Text = "()";
            // 
            // lblHeelDeleteMinutesInfo
            // 
            this.lblHeelDeleteMinutesInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHeelDeleteMinutesInfo.AutoSize = true;
            this.lblHeelDeleteMinutesInfo.Location = new System.Drawing.Point(268, 32);
            this.lblHeelDeleteMinutesInfo.Name = "lblHeelDeleteMinutesInfo";
            this.lblHeelDeleteMinutesInfo.Size = new System.Drawing.Size(13, 13);
            this.lblHeelDeleteMinutesInfo.TabIndex = 3;
            this.lblHeelDeleteMinutesInfo.Text = "()";
            // 
            // lblLowerDeleteMinutesInfo
            // 
            this.lblLowerDeleteMinutesInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLowerDeleteMinutesInfo.AutoSize = true;
            this.lblLowerDeleteMinutesInfo.Location = new System.Drawing.Point(268, 58);
            this.lblLowerDeleteMinutesInfo.Name = "lblLowerDeleteMinutesInfo";
            this.lblLowerDeleteMinutesInfo.Size = new System.Drawing.Size(13, 13);
            this.lblLowerDeleteMinutesInfo.TabIndex = 3;
            this.lblLowerDeleteMinutesInfo.Text = "()";
            // 
            // lblMinusCreditDeleteMinutesInfo
            // 
            this.lblMinusCreditDeleteMinutesInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMinusCreditDeleteMinutesInfo.AutoSize = true;
            this.lblMinusCreditDeleteMinutesInfo.Location = new System.Drawing.Point(268, 130);
            this.lblMinusCreditDeleteMinutesInfo.Name = "lblMinusCreditDeleteMinutesInfo";
            this.lblMinusCreditDeleteMinutesInfo.Size = new System.Drawing.Size(13, 13);
            this.lblMinusCreditDeleteMinutesInfo.TabIndex = 3;
            this.lblMinusCreditDeleteMinutesInfo.Text = "()";
            // 
            // lblPoolDebitConversionMinutes
            // 
            this.lblPoolDebitConversionMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPoolDebitConversionMinutes.AutoSize = true;
            this.lblPoolDebitConversionMinutes.Location = new System.Drawing.Point(3, 84);
            this.lblPoolDebitConversionMinutes.Name = "lblPoolDebitConversionMinutes";
            this.lblPoolDebitConversionMinutes.Size = new System.Drawing.Size(127, 13);
            this.lblPoolDebitConversionMinutes.TabIndex = 0;
            this.lblPoolDebitConversionMinutes.Text = "Debit-Umwandlung Poole";
            // 
            // nmPoolDebitConversionMinutes
            // 
            this.nmPoolDebitConversionMinutes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmPoolDebitConversionMinutes.Location = new System.Drawing.Point(168, 81);
            this.nmPoolDebitConversionMinutes.Name = "nmPoolDebitConversionMinutes";
            this.nmPoolDebitConversionMinutes.Size = new System.Drawing.Size(94, 20);
            this.nmPoolDebitConversionMinutes.TabIndex = 3;
            this.nmPoolDebitConversionMinutes.TextChanged += new System.EventHandler(this.NmGlobalSettings_TextChanged);
            // 
            // lblPoolDebitConversionMinutesInfo
            // 
            this.lblPoolDebitConversionMinutesInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPoolDebitConversionMinutesInfo.AutoSize = true;
            this.lblPoolDebitConversionMinutesInfo.Location = new System.Drawing.Point(268, 84);
            this.lblPoolDebitConversionMinutesInfo.Name = "lblPoolDebitConversionMinutesInfo";
            this.lblPoolDebitConversionMinutesInfo.Size = new System.Drawing.Size(13, 13);
            this.lblPoolDebitConversionMinutesInfo.TabIndex = 3;
            this.lblPoolDebitConversionMinutesInfo.Text = "()";
            // 
            // lblChkMinusCreditDeleteMinutes
            // 
            this.lblChkMinusCreditDeleteMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblChkMinusCreditDeleteMinutes.AutoSize = true;
            this.lblChkMinusCreditDeleteMinutes.Location = new System.Drawing.Point(3, 107);
            this.lblChkMinusCreditDeleteMinutes.Name = "lblChkMinusCreditDeleteMinutes";
            this.lblChkMinusCreditDeleteMinutes.Size = new System.Drawing.Size(159, 13);
            this.lblChkMinusCreditDeleteMinutes.TabIndex = 6;
            this.lblChkMinusCreditDeleteMinutes.Text = "lblChkMinusCreditDeleteMinutes";
            // 
            // UcGlobalSettingsCredit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcGlobalSettingsCredit";
            this.Size = new System.Drawing.Size(448, 183);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private TableLayoutPanel tlpGlobal;
        private Label lblCreditDeleteMinutes;
        /// <summary>
        /// These value fields are plain TextBoxes despite the nm prefix, so input arrives as free
        /// text and is parsed by RangeValue.SetValue and Util.ToIntOrDefault.
        /// </summary>
        private TextBox nmCreditDeleteMinutes;
        private Label lblHeelDeleteMinutes;
        private TextBox nmHeelDeleteMinutes;
        private Label lblLowerDeleteMinutes;
        private TextBox nmLowerDeleteMinutes;
        private CheckBox chkMinusCreditDeleteMinutes;
        private Label lblMinusCreditDeleteMinutes;
        private TextBox nmMinusCreditDeleteMinutes;
        private Label lblCreditDeleteMinutesInfo;
        private Label lblHeelDeleteMinutesInfo;
        private Label lblLowerDeleteMinutesInfo;
        private Label lblMinusCreditDeleteMinutesInfo;
        private Label lblPoolDebitConversionMinutes;
        private TextBox nmPoolDebitConversionMinutes;
        private Label lblPoolDebitConversionMinutesInfo;
        private Label lblChkMinusCreditDeleteMinutes;
        #endregion
    }
}
