using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Validater;
using ObsaTra.Formulare.SmartButton;

namespace ObsaTra.Formulare.SystemComponents
{
    /// <summary>
    /// Page of a circuit board (CAN node): kind of board, bus address, description and product
    /// code. Opened from the menu for the boards of the active module (with or without display)
    /// and as a popup that creates a new board of the given kinds; SmartProductCompare then holds
    /// the stored node.
    /// </summary>
    public class UcCanNode : SmartUserControl
    {
        private readonly CircuitBoardCtl circuitBoardCtl;
        private readonly List<CircuitBoardEnum> circuitBoardEnums;
        private CircuitBoard cloneCircuitBoard;
        private readonly CircuitBoard presetCircuitBoard;
        private UcHeader ucHeader;
        private UcSaveCancelDelete ucSaveCancelDelete;

        private readonly TableLayoutPanel tlpGlobal = new TableLayoutPanel();
        private readonly ComboBox drpCircuitBoard = new ComboBox();
        private readonly ComboBox drpBusId = new ComboBox();
        private readonly TextBox edtDescription = new TextBox();
        private readonly TextBox edtProductCode = new TextBox();
        private readonly UcCanNodeDisplaySettings ucCanNodeDisplaySettings = new UcCanNodeDisplaySettings { Dock = DockStyle.Top };
        private readonly UcCanNodeSwitcher ucCanNodeSwitcher = new UcCanNodeSwitcher { Dock = DockStyle.Top };
        private readonly UcCanNodeMaxCleaner ucCanNodeMaxCleaner = new UcCanNodeMaxCleaner { Dock = DockStyle.Top };
        private readonly UcCanNodeFwLine ucCanNodeFwLine = new UcCanNodeFwLine { Dock = DockStyle.Top };
        private readonly UcCanNodeBaseLoadSwitcher ucCanNodeBaseLoadSwitcher = new UcCanNodeBaseLoadSwitcher { Dock = DockStyle.Top };

        public UcCanNode(CircuitBoardEnum circuitBoardEnum) : this(new List<CircuitBoardEnum> { circuitBoardEnum })
        {
        }

        public UcCanNode(List<CircuitBoardEnum> circuitBoardEnums) : this(circuitBoardEnums, null)
        {
        }

        /// <summary>
        /// Popup for a new board prepared by the caller.
        /// </summary>
        public UcCanNode(CircuitBoard circuitBoard) : this(new List<CircuitBoardEnum> { circuitBoard.CircuitBoardEnum }, circuitBoard)
        {
        }

        private UcCanNode(List<CircuitBoardEnum> circuitBoardEnums, CircuitBoard presetCircuitBoard)
        {
            circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();
            this.circuitBoardEnums = circuitBoardEnums;
            this.presetCircuitBoard = presetCircuitBoard;
            InitComponents();
            PopupMode = true;
            SetNewEditMode(true);
            InitForm(new FormConnector(FormConnectorEnum.CAN_NODE_NO_DISPLAY));
        }

        public UcCanNode(FormConnector formConnector, FrmMain frmMain)
        {
            circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();
            bool displays = formConnector.FormConnectorEnum == FormConnectorEnum.CAN_NODE_ONLY_DISPLAY;
            circuitBoardEnums = Enum.GetValues(typeof(CircuitBoardEnum)).Cast<CircuitBoardEnum>()
                .Where(x => displays ? x == CircuitBoardEnum.DISPLAY_MODULE : x != CircuitBoardEnum.DISPLAY_MODULE && x != CircuitBoardEnum.UNKNOWN)
                .ToList();
            InitComponents();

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

            PopupMode = false;
            SetNewEditMode(false);
            InitForm(formConnector);
        }

        private void InitComponents()
        {
            tlpGlobal.ColumnCount = 2;
            tlpGlobal.AutoSize = true;
            tlpGlobal.Dock = DockStyle.Top;
            AddRow(Ausgabetexte.Typ, drpCircuitBoard);
            AddRow(Ausgabetexte.CanAddress, drpBusId);
            AddRow(Ausgabetexte.Description, edtDescription);
            AddRow(Ausgabetexte.InvalidProductcode.Replace("Invalid ", ""), edtProductCode);
            drpCircuitBoard.DropDownStyle = ComboBoxStyle.DropDownList;
            drpBusId.DropDownStyle = ComboBoxStyle.DropDownList;
            drpCircuitBoard.DisplayMember = "Text";
            drpCircuitBoard.SelectedIndexChanged += DrpCircuitBoard_SelectedIndexChanged;
            ucCanNodeFwLine.Init(GetDataLoader().GetCanSensorCtl());
            ucCanNodeFwLine.SaveRecordCallback = () => SaveData();
            ucCanNodeBaseLoadSwitcher.Init(GetDataLoader().GetCanSensorCtl());
            Controls.Add(ucCanNodeBaseLoadSwitcher);
            Controls.Add(ucCanNodeFwLine);
            Controls.Add(ucCanNodeMaxCleaner);
            Controls.Add(ucCanNodeSwitcher);
            Controls.Add(ucCanNodeDisplaySettings);
            Controls.Add(tlpGlobal);
            Size = new Size(420, 420);
        }

        private void AddRow(string text, Control control)
        {
            control.Width = 250;
            tlpGlobal.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(control);
        }

        private void InitForm(FormConnector formConnector)
        {
            SetFormConnector(formConnector);
            SetEditable(LoadData());
            DisplayData();
            SetFooterButton();
        }

        private void SetFooterButton()
        {
            ucSaveCancelDelete?.SetButtonFooter(cloneCircuitBoard != null, NewEntryMode);
        }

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
            SetFooterButton();
        }

        internal override void AddNewEntry(object sender, EventArgs e)
        {
            DialogResult dialogResult = FormUtils.AskNewDomainCircuitBoard(this, circuitBoardEnums, out CircuitBoard takenOver);
            if (takenOver != null)
            {
                FormConnector.DBKey = takenOver.CanNode.DBKey;
                SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), takenOver);
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(sscButton);
                ResetData();
            }
            if (dialogResult != DialogResult.OK)
            {
                return;
            }
            SetNewEditMode(true);
            tlpGlobal.Visible = true;
            SetEditable(LoadData());
            DisplayData();
            SetFooterButton();
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                CircuitBoardEnum circuitBoardEnum = circuitBoardEnums.Count != 0 ? circuitBoardEnums[0] : CircuitBoardEnum.UNKNOWN;
                cloneCircuitBoard = presetCircuitBoard ?? circuitBoardCtl.NewCircuitBoard(circuitBoardEnum);
                cloneCircuitBoard.CanNode.ModuleNr = GetActModuleNr();
                cloneCircuitBoard.SetCanNode(cloneCircuitBoard.CanNode);
                cloneCircuitBoard.CanNode.Description = "";
                SmartProductCompare = null;
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    cloneCircuitBoard = null;
                    return null;
                }
                CircuitBoard stored = circuitBoardCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, false);
                if (stored == null)
                {
                    CanNode canNode = GetDataLoader().GetCanNodeCtl().GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                    stored = canNode == null ? null : circuitBoardCtl.GetCircuitBoard(canNode);
                }
                if (stored == null)
                {
                    cloneCircuitBoard = null;
                    return null;
                }
                SmartProductCompare = stored.CanNode;
                cloneCircuitBoard = CloneBoard(stored);
            }
            return cloneCircuitBoard;
        }

        private CircuitBoard CloneBoard(CircuitBoard circuitBoard)
        {
            CircuitBoardFactory circuitBoardFactory = circuitBoardCtl.GetFactory() as CircuitBoardFactory;
            CircuitBoard clone = circuitBoardFactory.CreateCircuitBoard(circuitBoard.CircuitBoardEnum, CanNode.Clone(circuitBoard.CanNode));
            if (circuitBoard.CanDisplay != null)
            {
                clone.SetCanDisplay(CanDisplay.Clone(circuitBoard.CanDisplay));
            }
            return clone;
        }

        protected override void DisplayData()
        {
            if (cloneCircuitBoard == null)
            {
                return;
            }
            drpCircuitBoard.SelectedIndexChanged -= DrpCircuitBoard_SelectedIndexChanged;
            drpCircuitBoard.Items.Clear();
            List<CircuitBoardEnum> choices = new List<CircuitBoardEnum>(circuitBoardEnums);
            if (!choices.Contains(cloneCircuitBoard.CircuitBoardEnum))
            {
                choices.Insert(0, cloneCircuitBoard.CircuitBoardEnum);
            }
            foreach (CircuitBoardEnum circuitBoardEnum in choices)
            {
                SelectorItem item = new SelectorItem(Util.EnumTranslate(circuitBoardEnum), (int)circuitBoardEnum);
                drpCircuitBoard.Items.Add(item);
                if (circuitBoardEnum == cloneCircuitBoard.CircuitBoardEnum)
                {
                    drpCircuitBoard.SelectedItem = item;
                }
            }
            drpCircuitBoard.SelectedIndexChanged += DrpCircuitBoard_SelectedIndexChanged;
            FillBusIds();
            edtDescription.Text = cloneCircuitBoard.CanNode.Description;
            edtProductCode.Text = cloneCircuitBoard.CanNode.ProductCode.ToString("X8");
            DisplayBoardPanels();
            if (ucHeader != null && !NewEntryMode)
            {
                SscMessageContainer messageContainer = new SscMessageContainer("CanNode");
                FormConnector.Validate(cloneCircuitBoard, messageContainer);
                ucHeader.SetHeaderInfo(messageContainer, cloneCircuitBoard);
            }
        }

        /// <summary>
        /// Display texts and key layout for display boards, dip switch meaning and cleaner settings
        /// for the boards that have them.
        /// </summary>
        private void DisplayBoardPanels()
        {
            ucCanNodeDisplaySettings.SetVisible(cloneCircuitBoard);
            ucCanNodeDisplaySettings.DisplayData(cloneCircuitBoard);
            bool withDips = Model.Mux.MuxCanNode.GetDipDisplayCase(cloneCircuitBoard) != DipDisplayCase.NONE;
            ucCanNodeSwitcher.Visible = withDips;
            ucCanNodeSwitcher.SetVisibleSw1Sw2(withDips);
            if (withDips)
            {
                ucCanNodeSwitcher.FillParameterSw1Sw2(cloneCircuitBoard);
            }
            ucCanNodeMaxCleaner.DisplayData(cloneCircuitBoard);
            bool withFwLine = cloneCircuitBoard.IsBarrelSwitcher();
            ucCanNodeFwLine.Visible = withFwLine;
            if (withFwLine)
            {
                ucCanNodeFwLine.DisplayData(cloneCircuitBoard, circuitBoardCtl.GetFactory() as CircuitBoardFactory);
                ucCanNodeFwLine.SetEditable(cloneCircuitBoard, NewEntryMode);
                ucCanNodeFwLine.SetKegVisible(cloneCircuitBoard);
            }
            ucCanNodeBaseLoadSwitcher.DisplayData(cloneCircuitBoard);
        }

        private void FillBusIds()
        {
            drpBusId.Items.Clear();
            foreach (int busId in circuitBoardCtl.GetAddressArrayFreeToUse(cloneCircuitBoard))
            {
                drpBusId.Items.Add(busId);
            }
            if (!NewEntryMode && !drpBusId.Items.Contains(cloneCircuitBoard.CanNode.BusId))
            {
                drpBusId.Items.Insert(0, cloneCircuitBoard.CanNode.BusId);
            }
            if (drpBusId.Items.Contains(cloneCircuitBoard.CanNode.BusId))
            {
                drpBusId.SelectedItem = cloneCircuitBoard.CanNode.BusId;
            }
            else if (drpBusId.Items.Count != 0)
            {
                drpBusId.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Another kind of board keeps the node and its values.
        /// </summary>
        private void DrpCircuitBoard_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cloneCircuitBoard == null || !(drpCircuitBoard.SelectedItem is SelectorItem item))
            {
                return;
            }
            UpdateData();
            CircuitBoardFactory circuitBoardFactory = circuitBoardCtl.GetFactory() as CircuitBoardFactory;
            cloneCircuitBoard = circuitBoardFactory.CreateCircuitBoard((CircuitBoardEnum)item.Id, cloneCircuitBoard.CanNode);
            if (cloneCircuitBoard.CircuitBoardEnum == CircuitBoardEnum.WALLA && NewEntryMode)
            {
                circuitBoardFactory.CreateWallaCanFailureInput(cloneCircuitBoard);
            }
            edtProductCode.Text = cloneCircuitBoard.CanNode.ProductCode.ToString("X8");
            FillBusIds();
            DisplayBoardPanels();
        }

        protected override void UpdateData()
        {
            if (cloneCircuitBoard == null)
            {
                return;
            }
            if (drpBusId.SelectedItem is int busId)
            {
                cloneCircuitBoard.CanNode.BusId = busId;
            }
            cloneCircuitBoard.CanNode.Description = edtDescription.Text;
            if (cloneCircuitBoard.IsDisplay())
            {
                if (cloneCircuitBoard.CanDisplay == null)
                {
                    cloneCircuitBoard.SetCanDisplay(new CanDisplay(cloneCircuitBoard.CanNode));
                }
                ucCanNodeDisplaySettings.UpdateData(cloneCircuitBoard.CanDisplay);
            }
            long productCode;
            if (long.TryParse(edtProductCode.Text.Trim(), System.Globalization.NumberStyles.HexNumber, null, out productCode))
            {
                cloneCircuitBoard.CanNode.ProductCode = productCode;
            }
        }

        protected override bool DataValid()
        {
            if (cloneCircuitBoard == null)
            {
                return true;
            }
            SscMessage errors = new SscMessage();
            circuitBoardCtl.Validate(cloneCircuitBoard, ref errors, false);
            SscMessageContainer = new SscMessageContainer("CanNode");
            if (!string.IsNullOrEmpty(errors.MessageText))
            {
                SscMessageContainer.Add(errors);
            }
            if (cloneCircuitBoard.IsBarrelSwitcher())
            {
                ucCanNodeFwLine.CheckBarrelSwitcher(new CircuitBoardValidator(), SscMessageContainer, cloneCircuitBoard);
            }
            return DataValid(cloneCircuitBoard, ucHeader, true, PopupMode, true);
        }

        public override bool SaveData()
        {
            UpdateData();
            if (cloneCircuitBoard == null || !DataValid())
            {
                return false;
            }
            bool saved = circuitBoardCtl.Alter(cloneCircuitBoard);
            if (!saved)
            {
                return false;
            }
            CanNode storedCanNode = GetDataLoader().GetCanNodeCtl().GetReservoir().GetSmartProduct(cloneCircuitBoard.CanNode.DBKey, cloneCircuitBoard.CanNode);
            SmartProductCompare = storedCanNode;
            CircuitBoard storedBoard = circuitBoardCtl.GetCircuitBoard(storedCanNode, false) ?? cloneCircuitBoard;
            ucCanNodeMaxCleaner.SaveSpecialData(storedBoard);
            ucCanNodeFwLine.SaveSpecialData(storedBoard, circuitBoardCtl.GetFactory() as CircuitBoardFactory);
            ucCanNodeFwLine.ResetPendingChanges();
            ucCanNodeBaseLoadSwitcher.SaveSpecialData(storedBoard);
            if (PopupMode)
            {
                MyForm.DialogResult = DialogResult.OK;
                MyForm.Close();
                return true;
            }
            if (NewEntryMode)
            {
                cloneCircuitBoard = null;
                FormConnector.DBKey = storedCanNode.DBKey;
                SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), storedBoard);
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(sscButton);
            }
            else
            {
                FormConnector.Update(storedBoard);
            }
            ResetData();
            return true;
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneCircuitBoard == null || NewEntryMode)
            {
                return;
            }
            CircuitBoard stored = circuitBoardCtl.GetCircuitBoard(cloneCircuitBoard.CanNode, false);
            if (stored == null)
            {
                return;
            }
            if (FormUtils.AskDelete(Ausgabetexte.CanNode, circuitBoardCtl, stored) && circuitBoardCtl.Delete(stored))
            {
                cloneCircuitBoard = null;
                FormConnector.RemoveSscButton(FormConnector.SscButton);
                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                {
                    tlpGlobal.Visible = false;
                    SetFooterButton();
                }
            }
        }

        internal override bool DataChanged()
        {
            if (cloneCircuitBoard == null)
            {
                return false;
            }
            if (NewEntryMode)
            {
                return true;
            }
            UpdateData();
            return !cloneCircuitBoard.CanNode.Equals(SmartProductCompare) || ucCanNodeFwLine.FwLineChanged || ucCanNodeFwLine.HasPendingChanges || ucCanNodeBaseLoadSwitcher.HasPendingChanges;
        }
    }
}
