/*
 * A settings page for one billing setting record. LoadData fetches the record twice: an editable
 * clone and an untouched comparison copy. DisplayData fills the check boxes, drop-downs, text
 * boxes and the shift-time grid from the clone. UpdateData writes the screen back into the clone
 * and recolors changed labels through the component tracker. SaveData validates and stores the
 * clone, and DataChanged compares it with the copy. The database major version decides which
 * fields are shown and written: 49 and up for the shift transition and billing group fields, 50
 * and up for a reduced summarized-user list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.DataManager;

namespace ObsaTra.Formulare
{
    public partial class UcBillingSettings : SmartUserControl
    {
        /// <summary>
        /// Editable copy that every display, update and save step reads or writes. It stays null
        /// until LoadData runs, and DataValid, UpdateData and DataChanged each check for that null.
        /// </summary>
        private BillingSetting cloneBillingSetting;
        /// <summary>
        /// Controller that supplies the record reservoir in LoadData and stores the edited clone in
        /// SaveData.
        /// </summary>
        private readonly BillingSettingCtl billingSettingCtl;

        /// <summary>
        /// Header bar built in the constructor and passed to DataValid along with the clone.
        /// </summary>
        private readonly UcHeader ucHeader;

        /// <summary>
        /// Range for the billing group, read from the system parameters. UpdateData uses its
        /// SetValue to turn the text box content into the stored number.
        /// </summary>
        private readonly RangeValue AutomaticBillingGroup;
        /// <summary>
        /// Range for the shift transition minutes. Its Value is also what the check-box handler
        /// tests when the box is ticked.
        /// </summary>
        private readonly RangeValue ShiftTransitionMinutes;
        /// <summary>
        /// Initialisiert die Komponenten und baut den Rest des Fensters zusammen.
        /// Aus den Daten in der Datenbank werden die notwendigen Wert für die Anzeige 
        /// im Fenster heraus gelesen.
        /// </summary>
        public UcBillingSettings(FormConnector formConnector)
        {
            // The two ranges are built first, before InitializeComponent, because they are
            // readonly and the later steps read them.
            AutomaticBillingGroup = new RangeValue(SysParams.GetRange<Range>("AutomaticBillingGroup"));
            ShiftTransitionMinutes = new RangeValue(SysParams.GetRange<Range>("ShiftTransitionMinutes"));

            InitializeComponent();
            // The range's Value starts at 3. ChkShiftTransitionMinutes_CheckedChanged tests this
            // Value, not the text box, to decide whether to prefill 3.
            ShiftTransitionMinutes.Value = 3;

            // The save/cancel bar is docked at the bottom. Its buttons route into SaveData and
            // Cancel.
            var ucBrnSave = new UcSaveCancel();
            ucBrnSave.btnSave.Click += SaveData;
            ucBrnSave.btnCancel.Click += Cancel;
            SetButtomControl(ucBrnSave);
            ucBrnSave.Dock = DockStyle.Bottom;

            // The header spans the control's width and shows the connector's text.
            ucHeader = new UcHeader(formConnector);
            ucHeader.Width = Width;
            ucHeader.Dock = DockStyle.Top;
            ucHeader.SetHeaderText(formConnector.Text);
            SetTopControl(ucHeader);
            // The layout panel is undocked and placed 2 pixels from the top, so its own size from
            // the designer applies.
            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;
            // The connector must be set before LoadData, which reads FormConnector.DBKey.
            SetFormConnector(formConnector);

            // The controller must exist before LoadData, which reads its reservoir.
            billingSettingCtl = GetDataLoader().GetBillingSettingCtl();

            TranslateComponent();

            // LoadData always returns null, so SetEditable gets null. LoadData must run before
            // DisplayData and SetVisible, because both dereference cloneBillingSetting.
            SetEditable(LoadData());
            DisplayData();
            DataValid();
            SetVisible();
        }

        //*******************************DATA--Handling***********************************
        /// <summary>
        /// Speichert die aktuellen Daten. 
        /// </summary>
        /// <returns>true wenn die Daten erfolgreich gespeichert wurden.</returns>
        public override bool SaveData()
        {
            // UpdateData runs first so the check below sees what is on screen, not the last loaded
            // values.
            UpdateData();
            if (DataValid())
            {
                // The clone is stored under its own DBKey. ResetData follows whether or not Update
                // succeeded, and Update's result is returned. When the check fails nothing is
                // stored and false is returned.
                bool saveSucessfull = billingSettingCtl.Update(cloneBillingSetting, cloneBillingSetting.DBKey);
                ResetData();
                return saveSucessfull;
            }
            return false;
        }

        /// <summary>   
        /// Mit dieser Methode wird eine Prüfung auf Plausibilität durchgeführt.        
        /// Es können auch andere Prüfungen durchgeführt werden.        
        /// </summary>        
        /// <returns>true wenn die Daten gültig sind.</returns>  
        protected override bool DataValid()
        {
            // A null clone, before LoadData has run, counts as valid.
            return cloneBillingSetting == null ? true :
                DataValid(cloneBillingSetting, ucHeader, true, false, false);
        }

        /// <summary>
        /// Läd die Daten von der Datenbank.
        /// </summary> 
        /// <returns>Datenobjekt</returns>
        protected override SmartProduct LoadData()
        {
            // Two separate GetSmartProduct calls are made. The first result is cloned for editing,
            // and the second is kept as the baseline that DataChanged compares against.
            cloneBillingSetting = BillingSetting.Clone(billingSettingCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
            SmartProductCompare = billingSettingCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
            // The tracker records the freshly loaded clone values, so it must run after the clone
            // exists.
            InitFormComponendTracker();
            return null;
        }

        /// <summary>
        /// Die Daten aus dem Objekt anzeigen
        /// </summary>  
        protected override void DisplayData()
        {
            chkAutoBilling.Checked = cloneBillingSetting.AutoBilling;
            // The check box shows the inverse of the stored flag. UserStartDisabled true leaves it
            // unchecked, and UpdateData inverts it back.
            chkUserStartDisabled.Checked = !cloneBillingSetting.UserStartDisabled;

            // Each drop-down is cleared before refilling, so repeated DisplayData calls do not
            // duplicate items. SelectedItem is then picked by the stored enum's integer value.
            Selector selector = new Selector(typeof(ListCreditsEnum));
            drpListCredits.Items.Clear();
            drpListCredits.Items.AddRange(selector.GetSelectors());
            drpListCredits.SelectedItem = selector.GetSelectorItem((int)cloneBillingSetting.ListCredits);
            drpListCredits.DisplayMember = selector.DisplayMember;

            chkListPools.Checked = cloneBillingSetting.ListPools;
            chkPoolsDetailed.Checked = cloneBillingSetting.PoolsDetailed;

            if (DataLoaderFactory.Instance.GetMajorVersion() >= 49)
            {
                // The text is filled for every version from 49 up, though SetVisible only shows
                // the box for versions 49 and 50.
                nmAutomaticBillingGroup.Text = cloneBillingSetting.AutomaticBillingGroup.ToString();
            }
            if (DataLoaderFactory.Instance.GetMajorVersion() >= 49)
            {
                nmShiftTransitionMinutes.Text = cloneBillingSetting.ShiftTransitionMinutes.ToString();
                // Setting Checked here raises ChkShiftTransitionMinutes_CheckedChanged whenever
                // the state actually changes, so that handler also runs during construction.
                chkShiftTransitionMinutes.Checked = MuxBillingSetting.IsShiftTransitionActive(cloneBillingSetting.ShiftTransitionMinutes);
                nmShiftTransitionMinutes.Enabled = MuxBillingSetting.IsShiftTransitionActive(cloneBillingSetting.ShiftTransitionMinutes);
            }

            Selector selector2 = new Selector(typeof(UnauthDrawingsEnum));
            drpListModeUnauthDrawings.Items.Clear();
            drpListModeUnauthDrawings.Items.AddRange(selector2.GetSelectors());
            drpListModeUnauthDrawings.SelectedItem = selector2.GetSelectorItem((int)cloneBillingSetting.ListModeUnauthDrawings);
            drpListModeUnauthDrawings.DisplayMember = selector2.DisplayMember;

            // Both tap activities and unused credits reuse the UnauthDrawingsEnum choices. Their
            // stored values are plain ints, so no cast is needed.
            Selector selector3 = new Selector(typeof(UnauthDrawingsEnum));
            drpListModeUnauthTapActivities.Items.Clear();
            drpListModeUnauthTapActivities.Items.AddRange(selector3.GetSelectors());
            drpListModeUnauthTapActivities.SelectedItem = selector3.GetSelectorItem(cloneBillingSetting.ListModeUnauthTapActivities);
            drpListModeUnauthTapActivities.DisplayMember = selector3.DisplayMember;

            Selector selector4 = new Selector(typeof(UnauthDrawingsEnum));
            drpListModeUnusedCredits.Items.Clear();
            drpListModeUnusedCredits.Items.AddRange(selector4.GetSelectors());
            drpListModeUnusedCredits.SelectedItem = selector4.GetSelectorItem(cloneBillingSetting.ListModeUnusedCredits);
            drpListModeUnusedCredits.DisplayMember = selector4.DisplayMember;


            chkListErrors.Checked = cloneBillingSetting.ListErrors;
            chkListLogEvents.Checked = cloneBillingSetting.ListLogEvents;
            chkListFlowCounterValues.Checked = cloneBillingSetting.ListFlowCounterValues;
            chkExportFile.Checked = cloneBillingSetting.ExportFile;

            Selector selector5 = new Selector(typeof(EmailSettingsEnum));
            drpEmailSettings.Items.Clear();
            drpEmailSettings.Items.AddRange(selector5.GetSelectors());
            drpEmailSettings.SelectedItem = selector5.GetSelectorItem((int)cloneBillingSetting.EmailSettings);
            drpEmailSettings.DisplayMember = selector5.DisplayMember;

            Selector selector6 = new Selector(typeof(SummarizedUserViewEnum));
            // From version 50 on, the choice with value 2 is removed from the list before the
            // items are added.
            if(GetDataLoader().GetMajorVersion() >= 50)
            {
                selector6.Remove(selector6.GetSelectorItem(2));
            }
            drpSummarizedUserView.Items.Clear();
            drpSummarizedUserView.Items.AddRange(selector6.GetSelectors());
            drpSummarizedUserView.SelectedItem = selector6.GetSelectorItem((int)cloneBillingSetting.SummarizedUserView);
            drpSummarizedUserView.DisplayMember = selector6.DisplayMember;

            chkShiftReport.Checked = cloneBillingSetting.ShiftReport;

            // The grid's columns are rebuilt on every call: one text column for times and one
            // delete-button column. The click handler relies on the button being at index 1.
            dgvShiftDayTimes.Columns.Clear();
            var col = new DataGridViewTextBoxColumn();
            col.HeaderText = $"{Ausgabetexte.Time} (hh:mm)";
            col.Name = Ausgabetexte.Time;
            col.DefaultCellStyle.Format = "00:00";
            dgvShiftDayTimes.Columns.Add(col);
            dgvShiftDayTimes.Columns[0].Width = 120;

            var col2 = new DataGridViewButtonColumn();
            col2.Text = Ausgabetexte.Delete;
            col2.HeaderText = string.Empty;
            col2.UseColumnTextForButtonValue = true;
            dgvShiftDayTimes.Columns.Add(col2);
            dgvShiftDayTimes.Columns[1].Width = 60;

            // Stored times are held as seconds since midnight and converted to time stamps for
            // display, one row per time, in stored order.
            foreach (var secs in cloneBillingSetting.GetShiftDayTimeSeconds())
            {
                dgvShiftDayTimes.Rows.Add(Util.SecondsToTimeStamp(secs));
            }
        }

        /// <summary>
        /// Die Daten aus der Anzeige im Objekt sichern. 
        /// Änderungen werden so am Objekt angebracht.
        /// </summary> 
        protected override void UpdateData()
        {
            if (cloneBillingSetting == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneBillingSetting == null wurde versucht.");
                return;
            }

            // Like the other version-gated writes, the billing group is only written for version
            // 49 and up.
            if (DataLoaderFactory.Instance.GetMajorVersion() >= 49)
            {
                cloneBillingSetting.AutomaticBillingGroup = AutomaticBillingGroup.SetValue(nmAutomaticBillingGroup.Text);
            }

            cloneBillingSetting.AutoBilling = chkAutoBilling.Checked;
            // The inversion from DisplayData is undone here: a checked box stores false.
            cloneBillingSetting.UserStartDisabled = !chkUserStartDisabled.Checked;
            cloneBillingSetting.ListCredits = (ListCreditsEnum)FormUtils.GetDrpValue(drpListCredits);
            cloneBillingSetting.ListPools = chkListPools.Checked;
            cloneBillingSetting.PoolsDetailed = chkPoolsDetailed.Checked;
            cloneBillingSetting.ListModeUnauthDrawings = (UnauthDrawingsEnum)FormUtils.GetDrpValue(drpListModeUnauthDrawings);
            cloneBillingSetting.ListModeUnauthTapActivities = FormUtils.GetDrpValue(drpListModeUnauthTapActivities);
            cloneBillingSetting.ListModeUnusedCredits = FormUtils.GetDrpValue(drpListModeUnusedCredits);
            cloneBillingSetting.ListErrors = chkListErrors.Checked;
            cloneBillingSetting.ListLogEvents = chkListLogEvents.Checked;
            cloneBillingSetting.ListFlowCounterValues = chkListFlowCounterValues.Checked;
            cloneBillingSetting.ExportFile = chkExportFile.Checked;
            cloneBillingSetting.EmailSettings = (EmailSettingsEnum)FormUtils.GetDrpValue(drpEmailSettings);
            cloneBillingSetting.SummarizedUserView = (SummarizedUserViewEnum)FormUtils.GetDrpValue(drpSummarizedUserView);

            cloneBillingSetting.ShiftReport = chkShiftReport.Checked;
            // The grid is read back as seconds in row order, so a time the user deleted or cleared
            // drops out of the stored list.
            cloneBillingSetting.SetShiftDayTimes(GetShiftDayTimeSecondsFromGrid());

            if (DataLoaderFactory.Instance.GetMajorVersion() >= 49)
            {
                // The entered minutes are converted through the range first. If the check box is
                // off, 0 is stored whatever the text box holds.
                cloneBillingSetting.ShiftTransitionMinutes = ShiftTransitionMinutes.SetValue(nmShiftTransitionMinutes.Text);
                if (!chkShiftTransitionMinutes.Checked)
                {
                    cloneBillingSetting.ShiftTransitionMinutes = 0;
                }
            }

            // Recoloring runs after every field is written, since it compares against the updated
            // clone.
            CheckFormComponendTracker();
        }

        /// <summary>
        /// Converts each non-empty time cell back to seconds, keeping grid order with no sorting or
        /// removal of duplicates.
        /// </summary>
        private List<int> GetShiftDayTimeSecondsFromGrid()
        {
            var result = new List<int>();

            foreach (DataGridViewRow dr in dgvShiftDayTimes.Rows)
            {
                // Rows whose time cell is empty, such as the grid's trailing new row or a cell the
                // user cleared, are skipped. Rows after an empty one are still collected.
                if (dr.Cells[0].Value == null || string.IsNullOrEmpty(dr.Cells[0].Value.ToString()))
                {
                    continue;
                }
                result.Add(Util.TimeStampToSeconds(dr.Cells[0].Value.ToString()));
            };
            return result;

        }

        /// <summary>
        /// This check has a side effect: it calls UpdateData, which writes the screen into the
        /// clone and recolors labels. It then tests value equality against the baseline copy from
        /// LoadData. A null clone reports no change.
        /// </summary>
        internal override bool DataChanged()
        {
            if (cloneBillingSetting == null)
            {
                return false;
            }

            UpdateData();
            return !cloneBillingSetting.Equals(SmartProductCompare);
        }

        /// <summary>
        /// The billing group row shows only for versions 49 through 50. For example, version 51
        /// hides it, and so does 48. The shift transition row shows from 49 upward.
        /// </summary>
        private void SetVisible()
        {
            nmAutomaticBillingGroup.Visible = DataLoaderFactory.Instance.GetMajorVersion() >= 49 &&
                DataLoaderFactory.Instance.GetMajorVersion() <= 50;
            lblAutomaticBillingGroup.Visible = nmAutomaticBillingGroup.Visible;

            lblShiftTransitionMinutes.Visible = DataLoaderFactory.Instance.GetMajorVersion() >= 49;
            chkShiftTransitionMinutes.Visible = DataLoaderFactory.Instance.GetMajorVersion() >= 49;
            nmShiftTransitionMinutes.Visible = DataLoaderFactory.Instance.GetMajorVersion() >= 49;

            if (DataLoaderFactory.Instance.GetMajorVersion() >= 49)
            {
                // The "not active" hint shows when the loaded minutes do not count as an active
                // transition. Below version 49 it is always hidden.
                lblShiftTransitionMinutesNotActive.Visible = !MuxBillingSetting.IsShiftTransitionActive(cloneBillingSetting.ShiftTransitionMinutes);
            }
            else
            {
                lblShiftTransitionMinutesNotActive.Visible = false;
            }
            SetComponentVisible(false);
        }

        /// <summary>
        /// Replaces the designer's placeholder label texts with localized ones. This runs before
        /// DisplayData, which later sets the drop-down's SelectedItem.
        /// </summary>
        private void TranslateComponent()
        {
            drpSummarizedUserView.Text = Ausgabetexte.FreeDrawingsToCash;
            lblAutoBilling.Text = Ausgabetexte.AutoBilling;
            lblUserStartDisabled.Text = Ausgabetexte.AllowedForUsers;
            lblListCredits.Text = Ausgabetexte.Credits;
            lblListPools.Text = Ausgabetexte.TapPoolsSeparate;
            lblPoolsDetailed.Text = Ausgabetexte.TapPoolsDetailed;
            lblListModeUnauthDrawings.Text = Ausgabetexte.UnauthorizedDrawing;
            lblListModeUnauthTapActivities.Text = Ausgabetexte.UnauthorizedTapActivity;
            lblListModeUnusedCredits.Text = Ausgabetexte.UnusedCredits;
            lblListErrors.Text = Ausgabetexte.Error;
            lblListLogEvents.Text = Ausgabetexte.LogEvents;
            lblListFlowCounterValues.Text = Ausgabetexte.FlowCounterValues;
            lblItemized.Text = Ausgabetexte.Itemized;
            lblExportFile.Text = Ausgabetexte.ExportdatePerMailSenden;
            lblEmailSettings.Text = Ausgabetexte.EmailVersand;
            lblSummarizedUserView.Text = Ausgabetexte.SummarizeUser;
            lblShiftReport.Text = Ausgabetexte.ShiftReport;
            lblShiftDayTimes.Text = Ausgabetexte.ShiftTimes;
            lblAutomaticBillingGroup.Text = Ausgabetexte.AutomaticBillingGroup;
            lblShiftTransitionMinutes.Text = Ausgabetexte.ShiftTransitionMinutes;
            lblShiftTransitionMinutesNotActive.Text = Ausgabetexte.ShiftTransitionMinutesNotActive;
        }

        /// <summary>
        /// Deletion needs all three: the current cell is a button cell, the click is in column 1,
        /// and the user answers Yes.
        /// </summary>
        private void DgvSchichtzeiten_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvShiftDayTimes.CurrentCell.GetType() == typeof(DataGridViewButtonCell)
                && e.ColumnIndex == 1 && MessageBox.Show(Ausgabetexte.ReallyDeleteItem.Replace("{0}", Ausgabetexte.ShiftTimes),
                Ausgabetexte.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Any exception from the removal is swallowed and the grid stays as it was.
                    // One case is the grid's uncommitted new row.
                    dgvShiftDayTimes.Rows.Remove(dgvShiftDayTimes.Rows[e.RowIndex]);
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Display-only normalization: digits without a colon get one after the second character.
        /// For example, "0730" becomes "07:30", which parses to 7 h 30 min and shows as "7:30".
        /// Text that TimeSpan.Parse rejects is shown unchanged.
        /// </summary>
        private void DgvShiftDayTimes_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.Value != null)
            {
                var value = e.Value.ToString();
                // Only values longer than two characters get a colon. For example, "123" becomes
                // "12:3", which parses as 12:03.
                if (value.Length > 2 && !value.Contains(":"))
                {
                    value = value.Insert(2, ":");
                }

                try
                {
                    var time = TimeSpan.Parse(value);
                    if (time.Minutes == 0)
                    {
                        e.Value = $"{time.Hours}:00";
                    }
                    else
                    {
                        e.Value = $"{time.Hours}:{time.Minutes:00}";
                    }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Uses the same colon insertion as the formatting handler, then only tests whether
        /// TimeSpan.Parse accepts the text. The parsed value is not kept.
        /// </summary>
        private void DgvShiftDayTimes_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.FormattedValue != null)
            {
                var value = e.FormattedValue.ToString();
                {
                    // An empty cell is accepted. GetShiftDayTimeSecondsFromGrid skips
                    // such a row.
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 2 && !value.Contains(":"))
                        {
                            value = value.Insert(2, ":");
                        }
                        try
                        {
                            // A time like "2530" becomes "25:30". TimeSpan.Parse rejects it
                            // because hours above 23 overflow, so the message appears.
                            var time = TimeSpan.Parse(value);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(value + " " + Ausgabetexte.NoValidThing
                                .Replace("{0}", Ausgabetexte.Time),
                                Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Cancelling keeps the user in the cell until the entry parses or is
                            // cleared.
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The text box is enabled only while the box is ticked, and the hint label shows only
        /// while it is not.
        /// </summary>
        private void ChkShiftTransitionMinutes_CheckedChanged(object sender, EventArgs e)
        {
            nmShiftTransitionMinutes.Enabled = chkShiftTransitionMinutes.Checked;
            // When ticking the box and the range's Value does not count as active, the text is
            // prefilled with 3.
            if (chkShiftTransitionMinutes.Checked && !MuxBillingSetting.IsShiftTransitionActive(ShiftTransitionMinutes.Value))
            {
                nmShiftTransitionMinutes.Text = 3.ToString();
            }
            lblShiftTransitionMinutesNotActive.Visible = !chkShiftTransitionMinutes.Checked;
        }

        /// <summary>
        /// Registers each control with its label and the loaded value. Both shift transition
        /// controls share one label. The list must match CheckFormComponendTracker entry for entry.
        /// </summary>
        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentBool(chkAutoBilling, lblAutoBilling, cloneBillingSetting.AutoBilling);
            formComponentTracker.InitComponentBool(chkUserStartDisabled, lblUserStartDisabled, cloneBillingSetting.UserStartDisabled);
            formComponentTracker.InitComponentBool(chkExportFile, lblExportFile, cloneBillingSetting.ExportFile);
            formComponentTracker.InitComponentBool(chkListPools, lblListPools, cloneBillingSetting.ListPools);
            formComponentTracker.InitComponentBool(chkListErrors, lblListErrors, cloneBillingSetting.ListErrors);
            formComponentTracker.InitComponentBool(chkListLogEvents, lblListLogEvents, cloneBillingSetting.ListLogEvents);
            formComponentTracker.InitComponentBool(chkListFlowCounterValues, lblListFlowCounterValues, cloneBillingSetting.ListFlowCounterValues);
            formComponentTracker.InitComponentBool(chkPoolsDetailed, lblPoolsDetailed, cloneBillingSetting.PoolsDetailed);
            formComponentTracker.InitComponentInt(drpListCredits, lblListCredits, (int)cloneBillingSetting.ListCredits);
            formComponentTracker.InitComponentInt(drpListModeUnauthDrawings, lblListModeUnauthDrawings, (int)cloneBillingSetting.ListModeUnauthDrawings);
            formComponentTracker.InitComponentInt(drpListModeUnauthTapActivities, lblListModeUnauthTapActivities, cloneBillingSetting.ListModeUnauthTapActivities);
            formComponentTracker.InitComponentInt(drpListModeUnusedCredits, lblListModeUnusedCredits, cloneBillingSetting.ListModeUnusedCredits);
            formComponentTracker.InitComponentInt(drpEmailSettings, lblEmailSettings, (int)cloneBillingSetting.EmailSettings);
            formComponentTracker.InitComponentInt(drpSummarizedUserView, lblSummarizedUserView, (int)cloneBillingSetting.SummarizedUserView);
            formComponentTracker.InitComponentBool(chkShiftReport, lblShiftReport, cloneBillingSetting.ShiftReport);
            formComponentTracker.InitComponentString(dgvShiftDayTimes, lblShiftDayTimes, cloneBillingSetting.ShiftDayTimes);
            formComponentTracker.InitComponentInt(chkShiftTransitionMinutes, lblShiftTransitionMinutes, cloneBillingSetting.ShiftTransitionMinutes);
            formComponentTracker.InitComponentInt(nmShiftTransitionMinutes, lblShiftTransitionMinutes, cloneBillingSetting.ShiftTransitionMinutes);
            formComponentTracker.InitComponentInt(nmAutomaticBillingGroup, lblAutomaticBillingGroup, cloneBillingSetting.AutomaticBillingGroup);
        }

        private void CheckFormComponendTracker()
        {
            // Does nothing until both the tracker and the clone exist.
            if (formComponentTracker == null || cloneBillingSetting == null) return;
            // Each call compares a control's current state with the clone value and colors the
            // matching label. A control added here also needs an entry in
            // InitFormComponendTracker.
            formComponentTracker.SetColorIfChangedBool(chkAutoBilling, lblAutoBilling, cloneBillingSetting.AutoBilling);
            formComponentTracker.SetColorIfChangedBool(chkUserStartDisabled, lblUserStartDisabled, cloneBillingSetting.UserStartDisabled);
            formComponentTracker.SetColorIfChangedBool(chkExportFile, lblExportFile, cloneBillingSetting.ExportFile);
            formComponentTracker.SetColorIfChangedBool(chkListPools, lblListPools, cloneBillingSetting.ListPools);
            formComponentTracker.SetColorIfChangedBool(chkListErrors, lblListErrors, cloneBillingSetting.ListErrors);
            formComponentTracker.SetColorIfChangedBool(chkListLogEvents, lblListLogEvents, cloneBillingSetting.ListLogEvents);
            formComponentTracker.SetColorIfChangedBool(chkListFlowCounterValues, lblListFlowCounterValues, cloneBillingSetting.ListFlowCounterValues);
            formComponentTracker.SetColorIfChangedBool(chkPoolsDetailed, lblPoolsDetailed, cloneBillingSetting.PoolsDetailed);
            formComponentTracker.SetColorIfChangedInt(drpListCredits, lblListCredits, (int)cloneBillingSetting.ListCredits);
            formComponentTracker.SetColorIfChangedInt(drpListModeUnauthDrawings, lblListModeUnauthDrawings, (int)cloneBillingSetting.ListModeUnauthDrawings);
            formComponentTracker.SetColorIfChangedInt(drpListModeUnauthTapActivities, lblListModeUnauthTapActivities, cloneBillingSetting.ListModeUnauthTapActivities);
            formComponentTracker.SetColorIfChangedInt(drpListModeUnusedCredits, lblListModeUnusedCredits, cloneBillingSetting.ListModeUnusedCredits);
            formComponentTracker.SetColorIfChangedInt(drpEmailSettings, lblEmailSettings, (int)cloneBillingSetting.EmailSettings);
            formComponentTracker.SetColorIfChangedInt(drpSummarizedUserView, lblSummarizedUserView, (int)cloneBillingSetting.SummarizedUserView);
            formComponentTracker.SetColorIfChangedBool(chkShiftReport, lblShiftReport, cloneBillingSetting.ShiftReport);
            formComponentTracker.SetColorIfChangedString(dgvShiftDayTimes, lblShiftDayTimes, cloneBillingSetting.ShiftDayTimes);
            formComponentTracker.SetColorIfChangedInt(chkShiftTransitionMinutes, lblShiftTransitionMinutes, cloneBillingSetting.ShiftTransitionMinutes);
            formComponentTracker.SetColorIfChangedInt(nmShiftTransitionMinutes, lblShiftTransitionMinutes, cloneBillingSetting.ShiftTransitionMinutes);
            formComponentTracker.SetColorIfChangedInt(nmAutomaticBillingGroup, lblAutomaticBillingGroup, cloneBillingSetting.AutomaticBillingGroup);
        }
    }
}
