using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare.SystemComponents
{
    /// <summary>
    /// Editor of the keg switcher settings of a board (shown in FrmSelect): type and the pressure
    /// switching threshold in sensor digits.
    /// </summary>
    public class UcKegSwitch : SmartUserControl
    {
        private readonly KegSwitcher cloneKegSwitcher;
        private readonly ComboBox drpType = new ComboBox();
        private readonly NumericUpDown nmThreshold = new NumericUpDown { Maximum = 100000, Minimum = -1 };

        public UcKegSwitch(KegSwitcher kegSwitcher)
        {
            cloneKegSwitcher = new KegSwitcher(kegSwitcher.CanNode) { Id = kegSwitcher.Id };
            cloneKegSwitcher.Update(kegSwitcher);
            SmartProductCompare = kegSwitcher;
            TableLayoutPanel tlpGlobal = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };
            drpType.DropDownStyle = ComboBoxStyle.DropDownList;
            drpType.Items.AddRange(new object[] { Ausgabetexte.NoKegSwitcher, Ausgabetexte.GasSwitcher, Ausgabetexte.TankSwitcher });
            drpType.Width = 250;
            tlpGlobal.Controls.Add(new Label { Text = Ausgabetexte.KegSwitcherTypeChoice, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(drpType);
            tlpGlobal.Controls.Add(new Label { Text = "PressureSensorSwitchingThreshold", AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(nmThreshold);
            Controls.Add(tlpGlobal);
            Size = new Size(420, 100);
            SetFormConnector(new FormConnector(FormConnectorEnum.KEG_SWITCH, kegSwitcher.DBKey));
            DisplayData();
        }

        protected override SmartProduct LoadData()
        {
            return cloneKegSwitcher;
        }

        protected override void DisplayData()
        {
            drpType.SelectedIndex = (int)cloneKegSwitcher.TypeChoice;
            nmThreshold.Value = Math.Max(nmThreshold.Minimum, Math.Min(nmThreshold.Maximum, cloneKegSwitcher.PressureSensorSwitchingThreshold));
        }

        protected override void UpdateData()
        {
            cloneKegSwitcher.TypeChoice = (KegSwitcherTypeChoice)Math.Max(0, drpType.SelectedIndex);
            cloneKegSwitcher.PressureSensorSwitchingThreshold = (int)nmThreshold.Value;
        }

        internal override bool DataChanged()
        {
            UpdateData();
            KegSwitcher stored = SmartProductCompare as KegSwitcher;
            return stored == null || stored.TypeChoice != cloneKegSwitcher.TypeChoice || stored.PressureSensorSwitchingThreshold != cloneKegSwitcher.PressureSensorSwitchingThreshold;
        }

        public override bool SaveData()
        {
            UpdateData();
            return GetDataLoader().GetKegSwitcherCtl().Update(cloneKegSwitcher, cloneKegSwitcher.DBKey);
        }
    }

    /// <summary>
    /// Editor of the cleaner settings of a board (shown in FrmSelect): fill amount of the container
    /// in impulses of its flow counter.
    /// </summary>
    public class UcMaxCleaner : SmartUserControl
    {
        private readonly MaxCleaner cloneMaxCleaner;
        private readonly NumericUpDown nmFillContainerImpulses = new NumericUpDown { Maximum = 10000000 };

        public UcMaxCleaner(MaxCleaner maxCleaner)
        {
            cloneMaxCleaner = new MaxCleaner(maxCleaner.CanNode) { Id = maxCleaner.Id };
            cloneMaxCleaner.Update(maxCleaner);
            SmartProductCompare = maxCleaner;
            TableLayoutPanel tlpGlobal = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };
            tlpGlobal.Controls.Add(new Label { Text = "FillContainerImpulses", AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(nmFillContainerImpulses);
            Controls.Add(tlpGlobal);
            Size = new Size(420, 80);
            SetFormConnector(new FormConnector(FormConnectorEnum.MAX_CLEANER, maxCleaner.DBKey));
            DisplayData();
        }

        protected override SmartProduct LoadData()
        {
            return cloneMaxCleaner;
        }

        protected override void DisplayData()
        {
            nmFillContainerImpulses.Value = Math.Max(0, Math.Min(nmFillContainerImpulses.Maximum, cloneMaxCleaner.FillContainerImpulses));
        }

        protected override void UpdateData()
        {
            cloneMaxCleaner.FillContainerImpulses = (int)nmFillContainerImpulses.Value;
        }

        internal override bool DataChanged()
        {
            UpdateData();
            MaxCleaner stored = SmartProductCompare as MaxCleaner;
            return stored == null || stored.FillContainerImpulses != cloneMaxCleaner.FillContainerImpulses;
        }

        public override bool SaveData()
        {
            UpdateData();
            return GetDataLoader().GetMaxCleanerCtl().Update(cloneMaxCleaner, cloneMaxCleaner.DBKey);
        }
    }

    /// <summary>
    /// Page of the tap start ventings: empty indicator, venting valve and venting time.
    /// </summary>
    public class UcTapStartVenting : SmartUserControl
    {
        private TapStartVenting cloneTapStartVenting;
        private readonly UcHeader ucHeader;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        private readonly TableLayoutPanel tlpGlobal = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };
        private readonly ComboBox drpEmptyIndicator = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DisplayMember", Width = 250 };
        private readonly ComboBox drpValve = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DisplayMember", Width = 250 };
        private readonly NumericUpDown nmVentingTimeMs = new NumericUpDown { Maximum = 600000 };

        public UcTapStartVenting(FormConnector formConnector)
        {
            tlpGlobal.Controls.Add(new Label { Text = Ausgabetexte.EmptyIndicator, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(drpEmptyIndicator);
            tlpGlobal.Controls.Add(new Label { Text = Ausgabetexte.Valve, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(drpValve);
            tlpGlobal.Controls.Add(new Label { Text = "VentingTimeMs", AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(nmVentingTimeMs);
            Controls.Add(tlpGlobal);

            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.Text);
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            SetNewEditMode(false);
            SetFormConnector(formConnector);
            ResetData();
        }

        private TapStartVentingCtl Ctl { get { return GetDataLoader().GetTapStartVentingCtl(); } }

        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader?.SetNewEditMode(state);
        }

        internal override void ResetData()
        {
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
            ucSaveCancelDelete.SetButtonFooter(cloneTapStartVenting != null, NewEntryMode);
        }

        /// <summary>
        /// A venting another module of the bus domain provides is taken over on the same empty
        /// indicator (and valve) when the user picks it.
        /// </summary>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            DialogResult dialogResult = FormUtils.AskNewDomainTapStartVenting(this, out TapStartVenting provided);
            if (dialogResult != DialogResult.OK && dialogResult != DialogResult.Yes)
            {
                return;
            }
            SetNewEditMode(true);
            tlpGlobal.Visible = true;
            SetEditable(LoadData());
            if (provided != null)
            {
                cloneTapStartVenting.SetEmptyIndicator(GetDataLoader().GetEmptyIndicatorCtl().GetReservoir().GetSmartProducts(GetActModuleNr()).Find(x => x.BusId == provided.EmptyIndicator.BusId && x.Number == provided.EmptyIndicator.Number));
                cloneTapStartVenting.SetValve(provided.Valve == null ? null : GetDataLoader().GetValveCtl().GetReservoir().GetSmartProducts(GetActModuleNr()).Find(x => x.BusId == provided.Valve.BusId && x.Number == provided.Valve.Number));
                cloneTapStartVenting.VentingTimeMs = provided.VentingTimeMs;
            }
            DisplayData();
            ucSaveCancelDelete.SetButtonFooter(true, true);
            if (provided != null)
            {
                SaveData();
            }
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneTapStartVenting = new TapStartVenting(GetActModuleNr()) { VentingTimeMs = 1000 };
                SmartProductCompare = null;
            }
            else if (FormConnector.DBKeyIsEmpty())
            {
                tlpGlobal.Visible = false;
                cloneTapStartVenting = null;
            }
            else
            {
                SmartProductCompare = Ctl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneTapStartVenting = TapStartVenting.Clone(SmartProductCompare as TapStartVenting);
            }
            return cloneTapStartVenting;
        }

        protected override void DisplayData()
        {
            if (cloneTapStartVenting == null)
            {
                return;
            }
            drpEmptyIndicator.Items.Clear();
            drpEmptyIndicator.Items.AddRange(GetDataLoader().GetEmptyIndicatorCtl().GetReservoir().GetSmartProducts(cloneTapStartVenting.ModuleNr).ToArray());
            drpEmptyIndicator.SelectedItem = drpEmptyIndicator.Items.Cast<EmptyIndicator>().FirstOrDefault(x => DBUtilities.DBKeyEquals(x, cloneTapStartVenting.EmptyIndicator));
            drpValve.Items.Clear();
            drpValve.Items.AddRange(GetDataLoader().GetValveCtl().GetReservoir().GetSmartProducts(cloneTapStartVenting.ModuleNr).ToArray());
            drpValve.SelectedItem = drpValve.Items.Cast<Valve>().FirstOrDefault(x => DBUtilities.DBKeyEquals(x, cloneTapStartVenting.Valve));
            nmVentingTimeMs.Value = Math.Max(0, Math.Min(nmVentingTimeMs.Maximum, cloneTapStartVenting.VentingTimeMs));
            if (!NewEntryMode)
            {
                SscMessageContainer messageContainer = new SscMessageContainer("TapStartVenting");
                FormConnector.Validate(cloneTapStartVenting, messageContainer);
                ucHeader.SetHeaderInfo(messageContainer, cloneTapStartVenting);
            }
        }

        protected override void UpdateData()
        {
            if (cloneTapStartVenting == null)
            {
                return;
            }
            cloneTapStartVenting.SetEmptyIndicator(drpEmptyIndicator.SelectedItem as EmptyIndicator);
            cloneTapStartVenting.SetValve(drpValve.SelectedItem as Valve);
            cloneTapStartVenting.VentingTimeMs = (int)nmVentingTimeMs.Value;
        }

        protected override bool DataValid()
        {
            if (cloneTapStartVenting == null)
            {
                return true;
            }
            SscMessageContainer = new SscMessageContainer("TapStartVenting");
            if (cloneTapStartVenting.EmptyIndicator == null)
            {
                SscMessageContainer.Add(MessageType.ERROR, Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.EmptyIndicator));
            }
            return DataValid(cloneTapStartVenting, ucHeader, true, false, true);
        }

        public override bool SaveData()
        {
            UpdateData();
            if (cloneTapStartVenting == null || !DataValid())
            {
                return false;
            }
            bool saved = NewEntryMode ? Ctl.Insert(cloneTapStartVenting) : Ctl.Update(cloneTapStartVenting, cloneTapStartVenting.DBKey);
            if (!saved)
            {
                return false;
            }
            TapStartVenting stored = Ctl.GetReservoir().GetSmartProduct(cloneTapStartVenting.DBKey, true);
            if (NewEntryMode)
            {
                cloneTapStartVenting = null;
                FormConnector.DBKey = stored.DBKey;
                SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), stored);
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(sscButton);
            }
            else
            {
                FormConnector.Update(stored);
            }
            ResetData();
            return true;
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneTapStartVenting == null || NewEntryMode)
            {
                return;
            }
            TapStartVenting stored = Ctl.GetReservoir().GetSmartProduct(cloneTapStartVenting.DBKey, false);
            if (stored != null && FormUtils.AskDelete(FormConnector.Text, Ctl, stored) && Ctl.Delete(stored))
            {
                cloneTapStartVenting = null;
                FormConnector.RemoveSscButton(FormConnector.SscButton);
                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                {
                    tlpGlobal.Visible = false;
                }
            }
        }

        internal override bool DataChanged()
        {
            if (cloneTapStartVenting == null)
            {
                return false;
            }
            if (NewEntryMode)
            {
                return true;
            }
            UpdateData();
            return !cloneTapStartVenting.Equals(SmartProductCompare);
        }
    }
}
