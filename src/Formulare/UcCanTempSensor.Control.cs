/*
 * Edits, in a popup form, which displays a CAN temperature sensor is shown on, through a checkbox
 * tree whose first node stands for all displays. The constructor places the control and a
 * save/cancel bar in the given form, gets the working object from CanTempSensor.Clone, sets a form
 * connector and calls ResetData. LoadData builds the tree from the object's comma-separated
 * DisplayIds. SaveData writes the checked nodes back into DisplayIds, then validates and closes
 * the form with DialogResult.OK; this control stores nothing itself.
 */
using System;
using System.Linq;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using System.Windows.Forms;

namespace ObsaTra.Formulare {
    public partial class UcCanTempSensor : SmartUserControl {
        CanTempSensorCtl canTempSensorCtl;
        /// <summary>
        /// Working object from CanTempSensor.Clone; UpdateData writes the tree's choices only into
        /// it.
        /// </summary>
        CanTempSensor cloneCanTempSensor;
        /// <summary>
        /// Guard that is set while TrvAnzeigedisplays_AfterCheck changes the all node itself, so
        /// that change is not handled a second time.
        /// </summary>
        bool displayAfterCheckActive = false;

        public UcCanTempSensor(Form myForm, CanTempSensor canTempSensor, CanNode canNode) {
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

            // Creating a sensor is not supported; on null an error is logged, the form is closed
            // and no connector is set.
            if (canTempSensor != null) {
                this.cloneCanTempSensor = CanTempSensor.Clone(canTempSensor);
            } else {
                LogWriter.Instance.Log(MessageType.ERROR, "UcCanTempSensor unterstützt kein Anlegen von CanTempSensor");
                this.MyForm.Close();
                return;
            }

            // The connector is keyed by the clone's DBKey, so it has to be made after the clone.
            SetFormConnector(new FormConnector(FormConnectorEnum.CAN_NODE_TEMP_SENSOR_TRV_DSP, this.cloneCanTempSensor.DBKey));
            this.canTempSensorCtl = GetDataLoader().GetCanTempSensorCtl();

            ResetData();
        }

        private bool CheckData() {
            return true;
        }
        /// <summary>
        /// Returns false even after a valid save; the result reaches the caller only through
        /// MyForm.DialogResult.
        /// </summary>
        public override bool SaveData() {
            UpdateData();
            if (DataValid()) {
                SmartProductCompare = cloneCanTempSensor;
                MyForm.DialogResult = DialogResult.OK;
                MyForm.Close();
            }
            return false;
        }
        protected override void UpdateData() {
            cloneCanTempSensor.DisplayIds = GetTrvDisplays();
        }
        internal override void Cancel(object sender, EventArgs e) {
            base.Cancel(sender, e);
            if (FormConnector.State == FormConnectorStateEnum.Cancel) {
                MyForm.Close();
            }
        }
        internal override bool DataChanged() {
            return false;
        }

        protected override SmartProduct LoadData() {
            if (cloneCanTempSensor == null) {
                LogWriter.Instance.Log(MessageType.WARNING, "Keine CanTempSensor gefunden.");
                return null;
            }
            FillTrvDisplays();
            // DataValid runs once the tree is filled, and its result is not used here.
            DataValid();
            return cloneCanTempSensor;
        }

        /// <summary>
        /// A DisplayIds value of "-1" checks every node. Otherwise "3,7" checks the displays whose
        /// CanNode.Id is 3 or 7, and leaves the main module unchecked because "0" is absent.
        /// </summary>
        private void FillTrvDisplays() {
            trvAnzeigedisplays.Nodes.Clear();

            trvAnzeigedisplays.Nodes.Add(Ausgabetexte.All);
            if (cloneCanTempSensor.DisplayIds == "-1") {
                trvAnzeigedisplays.Nodes[0].Checked = true;
            }

            string[] displayIds = cloneCanTempSensor.DisplayIds.Split(',');
            TreeNode mainMenu = new TreeNode(Ausgabetexte.Mainmodule);
            mainMenu.Tag = 0;
            // Tag 0 stands for the main module; a Contains match needs a whole list entry.
            mainMenu.Checked = displayIds.Contains("0") || cloneCanTempSensor.DisplayIds == "-1";
            trvAnzeigedisplays.Nodes.Add(mainMenu);
            String dspText = Ausgabetexte.Display;
            foreach (CanDisplay canDisplay in GetDataLoader().GetCanDisplayCtl().GetReservoir().GetSmartProducts()) {
                if (canDisplay.CanNode != null) {
                    TreeNode canDisplayNode = new TreeNode(dspText + " " + canDisplay.DisplayMember);
                    canDisplayNode.Tag = canDisplay.CanNode.Id;
                    canDisplayNode.Checked = displayIds.Contains(canDisplay.CanNode.Id.ToString()) || cloneCanTempSensor.DisplayIds == "-1";
                    trvAnzeigedisplays.Nodes.Add(canDisplayNode);
                }
            }
        }
        /// <summary>
        /// Checked Tags are joined in node order, so the main module and display 7 give "0,7". A
        /// checked all node returns "-1", and no checks give an empty string.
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
        /// The all node at index 0 pushes its state to every other node. Unchecking another node
        /// clears the all node, and checking the last unchecked one sets it. Both changes run with
        /// the guard set, so they are not handled again.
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
