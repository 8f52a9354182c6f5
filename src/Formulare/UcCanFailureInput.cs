/*
 * Edits which displays a CAN failure input is shown on, through a checkbox tree whose first node
 * stands for all displays. The constructors choose popup or page mode, set a form connector and
 * the data controller, then call ResetData. LoadData fills the tree from the edited object's
 * DisplayIds: FillTrvDisplays turns the comma-separated ids into checks, and GetTrvDisplays turns
 * the checks back into ids, with "-1" for all. TrvAnzeigedisplays_AfterCheck keeps the all node in
 * step with the others. SaveData writes the result back through UpdateData.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare {
    public partial class UcCanFailureInput : SmartUserControl {
        /// <summary>
        /// Data controller for failure inputs; LoadData uses its reservoir to look up the input,
        /// and SaveData in page mode stores it through Update.
        /// </summary>
        CanFailureInputCtl canFailureInputCtl;
        /// <summary>
        /// The object under edit, as returned by CanFailureInput.Clone; UpdateData writes the
        /// tree's choices only into it.
        /// </summary>
        CanFailureInput cloneCanFailureInput;
        /// <summary>
        /// Guard that is set while TrvAnzeigedisplays_AfterCheck changes the all node itself, so
        /// that change is not handled a second time.
        /// </summary>
        bool displayAfterCheckActive = false;

        /// <summary>
        /// Popup mode: puts this control and a save/cancel bar into myForm and sizes the form
        /// around both.
        /// </summary>
        public UcCanFailureInput(Form myForm, CanFailureInput canFailureInput, CanNode canNode) {
            this.InitializeComponent();

            this.MyForm = myForm;
            this.MyForm.Controls.Add(this);
            this.MyForm.Width = this.Width + 20;
            this.Dock = DockStyle.Fill;

            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.BtnSave.Click += this.SaveData;
            ucSaveCancel.BtnCancel.Click += this.Cancel;
            ucSaveCancel.Width = this.Width;
            ucSaveCancel.Dock = DockStyle.Bottom;
            ucSaveCancel.SetDataChangedControl(true);
            this.MyForm.Controls.Add(ucSaveCancel);
            this.MyForm.Height = this.Height + ucSaveCancel.Height + 35;

            // Only editing is supported; on null the form is closed and the constructor returns
            // before any connector or controller is set.
            if (canFailureInput != null) {
                this.cloneCanFailureInput = CanFailureInput.Clone(canFailureInput);
            } else {
                LogWriter.Instance.Log(MessageType.ERROR, "UcCanFailureInput unterstützt kein Anlegen von CanFailureInput");
                this.MyForm.Close();
                return;
            }

            // This connector kind is not CAN_NODE_FAILURE_SENSOR, so LoadData keeps the clone made
            // here instead of looking it up by DBKey.
            SetFormConnector(new FormConnector(FormConnectorEnum.CAN_NODE_FAILURE_SENSOR_TRV_DSP, this.cloneCanFailureInput.DBKey));
            this.canFailureInputCtl = GetDataLoader().GetCanFailureInputCtl();

            ResetData();
        }

        /// <summary>
        /// Page of the navigation: edits the display assignment of the failure input the connector
        /// names and saves it through the Ctl.
        /// </summary>
        public UcCanFailureInput(FormConnector formConnector) {
            this.InitializeComponent();

            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += SaveData;
            ucSaveCancel.btnCancel.Click += Cancel;
            SetButtomControl(ucSaveCancel);
            ucSaveCancel.Dock = DockStyle.Bottom;

            // Assigned before SetFormConnector and ResetData, because LoadData reads this
            // controller's reservoir when the connector is CAN_NODE_FAILURE_SENSOR.
            this.canFailureInputCtl = GetDataLoader().GetCanFailureInputCtl();
            SetFormConnector(formConnector);
            ResetData();
        }

        private bool CheckData() {
            return true;
        }
        /// <summary>
        /// In page mode (MyForm is FrmMain), returns true only when both DataValid and the
        /// controller's Update succeed. In popup mode it validates, sets DialogResult.OK and closes
        /// the form, but returns false in every case and stores nothing itself.
        /// </summary>
        public override bool SaveData() {
            // Null after a failed lookup or after a popup was opened without an input.
            if (cloneCanFailureInput == null) return false;
            UpdateData();
            if (MyForm is FrmMain) {
                // As a page the input is stored here; as a popup the caller stores the clone.
                if (!DataValid() || !canFailureInputCtl.Update(cloneCanFailureInput, cloneCanFailureInput.DBKey)) return false;
                SmartProductCompare = cloneCanFailureInput;
                FormConnector.Update(cloneCanFailureInput);
                return true;
            }
            if (DataValid()) {
                SmartProductCompare = cloneCanFailureInput;
                MyForm.DialogResult = DialogResult.OK;
                MyForm.Close();
            }
            return false;
        }
        protected override void UpdateData() {
            cloneCanFailureInput.DisplayIds = GetTrvDisplays();
        }
        internal override void Cancel(object sender, EventArgs e) {
            base.Cancel(sender, e);
            // The form closes only if the base handling left the connector in the Cancel state.
            if (FormConnector.State == FormConnectorStateEnum.Cancel) {
                MyForm.Close();
            }
        }
        internal override bool DataChanged() {
            return false;
        }

        protected override SmartProduct LoadData() {
            // If the DBKey lookup finds nothing, the clone stays null, so the warning below is
            // logged and the tree is left unfilled.
            if (FormConnector.FormConnectorEnum == FormConnectorEnum.CAN_NODE_FAILURE_SENSOR) {
                // As a page the input is the one the connector names (the button chosen in the menu).
                CanFailureInput canFailureInput = this.canFailureInputCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, false);
                this.cloneCanFailureInput = canFailureInput == null ? null : CanFailureInput.Clone(canFailureInput);
            }
            if (cloneCanFailureInput == null) {
                LogWriter.Instance.Log(MessageType.WARNING, "Keine CanFailureInput gefunden.");
                return null;
            }
            FillTrvDisplays();
            return cloneCanFailureInput;
        }

        /// <summary>
        /// A DisplayIds value of "-1" checks every node. Otherwise a node is checked when its id is
        /// a whole entry in the comma list: "0,12" checks the main module and the display whose
        /// CanNode.Id is 12, but not the one with id 1.
        /// </summary>
        private void FillTrvDisplays() {
            trvAnzeigedisplays.Nodes.Clear();

            // The all node must stay at index 0, because TrvAnzeigedisplays_AfterCheck finds it by
            // that index and GetTrvDisplays by its text.
            trvAnzeigedisplays.Nodes.Add(Ausgabetexte.All);
            if (cloneCanFailureInput.DisplayIds == "-1") {
                // It is checked while it is the only node, so the AfterCheck loop has nothing else
                // to change.
                trvAnzeigedisplays.Nodes[0].Checked = true;
            }

            string[] displayIds = cloneCanFailureInput.DisplayIds.Split(',');
            TreeNode mainMenu = new TreeNode(Ausgabetexte.Mainmodule);
            // Tag 0 stands for the main module in DisplayIds.
            mainMenu.Tag = 0;
            mainMenu.Checked = displayIds.Contains("0") || cloneCanFailureInput.DisplayIds == "-1";
            trvAnzeigedisplays.Nodes.Add(mainMenu);
            String dspText = Ausgabetexte.Display;
            foreach (CanDisplay canDisplay in GetDataLoader().GetCanDisplayCtl().GetReservoir().GetSmartProducts()) {
                // Displays without a CanNode get no node, because their id comes from that node.
                if (canDisplay.CanNode != null) {
                    TreeNode canDisplayNode = new TreeNode(dspText + " " + canDisplay.DisplayMember);
                    canDisplayNode.Tag = canDisplay.CanNode.Id;
                    canDisplayNode.Checked = displayIds.Contains(canDisplay.CanNode.Id.ToString()) || cloneCanFailureInput.DisplayIds == "-1";
                    trvAnzeigedisplays.Nodes.Add(canDisplayNode);
                }
            }
        }
        /// <summary>
        /// Walks the nodes in order and joins the Tags of the checked ones with commas; a checked
        /// all node returns "-1" at once. With the main module and display 12 checked the result is
        /// "0,12", and with nothing checked it is an empty string.
        /// </summary>
        private string GetTrvDisplays() {
            string retValue = "";
            foreach (TreeNode tn in trvAnzeigedisplays.Nodes) {
                if (tn.Checked) {
                    if (tn.Text == Ausgabetexte.All) {
                        return "-1";
                    } else if (retValue != "") {
                        retValue += "," + tn.Tag.ToString();
                    } else {
                        retValue = tn.Tag.ToString();
                    }
                }
            }
            return retValue;

        }

        /// <summary>
        /// Checking or unchecking the all node sets every other node the same way, and each of
        /// those changes comes back here to adjust the all node under the guard. Unchecking any
        /// other node clears the all node. Checking one sets the all node once no other node is
        /// left unchecked.
        /// </summary>
        private void TrvAnzeigedisplays_AfterCheck(object sender, TreeViewEventArgs e) {
            if (!displayAfterCheckActive) {
                TreeNode node = e.Node;
                if (node.Index == 0) { //"alle" geklickt
                    foreach (TreeNode tn in trvAnzeigedisplays.Nodes) {
                        if (tn.Index != 0) {
                            tn.Checked = node.Checked;
                        }
                    }

                } else {
                    if (!node.Checked) {
                        displayAfterCheckActive = true;
                        trvAnzeigedisplays.Nodes[0].Checked = false;
                        displayAfterCheckActive = false;
                    } else if (node.Checked) {
                        bool uncheckedNode = false;
                        foreach (TreeNode tn in trvAnzeigedisplays.Nodes) {
                            if (!tn.Checked && tn.Index != 0) {
                                uncheckedNode = true;
                                break;
                            }
                        }
                        if (!uncheckedNode) {
                            displayAfterCheckActive = true;
                            trvAnzeigedisplays.Nodes[0].Checked = true;
                            displayAfterCheckActive = false;
                        }
                    }
                }
            }
        }
    }
}
