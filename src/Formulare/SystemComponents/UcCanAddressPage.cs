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
    /// Common page of the records that sit on a CAN node under a number (valve, empty indicator,
    /// sensor, pressure controller): board, number, name and the fields of the record kind.
    /// Docked through a FormConnector, or as a popup for one record (SmartProductCompare then holds
    /// the stored record).
    /// </summary>
    public abstract class UcCanAddressPage : SmartUserControl
    {
        protected SmartCanAddress cloneSmartCanAddress;
        private UcHeader ucHeader;
        private UcSaveCancelDelete ucSaveCancelDelete;

        protected readonly TableLayoutPanel tlpGlobal = new TableLayoutPanel();
        private readonly ComboBox drpCircuitBoard = new ComboBox();
        private readonly ComboBox drpNumber = new ComboBox();
        private readonly TextBox edtName = new TextBox();

        protected abstract SmartProductCtl GetCtl();

        protected abstract SmartCanAddress GetStored(DBKey dBKey);

        protected abstract SmartCanAddress CloneRecord(SmartCanAddress smartCanAddress);

        protected abstract SmartCanAddress CreateRecord(short moduleNr);

        /// <summary>
        /// Boards that can hold this kind of record.
        /// </summary>
        protected abstract IEnumerable<CircuitBoard> GetCircuitBoards(short moduleNr);

        /// <summary>
        /// Free numbers on the board, with the record's own number.
        /// </summary>
        protected abstract List<int> GetNumbersAvailable(CircuitBoard circuitBoard, SmartCanAddress smartCanAddress);

        protected virtual void AddSpecialControls()
        {
        }

        protected virtual void DisplaySpecialData()
        {
        }

        protected virtual void UpdateSpecialData()
        {
        }

        protected UcCanAddressPage()
        {
        }

        /// <summary>
        /// Popup for one record; a record without key is inserted on save.
        /// </summary>
        protected void InitPopup(SmartCanAddress smartCanAddress, bool newEntry, FormConnectorEnum formConnectorEnum)
        {
            InitComponents();
            PopupMode = true;
            SetNewEditMode(newEntry || smartCanAddress == null || smartCanAddress.DBKeyIsEmpty());
            cloneSmartCanAddress = null;
            SetFormConnector(new FormConnector(formConnectorEnum, smartCanAddress == null || smartCanAddress.DBKeyIsEmpty() ? null : smartCanAddress.DBKey));
            SetPopupRecord(smartCanAddress);
            SetEditable(LoadData());
            DisplayData();
        }

        private SmartCanAddress popupRecord;

        private void SetPopupRecord(SmartCanAddress smartCanAddress)
        {
            popupRecord = smartCanAddress;
        }

        protected void InitDocked(FormConnector formConnector)
        {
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
            SetFormConnector(formConnector);
            SetEditable(LoadData());
            DisplayData();
            SetFooterButton();
        }

        private void InitComponents()
        {
            tlpGlobal.ColumnCount = 2;
            tlpGlobal.AutoSize = true;
            tlpGlobal.Dock = DockStyle.Top;
            AddRow(Ausgabetexte.CanNode, drpCircuitBoard);
            AddRow(Ausgabetexte.Number, drpNumber);
            AddRow(Ausgabetexte.Name, edtName);
            AddSpecialControls();
            drpCircuitBoard.DropDownStyle = ComboBoxStyle.DropDownList;
            drpCircuitBoard.DisplayMember = "DisplayMember";
            drpNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            drpCircuitBoard.SelectedIndexChanged += (s, e) => FillNumbers();
            Controls.Add(tlpGlobal);
            Size = new Size(420, 200);
        }

        protected void AddRow(string text, Control control)
        {
            control.Width = 250;
            tlpGlobal.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(control);
        }

        private void SetFooterButton()
        {
            ucSaveCancelDelete?.SetButtonFooter(cloneSmartCanAddress != null, NewEntryMode);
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
            SetNewEditMode(true);
            tlpGlobal.Visible = true;
            SetEditable(LoadData());
            DisplayData();
            SetFooterButton();
        }

        protected override SmartProduct LoadData()
        {
            if (PopupMode && popupRecord != null)
            {
                SmartProductCompare = NewEntryMode ? null : GetStored(popupRecord.DBKey);
                cloneSmartCanAddress = CloneRecord(popupRecord);
            }
            else if (NewEntryMode)
            {
                cloneSmartCanAddress = CreateRecord(GetActModuleNr());
                Model.InitData.InitDataManager.Instance.InitSmartProduct(cloneSmartCanAddress);
                SmartProductCompare = null;
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    cloneSmartCanAddress = null;
                    return null;
                }
                SmartProductCompare = GetStored(FormConnector.DBKey);
                cloneSmartCanAddress = CloneRecord(SmartProductCompare as SmartCanAddress);
            }
            return cloneSmartCanAddress;
        }

        protected override void DisplayData()
        {
            if (cloneSmartCanAddress == null)
            {
                return;
            }
            drpCircuitBoard.Items.Clear();
            CircuitBoardCtl circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();
            foreach (CircuitBoard circuitBoard in GetCircuitBoards(cloneSmartCanAddress.ModuleNr))
            {
                drpCircuitBoard.Items.Add(circuitBoard);
            }
            CircuitBoard actual = circuitBoardCtl.GetCircuitBoard(cloneSmartCanAddress.CanNode, false);
            if (actual != null && !drpCircuitBoard.Items.Contains(actual))
            {
                drpCircuitBoard.Items.Insert(0, actual);
            }
            if (actual != null)
            {
                drpCircuitBoard.SelectedItem = actual;
            }
            else
            {
                drpCircuitBoard.SelectedItem = drpCircuitBoard.Items.Cast<CircuitBoard>().FirstOrDefault(x => !x.CanNode.DoNotTouch);
            }
            FillNumbers();
            edtName.Text = cloneSmartCanAddress.Name;
            DisplaySpecialData();
            if (ucHeader != null && !NewEntryMode)
            {
                SscMessageContainer messageContainer = new SscMessageContainer(cloneSmartCanAddress.GetType().Name);
                FormConnector.Validate(cloneSmartCanAddress, messageContainer);
                ucHeader.SetHeaderInfo(messageContainer, cloneSmartCanAddress);
            }
        }

        private void FillNumbers()
        {
            drpNumber.Items.Clear();
            if (cloneSmartCanAddress == null || !(drpCircuitBoard.SelectedItem is CircuitBoard circuitBoard))
            {
                return;
            }
            bool sameBoard = cloneSmartCanAddress.CanNode != null && cloneSmartCanAddress.CanNode.DBKey.Equals(circuitBoard.CanNode.DBKey);
            foreach (int number in GetNumbersAvailable(circuitBoard, sameBoard ? cloneSmartCanAddress : null))
            {
                drpNumber.Items.Add(number);
            }
            if (sameBoard && drpNumber.Items.Contains(cloneSmartCanAddress.Number))
            {
                drpNumber.SelectedItem = cloneSmartCanAddress.Number;
            }
            else if (drpNumber.Items.Count != 0)
            {
                drpNumber.SelectedIndex = 0;
            }
        }

        protected override void UpdateData()
        {
            if (cloneSmartCanAddress == null)
            {
                return;
            }
            if (drpCircuitBoard.SelectedItem is CircuitBoard circuitBoard)
            {
                cloneSmartCanAddress.SetCanNode(circuitBoard.CanNode);
            }
            if (drpNumber.SelectedItem is int number)
            {
                cloneSmartCanAddress.Number = number;
            }
            cloneSmartCanAddress.Name = edtName.Text;
            UpdateSpecialData();
        }

        protected override bool DataValid()
        {
            if (cloneSmartCanAddress == null)
            {
                return true;
            }
            SscMessage errors = new SscMessage();
            GetCtl().Validate(cloneSmartCanAddress, ref errors, false);
            SscMessageContainer = new SscMessageContainer(cloneSmartCanAddress.GetType().Name);
            if (!string.IsNullOrEmpty(errors.MessageText))
            {
                SscMessageContainer.Add(errors);
            }
            return DataValid(cloneSmartCanAddress, ucHeader, true, PopupMode, true);
        }

        public override bool SaveData()
        {
            UpdateData();
            if (cloneSmartCanAddress == null || !DataValid())
            {
                return false;
            }
            bool saved = NewEntryMode ? GetCtl().Insert(cloneSmartCanAddress) : GetCtl().Update(cloneSmartCanAddress, cloneSmartCanAddress.DBKey);
            if (!saved)
            {
                return false;
            }
            SmartCanAddress stored = GetStored(cloneSmartCanAddress.DBKey);
            SmartProductCompare = stored;
            if (PopupMode)
            {
                MyForm.DialogResult = DialogResult.OK;
                MyForm.Close();
                return true;
            }
            if (NewEntryMode)
            {
                cloneSmartCanAddress = null;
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
            if (cloneSmartCanAddress == null || NewEntryMode)
            {
                return;
            }
            SmartCanAddress stored = GetStored(cloneSmartCanAddress.DBKey);
            if (stored != null && FormUtils.AskDelete(FormConnector.Text, GetCtl(), stored) && GetCtl().Delete(stored))
            {
                cloneSmartCanAddress = null;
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
            if (cloneSmartCanAddress == null)
            {
                return false;
            }
            if (NewEntryMode)
            {
                return true;
            }
            UpdateData();
            return !cloneSmartCanAddress.Equals(SmartProductCompare);
        }
    }
}
