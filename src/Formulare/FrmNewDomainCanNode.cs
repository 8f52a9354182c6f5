/*
 * Offers a choice between taking over a domain circuit board whose CAN node is not yet used in the
 * active module and creating a new CAN node, and reports that choice through DialogResult. Picking
 * a list entry closes the dialog at once with Yes and sets SelectedCircuitBoard. The new button
 * closes with OK and the cancel button with Cancel, and both leave SelectedCircuitBoard null. The
 * constructor fills the list before translating, so the combo box prompt text is set last.
 */
using ObsaTra.AusgabetexteDef;
using ObsaTra.Model.Data;
using ObsaTra.DataManager;
using ObsaTra.Model.Components;
using System;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public partial class FrmNewDomainCanNode : Form
    {
        public CircuitBoard SelectedCircuitBoard { get; private set; }

        public FrmNewDomainCanNode()
        {
            InitializeComponent();
            FillDrpCircuitBoard();

            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;  // needed for close with keyboard

            TranslateComponent();
        }

        /// <summary>
        /// Uebersetzung der Komponenten
        /// </summary>
        private void TranslateComponent()
        {
            lblNewCanNode.Text = Ausgabetexte.CreateNewCanNode;
            lblSelectCircuitBoard.Text = Ausgabetexte.SelectCanNodeFromDomain;
            btnNewCanNode.Text = Ausgabetexte.New;
            drpCircuitBoard.Text = Ausgabetexte.PleaseSelect;
            btnCancel.Text = Ausgabetexte.Cancel;
        }

        /// <summary>
        /// Fuellt die Combobox mit den CanNodes
        /// </summary>
        private void FillDrpCircuitBoard()
        {
            drpCircuitBoard.Items.Clear();

            // The active module number is read from the factory again for each board, once for the
            // domain query and once for the bus id lookup.
            foreach (CircuitBoard circuitBoard in this.GetDataLoader().GetDomainManager().GetProvidetDomainCircuitBoards(GetActModuleNr()))
            {
                // A board is listed only when the active module has no circuit board with the same
                // CAN bus id, so bus ids already in use are never offered.
                if (this.GetDataLoader().GetCircuitBoardCtl().GetCircuitBoardByBusID(GetActModuleNr(), circuitBoard.CanNode.BusId) == null)
                {
                    drpCircuitBoard.Items.Add(circuitBoard);
                }
            }
            // Each CircuitBoard item shows the text of its DisplayMember property.
            drpCircuitBoard.DisplayMember = "DisplayMember";
        }

        #region Convenience

        private static short GetActModuleNr()
        {
            return DataLoaderFactory.Instance.GetActiveModuleNr();
        }

        private DataLoader GetDataLoader()
        {
            return DataLoaderFactory.Instance.GetDataLoader();
        }

        #endregion

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.SelectedCircuitBoard = null;
            this.Close();
        }

        private void BtnNewCanNode_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.SelectedCircuitBoard = null;
            this.Close();
        }

        private void CmbxSelectCanNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (drpCircuitBoard.SelectedItem != null)
            {
                // Only CircuitBoard objects are added to the list, so this cast yields the picked
                // board.
                SelectedCircuitBoard = drpCircuitBoard.SelectedItem as CircuitBoard;

                // Yes tells the caller a board was picked, as opposed to OK, which the new button
                // uses for creating a node.
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }
    }
}
