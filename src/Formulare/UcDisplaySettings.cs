/*
 * Edits one module's display timeouts and related flags in a form. The constructor builds a
 * RangeValue for each setting from the SysParams range of the same name. It then loads a clone of
 * the stored module, writes its values into text boxes and translates the labels. Edits flow back
 * into both the RangeValue objects and the clone, through UpdateData and through TextChanged
 * handlers on three boxes. DataValid checks the RangeValues, SaveData writes the clone through the
 * module controller, and DataChanged compares the clone with the stored module. The clone must be
 * loaded before any display or handler code runs, because all of them dereference it.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;

using System;
using System.Drawing;
using System.Windows.Forms;

#nullable enable

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Settings page hosted in the SmartUserControl frame, with a header docked on top and a
    /// save/cancel bar at the bottom; the data loader's major version decides which rows are
    /// visible.
    /// </summary>
    public class UcDisplaySettings : SmartUserControl
    {
        /// <summary>
        /// Controller used both to read the stored module through its reservoir and to write the
        /// edited clone back in SaveData.
        /// </summary>
        private readonly Model.DataCtl.ModuleCtl moduleCtl;
        /// <summary>
        /// Working copy that every edit is written into; it is null until LoadData runs, so the
        /// members that use the null-forgiving operator on it must not run earlier.
        /// </summary>
        private ObsaTra.Model.Data.Module? cloneModule;
        /// <summary>
        /// Header that receives the validation messages collected by DataValid.
        /// </summary>
        private readonly UcHeader? ucHeader;

        public UcDisplaySettings(FormConnector formConnector)
        {
            // Each setting gets a RangeValue built from the SysParams range of the same name;
            // DataValid checks these objects, not the text boxes directly.
            ConfirmationWindowTimeoutSeconds = new RangeValue(SysParams.GetRange<Range>("ConfirmationWindowTimeoutSeconds"));
            ScreenSaverTimeoutMinutes = new RangeValue(SysParams.GetRange<Range>("ScreenSaverTimeoutMinutes"));
            ScreenOffTimeoutMinutes = new RangeValue(SysParams.GetRange<Range>("ScreenOffTimeoutMinutes"));
            SelfServiceTimeoutSeconds = new RangeValue(SysParams.GetRange<Range>("SelfServiceTimeoutSeconds"));
            EmptyMessageTimeoutSeconds = new RangeValue(SysParams.GetRange<Range>("EmptyMessageTimeoutSeconds"));
            EmptyMessageRepeatIntervalSeconds = new RangeValue(SysParams.GetRange<Range>("EmptyMessageRepeatIntervalSeconds"));
            SelfServiceConfirmationTimeoutSeconds = new RangeValue(SysParams.GetRange<Range>("SelfServiceConfirmationTimeoutSeconds"));
            SelfServiceLoginTimeoutSeconds = new RangeValue(SysParams.GetRange<Range>("SelfServiceLoginTimeoutSeconds"));
            SelfServiceLogoutTimeoutSeconds = new RangeValue(SysParams.GetRange<Range>("SelfServiceLogoutTimeoutSeconds"));

            // Must come before the wiring and visibility changes below, which reference the
            // designer controls.
            InitializeComponent();

            // Save and Cancel live in a separate bar handed to the base class and docked to the
            // bottom.
            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += SaveData;
            ucSaveCancel.btnCancel.Click += Cancel;
            ucSaveCancel.Width = Width;
            SetButtomControl(ucSaveCancel);
            ucSaveCancel.Dock = DockStyle.Bottom;

            // The header shows the connector's text and later receives validation messages.
            ucHeader = new UcHeader(formConnector);
            ucHeader.Width = Width;
            ucHeader.Dock = DockStyle.Top;
            ucHeader.SetHeaderText(formConnector.Text);
            SetTopControl(ucHeader);

            // The table is undocked and offset by 2 pixels instead of filling the control.
            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;
            // Must be set before LoadData, which reads FormConnector.DBKey.
            SetFormConnector(formConnector);

            // Fetched before LoadData, which reads the module through this controller.
            moduleCtl = GetDataLoader().GetModuleCtl();

            // From major version 65 on, the self-service heading and its four rows are hidden;
            // their values are still loaded, validated and written back by UpdateData.
            if (DataLoaderFactory.Instance.GetMajorVersion() >= 65)
            {
                lblSelfService.Visible = false;

                lblSelfServiceTimeoutSeconds.Visible = false;
                lblSelfServiceTimeoutSecondsMe.Visible = false;
                nmSelfServiceTimeoutSeconds.Visible = false;

                lblSelfServiceConfirmationTimeoutSeconds.Visible = false;
                lblSelfServiceConfirmationTimeoutSecondsMe.Visible = false;
                nmSelfServiceConfirmationTimeoutSeconds.Visible = false;

                lblSelfServiceLoginTimeoutSeconds.Visible = false;
                lblSelfServiceLoginTimeoutSecondsMe.Visible = false;
                nmSelfServiceLoginTimeoutSeconds.Visible = false;

                lblSelfServiceLogoutTimeoutSeconds.Visible = false;
                lblSelfServiceLogoutTimeoutSecondsMe.Visible = false;
                nmSelfServiceLogoutTimeoutSeconds.Visible = false;
            }
            // The screen-off row is the reverse case and shows only from version 65 on; for
            // example, version 64 shows the self-service rows and hides screen-off, while 65 does
            // the opposite.
            bool valveVersion = DataLoaderFactory.Instance.GetMajorVersion() >= 65;

            lblScreenOffTimeoutMinutes.Visible = valveVersion;
            nmScreenOffTimeoutMinutes.Visible = valveVersion;
            lblScreenOffTimeoutMinutesMe.Visible = valveVersion;


            // Order matters here: LoadData creates the clone that DisplayData, the TextChanged
            // handlers fired by DisplayData, DataValid and TranslateComponent all dereference; its
            // return value decides editability.
            SetEditable(LoadData());
            SysParams.InitializeRanges();
            DisplayData();
            // Validating once at load fills the header with messages for any loaded value outside
            // its range; the result is not used here.
            DataValid();

            // Runs last because three unit labels depend on values already present in the clone.
            TranslateComponent();
        }

        /// <summary>
        /// Range-checked holders for each setting, seeded by LoadData and updated from text later;
        /// the repeat-interval holder works in minutes, while the module stores seconds.
        /// </summary>
        private readonly RangeValue ConfirmationWindowTimeoutSeconds;
        private readonly RangeValue ScreenSaverTimeoutMinutes;
        private readonly RangeValue ScreenOffTimeoutMinutes;
        private readonly RangeValue SelfServiceTimeoutSeconds;
        private readonly RangeValue EmptyMessageTimeoutSeconds;
        private readonly RangeValue EmptyMessageRepeatIntervalSeconds;
        private readonly RangeValue SelfServiceConfirmationTimeoutSeconds;
        private readonly RangeValue SelfServiceLoginTimeoutSeconds;
        private readonly RangeValue SelfServiceLogoutTimeoutSeconds;

        /// <summary>
        /// Copies every text box back through its RangeValue.SetValue and assigns the result to the
        /// clone, then refreshes the zero-dependent unit labels and the change tracking.
        /// </summary>
        protected override void UpdateData()
        {
            cloneModule!.SelfServiceTimeoutSeconds = SelfServiceTimeoutSeconds.SetValue(nmSelfServiceTimeoutSeconds.Text);
            cloneModule.ConfirmationWindowTimeoutSeconds = ConfirmationWindowTimeoutSeconds.SetValue(nmConfirmationWindowTimeoutSeconds.Text);
            cloneModule.ScreenSaverTimeoutMinutes = ScreenSaverTimeoutMinutes.SetValue(nmScreenSaverTimeoutMinutes.Text);
            cloneModule.ScreenOffTimeoutMinutes = ScreenOffTimeoutMinutes.SetValue(nmScreenOffTimeoutMinutes.Text);
            cloneModule.EmptyMessageTimeoutSeconds = EmptyMessageTimeoutSeconds.SetValue(nmEmptyMessageTimeoutSeconds.Text);
            // The box shows minutes and the module stores seconds, so typing 5 stores 300.
            cloneModule.EmptyMessageRepeatIntervalSeconds = EmptyMessageRepeatIntervalSeconds.SetValue(nmEmptyMessageRepeatIntervalSeconds.Text) * 60;
            cloneModule.SelfServiceConfirmationTimeoutSeconds = SelfServiceConfirmationTimeoutSeconds.SetValue(nmSelfServiceConfirmationTimeoutSeconds.Text);
            cloneModule.SelfServiceLoginTimeoutSeconds = SelfServiceLoginTimeoutSeconds.SetValue(nmSelfServiceLoginTimeoutSeconds.Text);
            cloneModule.SelfServiceLogoutTimeoutSeconds = SelfServiceLogoutTimeoutSeconds.SetValue(nmSelfServiceLogoutTimeoutSeconds.Text);
            // The checkbox is the inverse of the stored flag: checked means
            // PostingExternalKeysDisabled is false.
            cloneModule.PostingExternalKeysDisabled = !chkPostingExternalKeysDisabled.Checked;

            // Uses the values just written, so the unit labels match what will be saved.
            SetEmptyMessageTimeoutSecondsMe(cloneModule.EmptyMessageTimeoutSeconds);
            SetConfirmationWindowTimeoutSecondsMe(cloneModule.ConfirmationWindowTimeoutSeconds);
            SetScreenOffTimeoutMinutesMe(cloneModule.ScreenOffTimeoutMinutes);

            // Compares the updated clone values with the baseline registered at load.
            CheckFormComponendTracker();
        }

        /// <summary>
        /// Writes only when validation passes and the controller's Update succeeds for the clone's
        /// key. Because of the &amp;&amp;, Update is not attempted for invalid data. Validation
        /// uses the RangeValue state left by the last UpdateData or handler call.
        /// </summary>
        public override bool SaveData()
        {
            if (DataValid() &&
                moduleCtl.Update(cloneModule!, cloneModule!.DBKey))
            {
                // The question about other modules is asked only after a successful write.
                CheckApplyToOtherModuls();
                // Runs after the modal question, and after the duplicate dialog if that was
                // opened.
                ResetData();
                return true;
            }
            // Returned on a validation error or a failed update; the clone keeps the edits in both
            // cases.
            return false;
        }

        /// <summary>
        /// Collects an ERROR-level message for each RangeValue that fails its check, in a new
        /// container named after this control. It hands the container to the header and returns
        /// true only when no error was added. Hidden self-service settings are checked too.
        /// </summary>
        protected override bool DataValid()
        {
            SscMessageContainer mc = new SscMessageContainer(Name);
            ConfirmationWindowTimeoutSeconds.Validate(mc, Ausgabetexte.ConfirmationWindowTimeoutSeconds, MessageType.ERROR);
            ScreenSaverTimeoutMinutes.Validate(mc, Ausgabetexte.ScreenSaverTimeoutMinutes, MessageType.ERROR);
            ScreenOffTimeoutMinutes.Validate(mc, Ausgabetexte.ScreenOffTimeoutMinutes, MessageType.ERROR);
            SelfServiceTimeoutSeconds.Validate(mc, Ausgabetexte.SelfServiceTimeoutSeconds, MessageType.ERROR);
            EmptyMessageTimeoutSeconds.Validate(mc, Ausgabetexte.EmptyMessageTimeoutSeconds, MessageType.ERROR);
            // The repeat interval is checked in minutes, the unit its RangeValue holds, not in the
            // seconds stored in the module.
            EmptyMessageRepeatIntervalSeconds.Validate(mc, Ausgabetexte.Repeat, MessageType.ERROR);
            SelfServiceConfirmationTimeoutSeconds.Validate(mc, Ausgabetexte.SelfServiceConfirmationTimeoutSeconds, MessageType.ERROR);
            SelfServiceLoginTimeoutSeconds.Validate(mc, Ausgabetexte.SelfServiceLoginTimeoutSeconds, MessageType.ERROR);
            SelfServiceLogoutTimeoutSeconds.Validate(mc, Ausgabetexte.SelfServiceLogoutTimeoutSeconds, MessageType.ERROR);
            ucHeader?.SetHeaderInfo(mc, cloneModule!, false);
            return !mc.HasError();
        }

        /// <summary>
        /// Asks only when more than one module exists; No is the default button, so pressing Enter
        /// leaves other modules alone.
        /// </summary>
        private void CheckApplyToOtherModuls()
        {
            if (DataLoaderFactory.Instance.GetModuls().Count > 1 &&
                MessageBox.Show(Ausgabetexte.AskApplyToOtherModuls,
                    Ausgabetexte.Question,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button2).Equals(DialogResult.Yes))
            {
                // Reuses the button handler, whose nullable parameters accept a null sender and
                // null arguments.
                BtnApplyToModuls_Click(null, null);
            }
        }

        /// <summary>
        /// Pulls the controls into the clone first, then compares it with a freshly fetched stored
        /// module. Because UpdateData also refreshes unit labels and change tracking, calling this
        /// has visible side effects.
        /// </summary>
        internal override bool DataChanged()
        {
            UpdateData();
            bool changed = !(cloneModule!.Equals(moduleCtl.GetReservoir().GetSmartProduct(FormConnector!.DBKey, true)));

            // Apply-to-modules is enabled only while there are no pending edits.
            btnApplyToModuls.Enabled = !changed;

            return changed;
        }

        /// <summary>
        /// Works on the result of Module.Clone rather than the reservoir object; DataChanged later
        /// compares the two. After cloning, it seeds each RangeValue and registers the tracker
        /// baseline.
        /// </summary>
        protected override ObsaTra.Model.SmartProduct LoadData()
        {
            cloneModule = ObsaTra.Model.Data.Module.Clone(moduleCtl.GetReservoir().GetSmartProduct(FormConnector!.DBKey, true));
            ConfirmationWindowTimeoutSeconds.Value = cloneModule.ConfirmationWindowTimeoutSeconds;
            ScreenSaverTimeoutMinutes.Value = cloneModule.ScreenSaverTimeoutMinutes;
            ScreenOffTimeoutMinutes.Value = cloneModule.ScreenOffTimeoutMinutes;
            SelfServiceTimeoutSeconds.Value = cloneModule.SelfServiceTimeoutSeconds;
            EmptyMessageTimeoutSeconds.Value = cloneModule.EmptyMessageTimeoutSeconds;
            // Integer division: 150 stored seconds show as 2 minutes, and UpdateData then writes
            // 120 back.
            EmptyMessageRepeatIntervalSeconds.Value = cloneModule.EmptyMessageRepeatIntervalSeconds / 60;
            SelfServiceConfirmationTimeoutSeconds.Value = cloneModule.SelfServiceConfirmationTimeoutSeconds;
            SelfServiceLoginTimeoutSeconds.Value = cloneModule.SelfServiceLoginTimeoutSeconds;
            SelfServiceLogoutTimeoutSeconds.Value = cloneModule.SelfServiceLogoutTimeoutSeconds;
            // The tracker baseline is taken from the clone right after loading, before any edit.
            InitFormComponendTracker();

            return cloneModule;
        }

        /// <summary>
        /// Setting Text on the three boxes that have TextChanged handlers fires those handlers.
        /// They write the parsed values back into the clone and RangeValues and refresh the unit
        /// labels.
        /// </summary>
        protected override void DisplayData()
        {
            // Same inversion as in UpdateData.
            chkPostingExternalKeysDisabled.Checked = !cloneModule!.PostingExternalKeysDisabled;
            nmConfirmationWindowTimeoutSeconds.Text = ConfirmationWindowTimeoutSeconds.ToString();
            nmScreenSaverTimeoutMinutes.Text = ScreenSaverTimeoutMinutes.ToString();
            nmScreenOffTimeoutMinutes.Text = ScreenOffTimeoutMinutes.ToString();
            nmSelfServiceTimeoutSeconds.Text = SelfServiceTimeoutSeconds.ToString();
            nmEmptyMessageTimeoutSeconds.Text = EmptyMessageTimeoutSeconds.ToString();
            // Uses Value directly, which is the minutes computed in LoadData, where the other rows
            // use the RangeValue's own ToString.
            nmEmptyMessageRepeatIntervalSeconds.Text = EmptyMessageRepeatIntervalSeconds.Value.ToString();
            nmSelfServiceConfirmationTimeoutSeconds.Text = SelfServiceConfirmationTimeoutSeconds.ToString();
            nmSelfServiceLoginTimeoutSeconds.Text = SelfServiceLoginTimeoutSeconds.ToString();
            nmSelfServiceLogoutTimeoutSeconds.Text = SelfServiceLogoutTimeoutSeconds.ToString();

            SetComponentVisible(false);
        }

        /// <summary>
        /// Replaces the designer placeholder texts with Ausgabetexte strings. Unit labels come from
        /// FormUtils.GetNumericRangeText, looked up either by RangeValue object or by SysParams
        /// name.
        /// </summary>
        private void TranslateComponent()
        {
            lblConfirmationWindowTimeoutSeconds.Text = Ausgabetexte.ConfirmationWindowTimeoutSeconds;
            // Three unit labels go through helpers because their text depends on whether the value
            // is above zero.
            SetConfirmationWindowTimeoutSecondsMe(cloneModule!.ConfirmationWindowTimeoutSeconds);
            lblPostingExternalKeysDisabled.Text = Ausgabetexte.PostingExternalKeysDisabled;
            lblScreenSaverTimeoutMinutes.Text = Ausgabetexte.ScreenSaverTimeoutMinutes;
            lblScreenSaverTimeoutMinutesMe.Text = FormUtils.GetNumericRangeText(ScreenSaverTimeoutMinutes, Ausgabetexte.Minutes);
            lblScreenOffTimeoutMinutes.Text = Ausgabetexte.ScreenOffTimeoutMinutes;
            SetScreenOffTimeoutMinutesMe(cloneModule.ScreenOffTimeoutMinutes);

            lblSelfServiceTimeoutSeconds.Text = Ausgabetexte.SelfServiceTimeoutSeconds;
            lblSelfServiceTimeoutSecondsMe.Text = FormUtils.GetNumericRangeText("SelfServiceTimeoutSeconds", Ausgabetexte.Seconds);

            lblDrinkEmptyMessage.Text = Ausgabetexte.DrinkEmptyMessage;
            lblDrinkRepeatMessage.Text = Ausgabetexte.DrinkRepeatMessage;
            lblEmptyMessageTimeoutSeconds.Text = Ausgabetexte.EmptyMessageTimeoutSeconds;
            SetEmptyMessageTimeoutSecondsMe(cloneModule.EmptyMessageTimeoutSeconds);
            lblEmptyMessageRepeatIntervalSeconds.Text = Ausgabetexte.Repeat;
            // This unit label says minutes even though the range name mentions seconds, matching
            // the minutes shown in the box.
            lblEmptyMessageRepeatIntervalSecondsMe.Text = FormUtils.GetNumericRangeText("EmptyMessageRepeatIntervalSeconds", Ausgabetexte.Minutes);

            lblSelfServiceConfirmationTimeoutSeconds.Text = Ausgabetexte.SelfServiceConfirmationTimeoutSeconds;
            lblSelfServiceConfirmationTimeoutSecondsMe.Text = FormUtils.GetNumericRangeText("SelfServiceConfirmationTimeoutSeconds", Ausgabetexte.Seconds);

            lblSelfServiceLoginTimeoutSeconds.Text = Ausgabetexte.SelfServiceLoginTimeoutSeconds;
            lblSelfServiceLoginTimeoutSecondsMe.Text = FormUtils.GetNumericRangeText("SelfServiceLoginTimeoutSeconds", Ausgabetexte.Seconds);

            lblSelfServiceLogoutTimeoutSeconds.Text = Ausgabetexte.SelfServiceLogoutTimeoutSeconds;
            lblSelfServiceLogoutTimeoutSecondsMe.Text = FormUtils.GetNumericRangeText("SelfServiceLogoutTimeoutSeconds", Ausgabetexte.Seconds);
            lblSelfService.Text = Ausgabetexte.SelfService;

            btnApplyToModuls.Text = Ausgabetexte.ApplyToModuls;
        }

        /// <summary>
        /// For a positive value, shows the seconds range text; for zero or negative, shows the
        /// no-display text. For example, 0 shows NoDisplay and 5 shows the range text.
        /// </summary>
        private void SetConfirmationWindowTimeoutSecondsMe(Int32 confirmationWindowTimeoutSeconds)
        {
            if (confirmationWindowTimeoutSeconds > 0)
            {
                lblConfirmationWindowTimeoutSecondsMe.Text = FormUtils.GetNumericRangeText("ConfirmationWindowTimeoutSeconds", Ausgabetexte.Seconds);
            }
            else
            {
                lblConfirmationWindowTimeoutSecondsMe.Text = Ausgabetexte.NoDisplay;
            }
        }

        /// <summary>
        /// Same pattern, but zero or less shows the never text, and the range text comes from the
        /// RangeValue object instead of a name.
        /// </summary>
        private void SetScreenOffTimeoutMinutesMe(Int32 screenOffTimeoutMinutes)
        {
            if (screenOffTimeoutMinutes > 0)
            {
                lblScreenOffTimeoutMinutesMe.Text = FormUtils.GetNumericRangeText(ScreenOffTimeoutMinutes, Ausgabetexte.Minutes);
            }
            else
            {
                lblScreenOffTimeoutMinutesMe.Text = Ausgabetexte.Never;
            }
        }

        /// <summary>
        /// Same pattern as the confirmation window: a positive value shows the seconds range,
        /// anything else shows the no-display text.
        /// </summary>
        private void SetEmptyMessageTimeoutSecondsMe(Int32 emptyMessageTimeoutSeconds)
        {
            if (emptyMessageTimeoutSeconds > 0)
            {
                lblEmptyMessageTimeoutSecondsMe.Text = FormUtils.GetNumericRangeText("EmptyMessageTimeoutSeconds", Ausgabetexte.Seconds);
            }
            else
            {
                lblEmptyMessageTimeoutSecondsMe.Text = Ausgabetexte.NoDisplay;
            }
        }

        /// <summary>
        /// Wired to TextChanged, so the clone and the unit label follow each keystroke; typing 0
        /// switches the label to the no-display text at once.
        /// </summary>
        private void NmConfirmationWindowTimeoutSeconds_ValueChanged(object sender, EventArgs e)
        {
            cloneModule!.ConfirmationWindowTimeoutSeconds = ConfirmationWindowTimeoutSeconds.SetValue(nmConfirmationWindowTimeoutSeconds.Text);
            SetConfirmationWindowTimeoutSecondsMe(cloneModule.ConfirmationWindowTimeoutSeconds);
        }

        /// <summary>
        /// Same live update for the screen-off minutes.
        /// </summary>
        private void NmScreenOffTimeoutMinutes_ValueChanged(object sender, EventArgs e)
        {
            cloneModule!.ScreenOffTimeoutMinutes = ScreenOffTimeoutMinutes.SetValue(nmScreenOffTimeoutMinutes.Text);
            SetScreenOffTimeoutMinutesMe(cloneModule.ScreenOffTimeoutMinutes);
        }

        /// <summary>
        /// Same live update for the empty-message display time.
        /// </summary>
        private void NmEmptyMessageTimeoutSeconds_ValueChanged(object sender, EventArgs e)
        {
            cloneModule!.EmptyMessageTimeoutSeconds = EmptyMessageTimeoutSeconds.SetValue(nmEmptyMessageTimeoutSeconds.Text);
            SetEmptyMessageTimeoutSecondsMe(cloneModule.EmptyMessageTimeoutSeconds);
        }

        /// <summary>
        /// Selects the whole text of a NumericUpDown sender so typing replaces it; any other sender
        /// is ignored.
        /// </summary>
        private void NumericUpDown_Enter(object sender, EventArgs e)
        {
            if (sender is NumericUpDown tb)
            {
                tb.Select(0, tb.Text.Length);
            }
        }

        /// <summary>
        /// Opens the duplicate dialog modally for this connector.
        /// </summary>
        private void BtnApplyToModuls_Click(object? sender, EventArgs? e)
        {
            FrmDuplicate frmDuplicate = new FrmDuplicate(FormConnector!);
            frmDuplicate.ShowDialog();
        }

        /// <summary>
        /// Creates a new tracker on each load and registers each setting's input, caption label and
        /// loaded value as the baseline. The repeat interval is registered in seconds, as stored in
        /// the module.
        /// </summary>
        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentInt(nmConfirmationWindowTimeoutSeconds, lblConfirmationWindowTimeoutSeconds, cloneModule!.ConfirmationWindowTimeoutSeconds);
            formComponentTracker.InitComponentInt(nmEmptyMessageRepeatIntervalSeconds, lblEmptyMessageRepeatIntervalSeconds, cloneModule.EmptyMessageRepeatIntervalSeconds);
            formComponentTracker.InitComponentInt(nmEmptyMessageTimeoutSeconds, lblEmptyMessageTimeoutSeconds, cloneModule.EmptyMessageTimeoutSeconds);
            formComponentTracker.InitComponentInt(nmScreenSaverTimeoutMinutes, lblScreenSaverTimeoutMinutes, cloneModule.ScreenSaverTimeoutMinutes);
            formComponentTracker.InitComponentInt(nmScreenOffTimeoutMinutes, lblScreenOffTimeoutMinutes, cloneModule.ScreenOffTimeoutMinutes);
            formComponentTracker.InitComponentInt(nmSelfServiceConfirmationTimeoutSeconds, lblSelfServiceConfirmationTimeoutSeconds, cloneModule.SelfServiceConfirmationTimeoutSeconds);
            formComponentTracker.InitComponentInt(nmSelfServiceLoginTimeoutSeconds, lblSelfServiceLoginTimeoutSeconds, cloneModule.SelfServiceLoginTimeoutSeconds);
            formComponentTracker.InitComponentInt(nmSelfServiceLogoutTimeoutSeconds, lblSelfServiceLogoutTimeoutSeconds, cloneModule.SelfServiceLogoutTimeoutSeconds);
            formComponentTracker.InitComponentInt(nmSelfServiceTimeoutSeconds, lblSelfServiceTimeoutSeconds, cloneModule.SelfServiceTimeoutSeconds);
            formComponentTracker.InitComponentBool(chkPostingExternalKeysDisabled, lblPostingExternalKeysDisabled, cloneModule.PostingExternalKeysDisabled);
        }

        /// <summary>
        /// Returns early while the tracker or clone is null. Otherwise it passes each current clone
        /// value, in the same units as at registration, for comparison with the baseline.
        /// </summary>
        private void CheckFormComponendTracker()
        {
            if (formComponentTracker is null || cloneModule is null)
                return;

            formComponentTracker.SetColorIfChangedInt(nmConfirmationWindowTimeoutSeconds, lblConfirmationWindowTimeoutSeconds, cloneModule.ConfirmationWindowTimeoutSeconds);
            formComponentTracker.SetColorIfChangedInt(nmEmptyMessageRepeatIntervalSeconds, lblEmptyMessageRepeatIntervalSeconds, cloneModule.EmptyMessageRepeatIntervalSeconds);
            formComponentTracker.SetColorIfChangedInt(nmEmptyMessageTimeoutSeconds, lblEmptyMessageTimeoutSeconds, cloneModule.EmptyMessageTimeoutSeconds);
            formComponentTracker.SetColorIfChangedInt(nmScreenSaverTimeoutMinutes, lblScreenSaverTimeoutMinutes, cloneModule.ScreenSaverTimeoutMinutes);
            formComponentTracker.SetColorIfChangedInt(nmScreenOffTimeoutMinutes, lblScreenOffTimeoutMinutes, cloneModule.ScreenOffTimeoutMinutes);
            formComponentTracker.SetColorIfChangedInt(nmSelfServiceConfirmationTimeoutSeconds, lblSelfServiceConfirmationTimeoutSeconds, cloneModule.SelfServiceConfirmationTimeoutSeconds);
            formComponentTracker.SetColorIfChangedInt(nmSelfServiceLoginTimeoutSeconds, lblSelfServiceLoginTimeoutSeconds, cloneModule.SelfServiceLoginTimeoutSeconds);
            formComponentTracker.SetColorIfChangedInt(nmSelfServiceLogoutTimeoutSeconds, lblSelfServiceLogoutTimeoutSeconds, cloneModule.SelfServiceLogoutTimeoutSeconds);
            formComponentTracker.SetColorIfChangedInt(nmSelfServiceTimeoutSeconds, lblSelfServiceTimeoutSeconds, cloneModule.SelfServiceTimeoutSeconds);
            // The flag is passed as stored, not inverted like the checkbox, matching how it was
            // registered.
            formComponentTracker.SetColorIfChangedBool(chkPostingExternalKeysDisabled, lblPostingExternalKeysDisabled, cloneModule.PostingExternalKeysDisabled);
        }

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;
        /// <summary>
        /// Designer controls; null! silences nullable warnings until InitializeComponent assigns
        /// them.
        /// </summary>
        private TableLayoutPanel tlpGlobal = null!;
        private Label lblConfirmationWindowTimeoutSeconds = null!;
        private Label lblScreenSaverTimeoutMinutes = null!;
        private Label lblPostingExternalKeysDisabled = null!;
        private CheckBox chkPostingExternalKeysDisabled = null!;
        /// <summary>
        /// Despite the nm prefix, the value inputs are plain TextBoxes whose text the RangeValues
        /// parse.
        /// </summary>
        private TextBox nmConfirmationWindowTimeoutSeconds = null!;
        private Label lblConfirmationWindowTimeoutSecondsMe = null!;
        private Label lblScreenSaverTimeoutMinutesMe = null!;
        private TextBox nmScreenSaverTimeoutMinutes = null!;
        private Label lblScreenOffTimeoutMinutes = null!;
        private TextBox nmScreenOffTimeoutMinutes = null!;
        private Label lblScreenOffTimeoutMinutesMe = null!;
        private Label lblSelfServiceTimeoutSecondsMe = null!;
        private Label lblSelfServiceTimeoutSeconds = null!;
        private Label lblSelfServiceLogoutTimeoutSeconds = null!;
        private TextBox nmSelfServiceTimeoutSeconds = null!;
        private Label lblSelfServiceLoginTimeoutSeconds = null!;
        private TextBox nmSelfServiceConfirmationTimeoutSeconds = null!;
        private TextBox nmSelfServiceLoginTimeoutSeconds = null!;
        private Label lblSelfServiceConfirmationTimeoutSecondsMe = null!;
        private Label lblSelfServiceLoginTimeoutSecondsMe = null!;
        private TextBox nmSelfServiceLogoutTimeoutSeconds = null!;
        private Label lblSelfServiceConfirmationTimeoutSeconds = null!;
        private Label lblSelfServiceLogoutTimeoutSecondsMe = null!;
        /// <summary>
        /// Its Enabled state is set by DataChanged.
        /// </summary>
        private Button btnApplyToModuls = null!;
        private TableLayoutPanel tlpAdditionalParams = null!;
        private Label lblDrinkEmptyMessage = null!;
        private Label lblEmptyMessageTimeoutSeconds = null!;
        private TextBox nmEmptyMessageRepeatIntervalSeconds = null!;
        private Label lblEmptyMessageTimeoutSecondsMe = null!;
        private Label lblEmptyMessageRepeatIntervalSeconds = null!;
        private TextBox nmEmptyMessageTimeoutSeconds = null!;
        private Label lblEmptyMessageRepeatIntervalSecondsMe = null!;
        /// <summary>
        /// Heading of the self-service group, hidden from version 65 on.
        /// </summary>
        private Label lblSelfService = null!;
        private Label lblDrinkRepeatMessage = null!;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: an outer table holds the first four settings in rows 0 to 3 and, in row
        /// 5, a nested table with the empty-message and self-service groups. Only three value boxes
        /// and the apply button get event handlers here. TranslateComponent replaces the
        /// placeholder texts.
        /// </summary>
        private void InitializeComponent()
        {
            tlpGlobal = new TableLayoutPanel();
            lblConfirmationWindowTimeoutSeconds = new Label();
            lblScreenSaverTimeoutMinutes = new Label();
            lblPostingExternalKeysDisabled = new Label();
            chkPostingExternalKeysDisabled = new CheckBox();
            nmConfirmationWindowTimeoutSeconds = new TextBox();
            nmScreenSaverTimeoutMinutes = new TextBox();
            lblConfirmationWindowTimeoutSecondsMe = new Label();
            lblScreenSaverTimeoutMinutesMe = new Label();
            lblScreenOffTimeoutMinutes = new Label();
            nmScreenOffTimeoutMinutes = new TextBox();
            lblScreenOffTimeoutMinutesMe = new Label();
            tlpAdditionalParams = new TableLayoutPanel();
            lblDrinkRepeatMessage = new Label();
            lblDrinkEmptyMessage = new Label();
            lblEmptyMessageTimeoutSeconds = new Label();
            lblEmptyMessageTimeoutSecondsMe = new Label();
            lblEmptyMessageRepeatIntervalSeconds = new Label();
            lblEmptyMessageRepeatIntervalSecondsMe = new Label();
            lblSelfService = new Label();
            nmEmptyMessageRepeatIntervalSeconds = new TextBox();
            nmEmptyMessageTimeoutSeconds = new TextBox();
            lblSelfServiceLogoutTimeoutSeconds = new Label();
            lblSelfServiceLoginTimeoutSeconds = new Label();
            lblSelfServiceConfirmationTimeoutSeconds = new Label();
            lblSelfServiceTimeoutSeconds = new Label();
            nmSelfServiceLogoutTimeoutSeconds = new TextBox();
            nmSelfServiceLoginTimeoutSeconds = new TextBox();
            nmSelfServiceConfirmationTimeoutSeconds = new TextBox();
            nmSelfServiceTimeoutSeconds = new TextBox();
            lblSelfServiceLogoutTimeoutSecondsMe = new Label();
            lblSelfServiceLoginTimeoutSecondsMe = new Label();
            lblSelfServiceConfirmationTimeoutSecondsMe = new Label();
            lblSelfServiceTimeoutSecondsMe = new Label();
            btnApplyToModuls = new Button();
            tlpGlobal.SuspendLayout();
            tlpAdditionalParams.SuspendLayout();
            SuspendLayout();

            // tlpGlobal
            tlpGlobal.ColumnCount = 4;
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
            tlpGlobal.Controls.Add(lblConfirmationWindowTimeoutSeconds, 0, 0);
            tlpGlobal.Controls.Add(lblScreenSaverTimeoutMinutes, 0, 2);
            tlpGlobal.Controls.Add(lblPostingExternalKeysDisabled, 0, 1);
            tlpGlobal.Controls.Add(chkPostingExternalKeysDisabled, 1, 1);
            tlpGlobal.Controls.Add(nmConfirmationWindowTimeoutSeconds, 1, 0);
            tlpGlobal.Controls.Add(nmScreenSaverTimeoutMinutes, 1, 2);
            tlpGlobal.Controls.Add(lblConfirmationWindowTimeoutSecondsMe, 2, 0);
            tlpGlobal.Controls.Add(lblScreenSaverTimeoutMinutesMe, 2, 2);
            tlpGlobal.Controls.Add(lblScreenOffTimeoutMinutes, 0, 3);
            tlpGlobal.Controls.Add(nmScreenOffTimeoutMinutes, 1, 3);
            tlpGlobal.Controls.Add(lblScreenOffTimeoutMinutesMe, 2, 3);
            tlpGlobal.Controls.Add(tlpAdditionalParams, 0, 5);
            tlpGlobal.Location = new Point(0, 0);
            tlpGlobal.Name = "tlpGlobal";
            tlpGlobal.RowCount = 13;
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.Size = new Size(526, 399);
            tlpGlobal.TabIndex = 0;

            // lblConfirmationWindowTimeoutSeconds
            lblConfirmationWindowTimeoutSeconds.Anchor = AnchorStyles.Left;
            lblConfirmationWindowTimeoutSeconds.AutoSize = true;
            lblConfirmationWindowTimeoutSeconds.Location = new Point(3, 6);
            lblConfirmationWindowTimeoutSeconds.Name = "lblConfirmationWindowTimeoutSeconds";
            lblConfirmationWindowTimeoutSeconds.Size = new Size(106, 13);
            lblConfirmationWindowTimeoutSeconds.TabIndex = 9;
            lblConfirmationWindowTimeoutSeconds.Text = "Zeit Meldungsfenster";

            // lblScreenSaverTimeoutMinutes
            lblScreenSaverTimeoutMinutes.Anchor = AnchorStyles.Left;
            lblScreenSaverTimeoutMinutes.AutoSize = true;
            lblScreenSaverTimeoutMinutes.Location = new Point(3, 52);
            lblScreenSaverTimeoutMinutes.Name = "lblScreenSaverTimeoutMinutes";
            lblScreenSaverTimeoutMinutes.Size = new Size(113, 13);
            lblScreenSaverTimeoutMinutes.TabIndex = 11;
            lblScreenSaverTimeoutMinutes.Text = "Zeit Bildschirmschoner";

            // lblPostingExternalKeysDisabled
            lblPostingExternalKeysDisabled.Anchor = AnchorStyles.Left;
            lblPostingExternalKeysDisabled.AutoSize = true;
            lblPostingExternalKeysDisabled.Location = new Point(3, 29);
            lblPostingExternalKeysDisabled.Name = "lblPostingExternalKeysDisabled";
            lblPostingExternalKeysDisabled.Size = new Size(137, 13);
            lblPostingExternalKeysDisabled.TabIndex = 10;
            lblPostingExternalKeysDisabled.Text = "Meldung für externe Tasten";

            // chkPostingExternalKeysDisabled
            chkPostingExternalKeysDisabled.AutoSize = true;
            chkPostingExternalKeysDisabled.Location = new Point(146, 29);
            chkPostingExternalKeysDisabled.Name = "chkPostingExternalKeysDisabled";
            chkPostingExternalKeysDisabled.Size = new Size(15, 14);
            chkPostingExternalKeysDisabled.TabIndex = 1;
            chkPostingExternalKeysDisabled.UseVisualStyleBackColor = true;

            // nmConfirmationWindowTimeoutSeconds
            nmConfirmationWindowTimeoutSeconds.Location = new Point(146, 3);
            nmConfirmationWindowTimeoutSeconds.Name = "nmConfirmationWindowTimeoutSeconds";
            nmConfirmationWindowTimeoutSeconds.Size = new Size(83, 20);
            nmConfirmationWindowTimeoutSeconds.TabIndex = 0;
            nmConfirmationWindowTimeoutSeconds.TextChanged += NmConfirmationWindowTimeoutSeconds_ValueChanged;

            // nmScreenSaverTimeoutMinutes
            nmScreenSaverTimeoutMinutes.Location = new Point(146, 49);
            nmScreenSaverTimeoutMinutes.Name = "nmScreenSaverTimeoutMinutes";
            nmScreenSaverTimeoutMinutes.Size = new Size(83, 20);
            nmScreenSaverTimeoutMinutes.TabIndex = 2;

            // lblConfirmationWindowTimeoutSecondsMe
            lblConfirmationWindowTimeoutSecondsMe.Anchor = AnchorStyles.Left;
            lblConfirmationWindowTimeoutSecondsMe.AutoSize = true;
            lblConfirmationWindowTimeoutSecondsMe.Location = new Point(235, 6);
            lblConfirmationWindowTimeoutSecondsMe.Name = "lblConfirmationWindowTimeoutSecondsMe";
            lblConfirmationWindowTimeoutSecondsMe.Size = new Size(24, 13);
            lblConfirmationWindowTimeoutSecondsMe.TabIndex = 20;
            lblConfirmationWindowTimeoutSecondsMe.Text = "sec";

            // lblScreenSaverTimeoutMinutesMe
            lblScreenSaverTimeoutMinutesMe.Anchor = AnchorStyles.Left;
            lblScreenSaverTimeoutMinutesMe.AutoSize = true;
            lblScreenSaverTimeoutMinutesMe.Location = new Point(235, 52);
            lblScreenSaverTimeoutMinutesMe.Name = "lblScreenSaverTimeoutMinutesMe";
            lblScreenSaverTimeoutMinutesMe.Size = new Size(23, 13);
            lblScreenSaverTimeoutMinutesMe.TabIndex = 21;
            lblScreenSaverTimeoutMinutesMe.Text = "min";

            // lblScreenOffTimeoutMinutes
            lblScreenOffTimeoutMinutes.Anchor = AnchorStyles.Left;
            lblScreenOffTimeoutMinutes.AutoSize = true;
            lblScreenOffTimeoutMinutes.Location = new Point(3, 78);
            lblScreenOffTimeoutMinutes.Name = "lblScreenOffTimeoutMinutes";
            lblScreenOffTimeoutMinutes.Size = new Size(103, 13);
            lblScreenOffTimeoutMinutes.TabIndex = 12;
            lblScreenOffTimeoutMinutes.Text = "Zeit Bildschirm aus";

            // nmScreenOffTimeoutMinutes
            nmScreenOffTimeoutMinutes.Location = new Point(146, 75);
            nmScreenOffTimeoutMinutes.Name = "nmScreenOffTimeoutMinutes";
            nmScreenOffTimeoutMinutes.Size = new Size(83, 20);
            nmScreenOffTimeoutMinutes.TabIndex = 3;
            nmScreenOffTimeoutMinutes.TextChanged += NmScreenOffTimeoutMinutes_ValueChanged;

            // lblScreenOffTimeoutMinutesMe
            lblScreenOffTimeoutMinutesMe.Anchor = AnchorStyles.Left;
            lblScreenOffTimeoutMinutesMe.AutoSize = true;
            lblScreenOffTimeoutMinutesMe.Location = new Point(235, 78);
            lblScreenOffTimeoutMinutesMe.Name = "lblScreenOffTimeoutMinutesMe";
            lblScreenOffTimeoutMinutesMe.Size = new Size(23, 13);
            lblScreenOffTimeoutMinutesMe.TabIndex = 22;
            lblScreenOffTimeoutMinutesMe.Text = "min";

            // tlpAdditionalParams
            tlpAdditionalParams.ColumnCount = 4;
            tlpGlobal.SetColumnSpan(tlpAdditionalParams, 3);
            tlpAdditionalParams.ColumnStyles.Add(new ColumnStyle());
            tlpAdditionalParams.ColumnStyles.Add(new ColumnStyle());
            tlpAdditionalParams.ColumnStyles.Add(new ColumnStyle());
            tlpAdditionalParams.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 215F));
            tlpAdditionalParams.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpAdditionalParams.Controls.Add(lblDrinkRepeatMessage, 0, 3);
            tlpAdditionalParams.Controls.Add(lblDrinkEmptyMessage, 0, 1);
            tlpAdditionalParams.Controls.Add(lblEmptyMessageTimeoutSeconds, 0, 2);
            tlpAdditionalParams.Controls.Add(lblEmptyMessageTimeoutSecondsMe, 2, 2);
            tlpAdditionalParams.Controls.Add(lblEmptyMessageRepeatIntervalSeconds, 0, 4);
            tlpAdditionalParams.Controls.Add(lblEmptyMessageRepeatIntervalSecondsMe, 2, 4);
            tlpAdditionalParams.Controls.Add(lblSelfService, 0, 5);
            tlpAdditionalParams.Controls.Add(nmEmptyMessageRepeatIntervalSeconds, 1, 4);
            tlpAdditionalParams.Controls.Add(nmEmptyMessageTimeoutSeconds, 1, 2);
            tlpAdditionalParams.Controls.Add(lblSelfServiceLogoutTimeoutSeconds, 0, 9);
            tlpAdditionalParams.Controls.Add(lblSelfServiceLoginTimeoutSeconds, 0, 8);
            tlpAdditionalParams.Controls.Add(lblSelfServiceConfirmationTimeoutSeconds, 0, 7);
            tlpAdditionalParams.Controls.Add(lblSelfServiceTimeoutSeconds, 0, 6);
            tlpAdditionalParams.Controls.Add(nmSelfServiceLogoutTimeoutSeconds, 1, 9);
            tlpAdditionalParams.Controls.Add(nmSelfServiceLoginTimeoutSeconds, 1, 8);
            tlpAdditionalParams.Controls.Add(nmSelfServiceConfirmationTimeoutSeconds, 1, 7);
            tlpAdditionalParams.Controls.Add(nmSelfServiceTimeoutSeconds, 1, 6);
            tlpAdditionalParams.Controls.Add(lblSelfServiceLogoutTimeoutSecondsMe, 2, 9);
            tlpAdditionalParams.Controls.Add(lblSelfServiceLoginTimeoutSecondsMe, 2, 8);
            tlpAdditionalParams.Controls.Add(lblSelfServiceConfirmationTimeoutSecondsMe, 2, 7);
            tlpAdditionalParams.Controls.Add(lblSelfServiceTimeoutSecondsMe, 2, 6);
            tlpAdditionalParams.Location = new Point(3, 95);
            tlpAdditionalParams.Name = "tlpAdditionalParams";
            tlpAdditionalParams.RowCount = 13;
            tlpAdditionalParams.RowStyles.Add(new RowStyle());
            tlpAdditionalParams.RowStyles.Add(new RowStyle());
            tlpAdditionalParams.RowStyles.Add(new RowStyle());
            tlpAdditionalParams.RowStyles.Add(new RowStyle());
            tlpAdditionalParams.RowStyles.Add(new RowStyle());
            tlpAdditionalParams.RowStyles.Add(new RowStyle());
            tlpAdditionalParams.RowStyles.Add(new RowStyle());
            tlpAdditionalParams.RowStyles.Add(new RowStyle());
            tlpAdditionalParams.RowStyles.Add(new RowStyle());
            tlpAdditionalParams.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpAdditionalParams.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpAdditionalParams.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpAdditionalParams.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpAdditionalParams.Size = new Size(482, 278);
            tlpAdditionalParams.TabIndex = 28;

            // lblDrinkRepeatMessage
            tlpAdditionalParams.SetColumnSpan(lblDrinkRepeatMessage, 3);
            lblDrinkRepeatMessage.Dock = DockStyle.Left;
            lblDrinkRepeatMessage.Location = new Point(3, 66);
            lblDrinkRepeatMessage.Name = "lblDrinkRepeatMessage";
            lblDrinkRepeatMessage.Padding = new Padding(0, 0, 0, 10);
            lblDrinkRepeatMessage.Size = new Size(265, 40);
            lblDrinkRepeatMessage.TabIndex = 28;
            lblDrinkRepeatMessage.Text = "lblDrinkRepeatMessage";
            lblDrinkRepeatMessage.TextAlign = ContentAlignment.BottomLeft;

            // lblDrinkEmptyMessage
            tlpAdditionalParams.SetColumnSpan(lblDrinkEmptyMessage, 3);
            lblDrinkEmptyMessage.Dock = DockStyle.Left;
            lblDrinkEmptyMessage.Location = new Point(3, 0);
            lblDrinkEmptyMessage.Name = "lblDrinkEmptyMessage";
            lblDrinkEmptyMessage.Padding = new Padding(0, 0, 0, 10);
            lblDrinkEmptyMessage.Size = new Size(266, 40);
            lblDrinkEmptyMessage.TabIndex = 36;
            lblDrinkEmptyMessage.Text = "lblDrinkEmptyMessage";
            lblDrinkEmptyMessage.TextAlign = ContentAlignment.BottomLeft;

            // lblEmptyMessageTimeoutSeconds
            lblEmptyMessageTimeoutSeconds.Anchor = AnchorStyles.Left;
            lblEmptyMessageTimeoutSeconds.AutoSize = true;
            lblEmptyMessageTimeoutSeconds.Location = new Point(3, 46);
            lblEmptyMessageTimeoutSeconds.Name = "lblEmptyMessageTimeoutSeconds";
            lblEmptyMessageTimeoutSeconds.Padding = new Padding(10, 0, 0, 0);
            lblEmptyMessageTimeoutSeconds.Size = new Size(82, 13);
            lblEmptyMessageTimeoutSeconds.TabIndex = 13;
            lblEmptyMessageTimeoutSeconds.Text = "Anzeigedauer";

            // lblEmptyMessageTimeoutSecondsMe
            lblEmptyMessageTimeoutSecondsMe.Anchor = AnchorStyles.Left;
            lblEmptyMessageTimeoutSecondsMe.AutoSize = true;
            lblEmptyMessageTimeoutSecondsMe.Location = new Point(317, 46);
            lblEmptyMessageTimeoutSecondsMe.Name = "lblEmptyMessageTimeoutSecondsMe";
            lblEmptyMessageTimeoutSecondsMe.Size = new Size(24, 13);
            lblEmptyMessageTimeoutSecondsMe.TabIndex = 22;
            lblEmptyMessageTimeoutSecondsMe.Text = "sec";

            // lblEmptyMessageRepeatIntervalSeconds
            lblEmptyMessageRepeatIntervalSeconds.Anchor = AnchorStyles.Left;
            lblEmptyMessageRepeatIntervalSeconds.AutoSize = true;
            lblEmptyMessageRepeatIntervalSeconds.Location = new Point(3, 112);
            lblEmptyMessageRepeatIntervalSeconds.Name = "lblEmptyMessageRepeatIntervalSeconds";
            lblEmptyMessageRepeatIntervalSeconds.Padding = new Padding(10, 0, 0, 0);
            lblEmptyMessageRepeatIntervalSeconds.Size = new Size(83, 13);
            lblEmptyMessageRepeatIntervalSeconds.TabIndex = 14;
            lblEmptyMessageRepeatIntervalSeconds.Text = "Wiederholung";

            // lblEmptyMessageRepeatIntervalSecondsMe
            lblEmptyMessageRepeatIntervalSecondsMe.Anchor = AnchorStyles.Left;
            lblEmptyMessageRepeatIntervalSecondsMe.AutoSize = true;
            lblEmptyMessageRepeatIntervalSecondsMe.Location = new Point(317, 112);
            lblEmptyMessageRepeatIntervalSecondsMe.Name = "lblEmptyMessageRepeatIntervalSecondsMe";
            lblEmptyMessageRepeatIntervalSecondsMe.Size = new Size(23, 13);
            lblEmptyMessageRepeatIntervalSecondsMe.TabIndex = 23;
            lblEmptyMessageRepeatIntervalSecondsMe.Text = "min";

            // lblSelfService
            tlpAdditionalParams.SetColumnSpan(lblSelfService, 3);
            lblSelfService.Dock = DockStyle.Left;
            lblSelfService.Location = new Point(3, 132);
            lblSelfService.Name = "lblSelfService";
            lblSelfService.Padding = new Padding(0, 0, 0, 10);
            lblSelfService.Size = new Size(265, 40);
            lblSelfService.TabIndex = 15;
            lblSelfService.Text = "lblSelfService";
            lblSelfService.TextAlign = ContentAlignment.BottomLeft;

            // nmEmptyMessageRepeatIntervalSeconds
            nmEmptyMessageRepeatIntervalSeconds.Location = new Point(228, 109);
            nmEmptyMessageRepeatIntervalSeconds.Name = "nmEmptyMessageRepeatIntervalSeconds";
            nmEmptyMessageRepeatIntervalSeconds.Size = new Size(83, 20);
            nmEmptyMessageRepeatIntervalSeconds.TabIndex = 1;

            // nmEmptyMessageTimeoutSeconds
            nmEmptyMessageTimeoutSeconds.Location = new Point(228, 43);
            nmEmptyMessageTimeoutSeconds.Name = "nmEmptyMessageTimeoutSeconds";
            nmEmptyMessageTimeoutSeconds.Size = new Size(83, 20);
            nmEmptyMessageTimeoutSeconds.TabIndex = 0;
            nmEmptyMessageTimeoutSeconds.TextChanged += NmEmptyMessageTimeoutSeconds_ValueChanged;

            // lblSelfServiceLogoutTimeoutSeconds
            lblSelfServiceLogoutTimeoutSeconds.Anchor = AnchorStyles.Left;
            lblSelfServiceLogoutTimeoutSeconds.AutoSize = true;
            lblSelfServiceLogoutTimeoutSeconds.Location = new Point(3, 253);
            lblSelfServiceLogoutTimeoutSeconds.Name = "lblSelfServiceLogoutTimeoutSeconds";
            lblSelfServiceLogoutTimeoutSeconds.Padding = new Padding(10, 0, 0, 0);
            lblSelfServiceLogoutTimeoutSeconds.Size = new Size(194, 13);
            lblSelfServiceLogoutTimeoutSeconds.TabIndex = 19;
            lblSelfServiceLogoutTimeoutSeconds.Text = "lblSelfServiceLogoutTimeoutSeconds";

            // lblSelfServiceLoginTimeoutSeconds
            lblSelfServiceLoginTimeoutSeconds.Anchor = AnchorStyles.Left;
            lblSelfServiceLoginTimeoutSeconds.AutoSize = true;
            lblSelfServiceLoginTimeoutSeconds.Location = new Point(3, 230);
            lblSelfServiceLoginTimeoutSeconds.Name = "lblSelfServiceLoginTimeoutSeconds";
            lblSelfServiceLoginTimeoutSeconds.Padding = new Padding(10, 0, 0, 0);
            lblSelfServiceLoginTimeoutSeconds.Size = new Size(187, 13);
            lblSelfServiceLoginTimeoutSeconds.TabIndex = 18;
            lblSelfServiceLoginTimeoutSeconds.Text = "lblSelfServiceLoginTimeoutSeconds";

            // lblSelfServiceConfirmationTimeoutSeconds
            lblSelfServiceConfirmationTimeoutSeconds.Anchor = AnchorStyles.Left;
            lblSelfServiceConfirmationTimeoutSeconds.AutoSize = true;
            lblSelfServiceConfirmationTimeoutSeconds.Location = new Point(3, 204);
            lblSelfServiceConfirmationTimeoutSeconds.Name = "lblSelfServiceConfirmationTimeoutSeconds";
            lblSelfServiceConfirmationTimeoutSeconds.Padding = new Padding(10, 0, 0, 0);
            lblSelfServiceConfirmationTimeoutSeconds.Size = new Size(219, 13);
            lblSelfServiceConfirmationTimeoutSeconds.TabIndex = 17;
            lblSelfServiceConfirmationTimeoutSeconds.Text = "lblSelfServiceConfirmationTimeoutSeconds";

            // lblSelfServiceTimeoutSeconds
            lblSelfServiceTimeoutSeconds.Anchor = AnchorStyles.Left;
            lblSelfServiceTimeoutSeconds.AutoSize = true;
            lblSelfServiceTimeoutSeconds.Location = new Point(3, 178);
            lblSelfServiceTimeoutSeconds.Name = "lblSelfServiceTimeoutSeconds";
            lblSelfServiceTimeoutSeconds.Padding = new Padding(10, 0, 0, 0);
            lblSelfServiceTimeoutSeconds.Size = new Size(161, 13);
            lblSelfServiceTimeoutSeconds.TabIndex = 16;
            lblSelfServiceTimeoutSeconds.Text = "lblSelfServiceTimeoutSeconds";

            // nmSelfServiceLogoutTimeoutSeconds
            nmSelfServiceLogoutTimeoutSeconds.Location = new Point(228, 253);
            nmSelfServiceLogoutTimeoutSeconds.Name = "nmSelfServiceLogoutTimeoutSeconds";
            nmSelfServiceLogoutTimeoutSeconds.Size = new Size(83, 20);
            nmSelfServiceLogoutTimeoutSeconds.TabIndex = 5;

            // nmSelfServiceLoginTimeoutSeconds
            nmSelfServiceLoginTimeoutSeconds.Location = new Point(228, 227);
            nmSelfServiceLoginTimeoutSeconds.Name = "nmSelfServiceLoginTimeoutSeconds";
            nmSelfServiceLoginTimeoutSeconds.Size = new Size(83, 20);
            nmSelfServiceLoginTimeoutSeconds.TabIndex = 4;

            // nmSelfServiceConfirmationTimeoutSeconds
            nmSelfServiceConfirmationTimeoutSeconds.Location = new Point(228, 201);
            nmSelfServiceConfirmationTimeoutSeconds.Name = "nmSelfServiceConfirmationTimeoutSeconds";
            nmSelfServiceConfirmationTimeoutSeconds.Size = new Size(83, 20);
            nmSelfServiceConfirmationTimeoutSeconds.TabIndex = 3;

            // nmSelfServiceTimeoutSeconds
            nmSelfServiceTimeoutSeconds.Location = new Point(228, 175);
            nmSelfServiceTimeoutSeconds.Name = "nmSelfServiceTimeoutSeconds";
            nmSelfServiceTimeoutSeconds.Size = new Size(83, 20);
            nmSelfServiceTimeoutSeconds.TabIndex = 2;

            // lblSelfServiceLogoutTimeoutSecondsMe
            lblSelfServiceLogoutTimeoutSecondsMe.Anchor = AnchorStyles.Left;
            lblSelfServiceLogoutTimeoutSecondsMe.AutoSize = true;
            lblSelfServiceLogoutTimeoutSecondsMe.Location = new Point(317, 253);
            lblSelfServiceLogoutTimeoutSecondsMe.Name = "lblSelfServiceLogoutTimeoutSecondsMe";
            lblSelfServiceLogoutTimeoutSecondsMe.Size = new Size(24, 13);
            lblSelfServiceLogoutTimeoutSecondsMe.TabIndex = 27;
            lblSelfServiceLogoutTimeoutSecondsMe.Text = "sec";

            // lblSelfServiceLoginTimeoutSecondsMe
            lblSelfServiceLoginTimeoutSecondsMe.Anchor = AnchorStyles.Left;
            lblSelfServiceLoginTimeoutSecondsMe.AutoSize = true;
            lblSelfServiceLoginTimeoutSecondsMe.Location = new Point(317, 230);
            lblSelfServiceLoginTimeoutSecondsMe.Name = "lblSelfServiceLoginTimeoutSecondsMe";
            lblSelfServiceLoginTimeoutSecondsMe.Size = new Size(24, 13);
            lblSelfServiceLoginTimeoutSecondsMe.TabIndex = 26;
            lblSelfServiceLoginTimeoutSecondsMe.Text = "sec";

            // lblSelfServiceConfirmationTimeoutSecondsMe
            lblSelfServiceConfirmationTimeoutSecondsMe.Anchor = AnchorStyles.Left;
            lblSelfServiceConfirmationTimeoutSecondsMe.AutoSize = true;
            lblSelfServiceConfirmationTimeoutSecondsMe.Location = new Point(317, 204);
            lblSelfServiceConfirmationTimeoutSecondsMe.Name = "lblSelfServiceConfirmationTimeoutSecondsMe";
            lblSelfServiceConfirmationTimeoutSecondsMe.Size = new Size(24, 13);
            lblSelfServiceConfirmationTimeoutSecondsMe.TabIndex = 25;
            lblSelfServiceConfirmationTimeoutSecondsMe.Text = "sec";

            // lblSelfServiceTimeoutSecondsMe
            lblSelfServiceTimeoutSecondsMe.Anchor = AnchorStyles.Left;
            lblSelfServiceTimeoutSecondsMe.AutoSize = true;
            lblSelfServiceTimeoutSecondsMe.Location = new Point(317, 178);
            lblSelfServiceTimeoutSecondsMe.Name = "lblSelfServiceTimeoutSecondsMe";
            lblSelfServiceTimeoutSecondsMe.Size = new Size(24, 13);
            lblSelfServiceTimeoutSecondsMe.TabIndex = 24;
            lblSelfServiceTimeoutSecondsMe.Text = "sec";

            // btnApplyToModuls
            btnApplyToModuls.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnApplyToModuls.BackgroundImageLayout = ImageLayout.None;
            btnApplyToModuls.Image = Properties.Resources.Duplicate_32px;
            btnApplyToModuls.ImageAlign = ContentAlignment.MiddleLeft;
            btnApplyToModuls.Location = new Point(572, 366);
            btnApplyToModuls.Name = "btnApplyToModuls";
            btnApplyToModuls.Size = new Size(139, 41);
            btnApplyToModuls.TabIndex = 62;
            btnApplyToModuls.Text = "btnApplyToModuls";
            btnApplyToModuls.TextAlign = ContentAlignment.MiddleRight;
            btnApplyToModuls.UseVisualStyleBackColor = true;
            btnApplyToModuls.Click += BtnApplyToModuls_Click;

            // UcDisplaySettings
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(btnApplyToModuls);
            Controls.Add(tlpGlobal);
            Name = "UcDisplaySettings";
            Size = new Size(714, 410);
            tlpGlobal.ResumeLayout(false);
            tlpGlobal.PerformLayout();
            tlpAdditionalParams.ResumeLayout(false);
            tlpAdditionalParams.PerformLayout();
            ResumeLayout(false);
        }
    }
}
