/*
 * Steps through the display modules held by a template worker one at a time. For each module the
 * user picks a free bus address in a dropdown, and the template is saved from the last step. The
 * constructor builds the form, sets the worker to its first step, fills the dropdown and shows
 * that step. Prev and Next first write the chosen address into the current module and move only
 * when one is chosen. Save does the same for the last step, then saves the worker and closes the
 * host form with OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;


using ObsaTra.OBJIT;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.Components;
using ObsaTra.Model.Template;

namespace ObsaTra.Formulare.Templates
{
    public partial class UcTemplatePlayDisplay : SmartUserControl
    {
        /// <summary>
        /// Circuit-board logic taken from the data loader in the constructor; it must be set before
        /// InitForm runs.
        /// </summary>
        private CircuitBoardCtl circuitBoardCtl;
        /// <summary>
        /// Fresh display-module board for the current module number, rebuilt by FillDrpAddress and
        /// passed in when asking which addresses are free to use.
        /// </summary>
        private CircuitBoard cloneCircuitBoard;
        /// <summary>
        /// Holds the template steps and a cursor over them: GetFirst, Next and Prev move it, and
        /// GetAct returns the item at ActStep.
        /// </summary>
        private TemplateWorker templateDisplay;

        /// <summary>
        /// Die Konstruktor-Methode
        /// </summary>
        public UcTemplatePlayDisplay(Form myForm, string info, TemplateWorker argTemplateDisplay)
        {
            InitializeComponent();
            MyForm = myForm;
            MyForm.Controls.Add(this);
            WikiPage = "Templates";

            this.circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();
            this.templateDisplay = argTemplateDisplay;

            FormUtils.SetMainFrameTopScheme(lblHeader, null);
            FormUtils.SetMainFrameMidScheme(this, null);
            FormUtils.ResizeForm(MyForm, this);

            // InitForm must run before ShowTemplateStep, because it moves the worker to its first
            // step and fills the dropdown in which ShowTemplateStep selects a value.
            InitForm();

            TranslateComponent(info);

            ShowTemplateStep();

            this.NewEntryMode = true;
        }

        /// <summary>
        /// Beschriftung ersetzen durch Ausgabetexte
        /// </summary>
        private void TranslateComponent(string info)
        {
            this.lblTextInput01.Text = Ausgabetexte.Description;
            this.btnNext.Text = Ausgabetexte.Next;
            this.btnPrev.Text = Ausgabetexte.Prev;
            this.btnSave.Text = Ausgabetexte.Save;
            this.btnCancel.Text = Ausgabetexte.Cancel;
            this.lblHeader.Text = info;
        }

        /// <summary>
        /// Initial Wertebelegung der Steuerlemente
        /// </summary>
        private void InitForm()
        {
            CanNode initCanNode = new CanNode(GetActModuleNr());
            initCanNode.Type = this.circuitBoardCtl.GetCanNodeTypeEnum(CircuitBoardEnum.DISPLAY_MODULE);
            cloneCircuitBoard = this.circuitBoardCtl.NewCircuitBoard(CircuitBoardEnum.DISPLAY_MODULE, initCanNode);
            this.templateDisplay.GetFirst();

            FillDrpAddress();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling the worker's SaveData, so addresses written on earlier steps
            // are not saved by this path.
            MyForm.DialogResult = DialogResult.Cancel;
            MyForm.Close();
        }

        /// <summary>
        /// Always reports a change, whatever the controls hold.
        /// </summary>
        internal override bool DataChanged()
        {
            return true;
        }

        protected override void UpdateData()
        { 
        }

        /// <summary>
        /// Belegt das Dropdown Adresse mit den bisher noch nicht im Templateverwendeten Adressen
        /// </summary>
        private void FillDrpAddress()
        {
            CanNode initCanNode = new CanNode(GetActModuleNr());
            initCanNode.Type = this.circuitBoardCtl.GetCanNodeTypeEnum(CircuitBoardEnum.DISPLAY_MODULE);
            this.cloneCircuitBoard = this.circuitBoardCtl.NewCircuitBoard(CircuitBoardEnum.DISPLAY_MODULE, initCanNode);

            Selector drpSelector = new Selector();
            foreach (int busId in this.circuitBoardCtl.GetAddressArrayFreeToUse(this.cloneCircuitBoard))
            {
                drpSelector.Add(new SelectorItem(busId.ToString(), busId, null));
            }
            this.drpAddress.Items.Clear();
            this.drpAddress.Items.AddRange(drpSelector.GetSelectors());
            this.drpAddress.DisplayMember = drpSelector.DisplayMember;
        }
        public override bool SaveData()
        {

            // The address for the step on screen is written first; with no address chosen the form
            // stays open and false is returned.
            if (!UpdateActItemStep())
            {
                return false;
            }

            this.templateDisplay.SaveData();            
            MyForm.DialogResult = DialogResult.OK;
            MyForm.Close();
            return true;
        }

        private List<SmartProduct> GetProductSteps()
        {
            return new List<SmartProduct>();
        } 

        /// <summary>
        /// Update des aktuellen Records
        /// </summary>
        private bool UpdateActItemStep()
        {
            CanDisplay item = this.templateDisplay.GetAct() as CanDisplay;
            // Writes the address chosen in the dropdown into the current module. With no selection
            // nothing is written and the step is refused.
            var busId = FormUtils.GetDrpValue(drpAddress, -1);
            if (busId == -1)
            {
                return false;
            }
            item.CanNode.BusId = busId;
            return true;
        }

        /// <summary>
        /// Routine für die Überschrift des Templateitem-Eingabefeldes
        /// um Änderungen im Text nur noch an einer Stelle vornehmen zu müssen.
        /// </summary>
        private void SetProductStepHeaderText(string text)
        {
            this.lblHeaderTemplateItemStep.Text = text;
            // Shows the step one-based against the total, e.g. ActStep 0 with Count 3 gives "1 /
            // 3".
            this.lblactStep.Text = (templateDisplay.ActStep + 1).ToString() + " / " + templateDisplay.Count.ToString();
        }


        /// <summary>
        /// Routine für die Anzeige des Templateitem
        /// </summary>
        private void ShowTemplateStep()
        {
            CanDisplay item = this.templateDisplay.GetAct() as CanDisplay;
            FormUtils.SetDrpValue(this.drpAddress, item.GetBusId());
            // Save is enabled only on the last step, Prev is off on the first and Next is off on
            // the last. With Count 3, step 0 enables only Next and step 2 enables Save and Prev.
            // With Count 1 only Save is enabled.
            this.btnSave.Enabled = templateDisplay.ActStep == templateDisplay.Count - 1;
            this.btnPrev.Enabled = templateDisplay.ActStep != 0;
            this.btnNext.Enabled = templateDisplay.ActStep != templateDisplay.Count - 1;                    
            this.SetProductStepHeaderText("Hallo");
        }
        private void BtnPrev_Click(object sender, EventArgs e)
        {
            // The address must be written before the cursor moves; with none chosen the user stays
            // on this step.
            if (UpdateActItemStep())
            {
                this.templateDisplay.Prev();
                ShowTemplateStep();
            }

        }
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Same rule as Prev: the cursor only advances once an address is written.
            if (UpdateActItemStep())
            {
                this.templateDisplay.Next();
                ShowTemplateStep();                
            }
        }
    }
}
