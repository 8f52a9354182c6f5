/*
 * Runs a step-by-step dialog that goes through the components of one tap layout taken from a
 * template and lets the user name each one and bind it to a CAN node and number; valve, flow
 * counter, empty indicator and tap pool steps are handled. The constructor loads the step list and
 * shows the first step. Next and Prev first write the visible inputs back into the current
 * component through UpdateActItemStep and only then move. Save writes back the last step, inserts
 * each present component and then the layout, and adds a pair of clones per inserted component to
 * the caller's tuple list. The board drop-down drives the number drop-down: choosing a board
 * refills the numbers for the current step's type.
 */
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.ConfigModule;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Model.Data;

namespace ObsaTra.Formulare.Templates
{
    /// <summary>
    /// Hosted inside MyForm, which the constructor adds it to; the form's DialogResult is OK after
    /// a successful save and Cancel after cancel.
    /// </summary>
    public class UcTemplatePlayTapLayoutOld : SmartUserControl
    {
        /// <summary>
        /// Supplies the circuit boards for the board drop-down and resolves a CanNode back to its
        /// board.
        /// </summary>
        private CircuitBoardCtl circuitBoardCtl;
        /// <summary>
        /// The layout being built; step objects are its own components, so edits on a step change
        /// this layout directly.
        /// </summary>
        TapLayout newTapLayout;
        /// <summary>
        /// Gates whether the valve group editor's value is taken over in UpdateTapLayout; it stays
        /// 0 unless SetLastValveGroup sets it.
        /// </summary>
        public int LastValveGroup { get; private set; }

        /// <summary>
        /// Components shown one per step; index 0 is read on the first display, so at least one
        /// step is expected.
        /// </summary>
        List<SmartProduct> productSteps;
        /// <summary>
        /// Index into productSteps of the shown step; -1 only before the first ShowNextItemStep.
        /// </summary>
        int actStepIndex;

        /// <summary>
        /// Caller's list, received by reference, so the pairs added in SaveData are visible to the
        /// caller after the dialog closes.
        /// </summary>
        List<Tuple<SmartProduct, SmartProduct>> ioTemplateTupleList;

        #region Form Funktionen



        /**
         * Konstruktor
         */
        public UcTemplatePlayTapLayoutOld(Form myForm, string info, TapLayout tapLayout,
                List<Tuple<SmartProduct, SmartProduct>> argIoTemplateTupleList)
        {
            // Runs first so the range and value set below override the designer's minimum and
            // value of 1.
            InitializeComponent();
            MyForm = myForm;
            // The control places itself on the host form, so the caller only supplies an empty
            // form.
            this.MyForm.Controls.Add(this);
            this.WikiPage = "Templates";

            newTapLayout = tapLayout;

            circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();

            // Starts one before the first step because ShowNextItemStep increments before showing,
            // landing on index 0.
            actStepIndex = -1;

            // Lowered to -1 so the editor can hold the "no group" value without going below its
            // minimum.
            edtValveGroup.Minimum = -1;
            edtValveGroup.Maximum = 9999;
            edtValveGroup.Value = -1;


            FormUtils.SetMainFrameTopScheme(lblHeader);
            FormUtils.SetMainFrameMidScheme(this);
            FormUtils.ResizeForm(MyForm, this);


            TranslateComponent(info);

            this.ioTemplateTupleList = argIoTemplateTupleList;

            productSteps = ObsaTraConfig.Instance.SscTemplateDataCtl
                .GetTemplateSubDataSteps(newTapLayout);
            // Shows step 0 and sets the button states: with a single step, Save is enabled and
            // Prev and Next are disabled.
            ShowNextItemStep();
            NewEntryMode = true;
        }



        /// <summary>
        /// The value is always stored but only copied into the editor when in 1..9999; e.g. 0 or -1
        /// leave the editor unchanged and later make UpdateTapLayout clear the mix group.
        /// </summary>
        public void SetLastValveGroup(int argLastValveGroup)
        {
            this.LastValveGroup = argLastValveGroup;
            if (this.LastValveGroup >= 1 && this.LastValveGroup <= 9999)
            {
                this.edtValveGroup.Value = this.LastValveGroup;
            }
        }

        /**
         * Übersetzt die Bezeichner der Formular-Komponenten
         */
        private void TranslateComponent(string info)
        {
            lblTextInput01.Text = Ausgabetexte.Description;

            lblValveGroup.Text = Ausgabetexte.ValveGroup;

            lblCanMember.Text = Ausgabetexte.CanAddress;

            btnNext.Text = Ausgabetexte.Next;
            btnPrev.Text = Ausgabetexte.Prev;
            btnSave.Text = Ausgabetexte.Save;
            btnCancel.Text = Ausgabetexte.Cancel;

            lblHeader.Text = info;
        }
        #endregion Form Funktionen

        #region Event Funktionen
        /// <summary>
        /// Save is only enabled on the last step, see ShowActItemStep.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Nothing is inserted on cancel, but names and CAN nodes written by earlier Next or Prev
        /// clicks stay on the layout objects in memory.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            MyForm.DialogResult = DialogResult.Cancel;
            MyForm.Close();
        }

        #endregion Event Funktionen

        #region Daten speichern funktion
        /// <summary>
        /// Always reports a change, so callers treat this dialog as having unsaved data.
        /// </summary>
        internal override bool DataChanged()
        {
            return true;
        }

        protected override void UpdateData()
        {
            
        }

        /// <summary>
        /// Writes the last step back, inserts each present component, then the layout, and closes
        /// the form with OK; returns false and keeps the form open when the step check fails.
        /// </summary>
        public override bool SaveData()
        {
            // letztes Schritt speichern
            if (!UpdateActItemStep())
            {
                return false;
            }

            TapLayoutCtl tapLayoutCtl = DataLoaderFactory.Instance.GetDataLoader().GetTapLayoutCtl();
            ValveCtl valveCtl = DataLoaderFactory.Instance.GetDataLoader().GetValveCtl();
            FlowCounterCtl flowCounterCtl = DataLoaderFactory.Instance.GetDataLoader().GetFlowCounterCtl();
            EmptyIndicatorCtl emptyIndicatorCtl = DataLoaderFactory.Instance.GetDataLoader().GetEmptyIndicatorCtl();
            TapPoolCtl tapPoolCtl = DataLoaderFactory.Instance.GetDataLoader().GetTapPoolCtl(false);
            DrinkArticleCtl drinkArticleCtl = DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl();
            LockDisplayLockCtl lockDisplayLockCtl = DataLoaderFactory.Instance.GetDataLoader().GetLockDisplayLockCtl();

            // Each pair holds a clone taken before the insert and a clone taken after it, so the
            // caller can match the template component to the stored one.
            if (newTapLayout.Valve != null) {
                // Store old Valve for template play
                Valve ioValveTo = Valve.Clone(newTapLayout.Valve);

                // Insert new valve to get ID
                valveCtl.Insert(newTapLayout.Valve);

                Valve ioValveFrom = Valve.Clone(newTapLayout.Valve);

                Tuple<SmartProduct, SmartProduct> ioItemTuple =
                        new Tuple<SmartProduct, SmartProduct>((SmartProduct)ioValveTo, (SmartProduct)ioValveFrom);
                ioTemplateTupleList.Add(ioItemTuple);
            }

            if (newTapLayout.FlowCounter != null) {
                // Store old FlowCounter for template play
                FlowCounter ioFlowCounterTo = FlowCounter.Clone(newTapLayout.FlowCounter);

                // Insert new FlowCounter to get ID
                flowCounterCtl.Insert(newTapLayout.FlowCounter);

                FlowCounter ioFlowCounterFrom = FlowCounter.Clone(newTapLayout.FlowCounter);

                Tuple<SmartProduct, SmartProduct> ioItemTuple =
                        new Tuple<SmartProduct, SmartProduct>((SmartProduct)ioFlowCounterTo, (SmartProduct)ioFlowCounterFrom);
                ioTemplateTupleList.Add(ioItemTuple);
            }

            // The empty indicator is dropped when the user chose the "not assigned" board, whose
            // CanNode id is int.MinValue (see FillDrpEmptyIndicatorCanNode).
            if (newTapLayout.EmptyIndicator != null &&
                newTapLayout.EmptyIndicator.CanNode != null &&
                newTapLayout.EmptyIndicator.CanNode.Id == int.MinValue)
                newTapLayout.SetEmptyIndicator(null);

            if (newTapLayout.EmptyIndicator != null)
            {
                // Store old EmptyIndicator for template play
                EmptyIndicator ioEmptyIndicatorTo = EmptyIndicator.Clone(newTapLayout.EmptyIndicator);

                // Insert new EmptyIndicator to get ID
                emptyIndicatorCtl.Insert(newTapLayout.EmptyIndicator);

                EmptyIndicator ioEmptyIndicatorFrom = EmptyIndicator.Clone(newTapLayout.EmptyIndicator);

                Tuple<SmartProduct, SmartProduct> ioItemTuple =
                        new Tuple<SmartProduct, SmartProduct>((SmartProduct)ioEmptyIndicatorTo, (SmartProduct)ioEmptyIndicatorFrom);
                ioTemplateTupleList.Add(ioItemTuple);
            }

            if (newTapLayout.TapPool != null) {
                // The name typed in the tap pool step is kept and restored after
                // CrtTapPoolDrinkArticle, so the user's name wins over whatever that call leaves
                // in it.
                String bkDrinkArticleName = newTapLayout.TapPool.DrinkArticle.Name;
                tapPoolCtl.CrtTapPoolDrinkArticle(newTapLayout.TapPool);
                newTapLayout.TapPool.DrinkArticle.Name = bkDrinkArticleName;

               

                // Lock display and billable key are reset before the clone, so both clones carry
                // the reset values.
                newTapLayout.TapPool.SetLockDisplayLock(0, 0);

                newTapLayout.TapPool.SetBillableKey(null);

                // Store old TapPool for template play
                TapPool ioTapPoolTo = TapPool.Clone(newTapLayout.TapPool);

                // Insert new TapPool to get ID
                tapPoolCtl.Insert(newTapLayout.TapPool, newTapLayout.TapPool.DrinkArticle);

                TapPool ioTapPoolFrom = TapPool.Clone(newTapLayout.TapPool);

                Tuple<SmartProduct, SmartProduct> ioItemTuple =
                        new Tuple<SmartProduct, SmartProduct>((SmartProduct)ioTapPoolTo, (SmartProduct)ioTapPoolFrom);
                ioTemplateTupleList.Add(ioItemTuple);
            }

            // Tap-Layout updaten, damit ID's korrekt sind.

            tapLayoutCtl.Insert(newTapLayout);

            // Reached only after all inserts; the layout insert comes last so it is stored after
            // its components were inserted.
            MyForm.DialogResult = DialogResult.OK;
            MyForm.Close();

            return true;
        }
        #endregion Daten speichern funktion

        /// <summary>
        /// Builds the step order valve, flow counter, empty indicator, tap pool, resetting each
        /// numbered component to int.MinValue; an empty indicator is kept only when a flow counter
        /// exists, otherwise it is removed from the layout.
        /// </summary>
        private List<SmartProduct> GetProductSteps(TapLayout tapLayout)
        {
            List<SmartProduct> tmpList = new List<SmartProduct>();

            // Schritte ggf. auffüllen
            if (tapLayout.Valve != null)
            {
                tapLayout.Valve.Number = int.MinValue;
                tmpList.Add(tapLayout.Valve);
            }
            if (tapLayout.FlowCounter != null)
            {
                tapLayout.FlowCounter.Number = int.MinValue;
                tmpList.Add(tapLayout.FlowCounter);
            }
            if (tapLayout.EmptyIndicator != null)
            {
                if (tapLayout.FlowCounter == null)
                {
                    tapLayout.SetEmptyIndicator(null);
                }
                else
                {
                    tapLayout.EmptyIndicator.Number = int.MinValue;
                    tmpList.Add(tapLayout.EmptyIndicator);
                }
            }
            if (tapLayout.TapPool != null)
            {
                tmpList.Add(tapLayout.TapPool);
            }

            return tmpList;
        }

        // next Item Step
        private void ShowNextItemStep()
        {
            // Wraps to 0 past the end; e.g. with 3 steps, index 2 becomes 3 and then 0.
            actStepIndex++;

            if (actStepIndex >= productSteps.Count)
                actStepIndex = 0;

            ShowActItemStep(true);
        }

        /// <summary>
        /// Displays the current step by its runtime type and sets the button states; the valve
        /// group row is hidden for every type but valve.
        /// </summary>
        private void ShowActItemStep(bool refillCanNode)
        {
            lblValveGroup.Visible = false;
            edtValveGroup.Visible = false;

            if (productSteps[actStepIndex] is Valve)
            {
                ShowStepValve(productSteps[actStepIndex] as Valve, refillCanNode);
                // The group row is shown only when the layout already has a mix valve group.
                lblValveGroup.Visible = (newTapLayout.MixValveGroupId != int.MinValue);
                edtValveGroup.Visible = (newTapLayout.MixValveGroupId != int.MinValue);
                if (edtValveGroup.Visible)
                {
                    edtValveGroup.Value = LastValveGroup;
                }
            }

            if (productSteps[actStepIndex] is FlowCounter)
                ShowStepFlowCounter(productSteps[actStepIndex] as FlowCounter, refillCanNode);

            if (productSteps[actStepIndex] is EmptyIndicator)
                ShowStepEmptyIndicator(productSteps[actStepIndex] as EmptyIndicator, refillCanNode);

            if (productSteps[actStepIndex] is TapPool)
                ShowStepTapPool(productSteps[actStepIndex] as TapPool, refillCanNode);

            // Save only on the last step, Prev not on the first, Next not on the last; e.g. with 3
            // steps at index 1 Save is off and both arrows are on.
            btnSave.Enabled = (actStepIndex == productSteps.Count - 1);
            btnPrev.Enabled = (actStepIndex != 0);
            btnNext.Enabled = (actStepIndex != productSteps.Count - 1);
        }

        // prev Item Step
        private void ShowPrevItemStep()
        {
            // Prev is disabled on the first step, so the decrement normally lands on a valid
            // index.
            actStepIndex--;

            if (actStepIndex < 0)
                actStepIndex = productSteps.Count;

            ShowActItemStep(true);
        }



        /// <summary>
        /// Copies the inputs into the current step's component and validates them; returns false
        /// after showing a message, which stops Next, Prev and Save.
        /// </summary>
        private bool UpdateActItemStep()
        {
            if (actStepIndex < 0 || actStepIndex > productSteps.Count)
            {
                MessageBox.Show(Ausgabetexte.Error + " Das Template kann nicht ausgeführt werden.", Ausgabetexte.DbError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Valve, flow counter and empty indicator are handled here as CAN-addressed
            // components; the tap pool only takes the description as its drink article name.
            if (productSteps[actStepIndex] is SmartCanAddress)
            {
                // getOptVentilGruppe
                if (productSteps[actStepIndex] is Valve)
                {
                    // The valve group is taken over only on the valve step, before the CAN check,
                    // so it is stored even if the CAN check then fails.
                    this.UpdateTapLayout(this.newTapLayout);
                }
                return UpdateStepSmartCanAddress(productSteps[actStepIndex] as SmartCanAddress);
            }

            if (productSteps[actStepIndex] is TapPool)
            {
                (productSteps[actStepIndex] as TapPool).DrinkArticle.Name = edtDescription.Text;
                return true;
            }

            MessageBox.Show(Ausgabetexte.Error + " Unbekannter Fehler im Template.", Ausgabetexte.DbError,
                MessageBoxButtons.OK, MessageBoxIcon.Error);

            return false;
        }

        /// <summary>
        /// Takes the editor's value only when LastValveGroup is in 1..9999, otherwise clears the
        /// group to int.MinValue; e.g. LastValveGroup 3 and editor 5 gives group 5 and
        /// LastValveGroup 5, while LastValveGroup 0 gives int.MinValue.
        /// </summary>
        private void UpdateTapLayout(TapLayout tapLayout)
        {
            if (this.LastValveGroup >= 1 && this.LastValveGroup <= 9999)
            {
                tapLayout.MixValveGroupId = decimal.ToInt32(this.edtValveGroup.Value);
            }
            else
            {
                tapLayout.MixValveGroupId = int.MinValue;
            }

            this.LastValveGroup = tapLayout.MixValveGroupId;
        }

      
        /// <summary>
        /// Requires a selected board; a missing number is accepted only for the "not assigned"
        /// board whose CanNode id is int.MinValue, otherwise a message is shown and false returned.
        /// </summary>
        private bool UpdateStepSmartCanAddress(SmartCanAddress smartCanAddress)
        {
            smartCanAddress.Name = edtDescription.Text;

            CircuitBoard circuitBoard = GetSelectedCircuitBoard();
            if (circuitBoard != null)
            {
                smartCanAddress.SetCanNode(circuitBoard.CanNode);
                // GetDrpValue is given the current number as its fallback.
                smartCanAddress.Number = FormUtils.GetDrpValue(drpCanNodeNumber, smartCanAddress.Number);
                if (smartCanAddress.Number == int.MinValue)
                {
                    if (smartCanAddress.CanNode.Id == int.MinValue)
                        return true;

                    MessageBox.Show(Ausgabetexte.MissingThing_i.Replace("{0}", Ausgabetexte.Number), Ausgabetexte.Error,
                      MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                MessageBox.Show(Ausgabetexte.MissingThing_i.Replace("{0}", Ausgabetexte.CanNode), Ausgabetexte.Error,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }



        /// <summary>
        /// Returns null both when nothing is selected and when the selected item is not a
        /// CircuitBoard.
        /// </summary>
        private CircuitBoard GetSelectedCircuitBoard()
        {
            if (drpCanNode.SelectedItem != null)
                return drpCanNode.SelectedItem as CircuitBoard;

            return null;
        }


        /// <summary>
        /// With refillCanNode the board list is rebuilt for this valve; otherwise only the valve's
        /// node is selected in the existing list. The number list and header are filled only when a
        /// board ends up selected.
        /// </summary>
        private void ShowStepValve(Valve valve, bool refillCanNode)
        {
            edtDescription.Text = valve.Name;
            if (refillCanNode)
                FillDrpValveCanNode(valve);
            else
            {
                UpdateDrpCanNode(valve.CanNode);
            }

            CircuitBoard circuitBoard = GetSelectedCircuitBoard();
            if (circuitBoard != null)
            {
                valve.SetCanNode(circuitBoard.CanNode);
                List<int> availableNumbers = circuitBoard.GetValveCanNodeNumbersAvailable(valve);
                FillDrpCanNodeNumber(new Selector(availableNumbers), valve.Number);
                SetProductStepHeaderText(Ausgabetexte.Valve);
            }
        }

        private void ShowStepFlowCounter(FlowCounter flowCounter, bool refillCanNode)
        {
            edtDescription.Text = flowCounter.Name;
            if (refillCanNode)
                FillDrpValveCanNode(flowCounter);
            else
            {
                UpdateDrpCanNode(flowCounter.CanNode);
            }

            CircuitBoard circuitBoard = GetSelectedCircuitBoard();
            if (circuitBoard != null)
            {
                flowCounter.SetCanNode(circuitBoard.CanNode);
                // Unlike the valve, flow counters and empty indicators are asked for free numbers
                // by their current number.
                List<int> availableNumbers = circuitBoard.GetFlowCounterCanNodeNumbersAvailable(flowCounter.Number);
                FillDrpCanNodeNumber(new Selector(availableNumbers), flowCounter.Number);
                this.SetProductStepHeaderText(Ausgabetexte.FlowCounter);
            }
        }

        private void ShowStepEmptyIndicator(EmptyIndicator emptyIndicator, bool refillCanNode)
        {
            edtDescription.Text = emptyIndicator.Name;
            if (refillCanNode)
                FillDrpEmptyIndicatorCanNode(emptyIndicator);
            else
            {
                UpdateDrpCanNode(emptyIndicator.CanNode);
            }

            CircuitBoard circuitBoard = GetSelectedCircuitBoard();
            if (circuitBoard != null)
            {
                emptyIndicator.SetCanNode(circuitBoard.CanNode);
                // Number filling for empty indicators goes through DropDownUtils and also takes
                // the layout's valve.
                DropDownUtils.FillEmptyIndicatorNo(drpCanNodeNumber, circuitBoard, emptyIndicator, newTapLayout.Valve);
                SetProductStepHeaderText(Ausgabetexte.EmptyIndicator);
            }
        }

        /// <summary>
        /// Called on every board change; refills the number list for the current step's type and
        /// does nothing for a tap pool step.
        /// </summary>
        private void FillDrpCanNodeNumber()
        {
            CircuitBoard circuitBoard = GetSelectedCircuitBoard();

            if (circuitBoard != null)
            {
                if (productSteps[actStepIndex] is Valve)
                {
                    Valve valve = productSteps[actStepIndex] as Valve;
                    FillDrpCanNodeNumber(new Selector(circuitBoard.GetValveCanNodeNumbersAvailable(valve)), valve.Number);
                }

                if (productSteps[actStepIndex] is FlowCounter)
                {
                    FlowCounter flowCounter = productSteps[actStepIndex] as FlowCounter;
                    FillDrpCanNodeNumber(new Selector(circuitBoard.GetFlowCounterCanNodeNumbersAvailable(flowCounter.Number)), flowCounter.Number);
                }

                if (productSteps[actStepIndex] is EmptyIndicator)
                {
                    EmptyIndicator emptyIndicator = productSteps[actStepIndex] as EmptyIndicator;
                    Selector selector = new Selector(circuitBoard.GetEmptyIndicatorCanNodeNumbersAvailable(emptyIndicator.Number));
                    FillDrpCanNodeNumber(selector, emptyIndicator.Number);
                }
            }
        }

        /// <summary>
        /// A tap pool step only shows the drink article name; the CAN drop-downs keep their
        /// previous content.
        /// </summary>
        private void ShowStepTapPool(TapPool tapPool, bool refillCanNode)
        {
            edtDescription.Text = tapPool.DrinkArticle.Name;
            SetProductStepHeaderText(Ausgabetexte.TapPool);
        }

        private void SetProductStepHeaderText(string text)
        {
            lblHeaderTemplateItemStep.Text = text;
            // Shown as one-based position over count; e.g. index 1 of 3 steps shows "2 / 3".
            lblactStep.Text = (actStepIndex + 1).ToString() +
                    " / " + productSteps.Count.ToString();
        }

        #region CanNode Functionen

        /// <summary>
        /// Creates a CAN node in a popup; on OK the current step is redrawn with a rebuilt board
        /// list so the new board can appear, and then the new node is selected.
        /// </summary>
        private void BtnAddCanNode_Click(object sender, EventArgs e)
        {
            SmartUserControl ucCanNode = new UcCanNode
                    (((circuitBoardCtl.GetFactory()) as CircuitBoardFactory)
                    .GetEnumsValvesQuantity());
            SscPopupForm ucCanmemberPopup = new SscPopupForm(MyForm.Icon, Ausgabetexte.CanNode,
                    ucCanNode);
            if (ucCanmemberPopup.ShowDialog(this) == DialogResult.OK)
            {
                CanNode canNode = (CanNode)ucCanNode.SmartProductCompare;
                ShowActItemStep(true);
                UpdateDrpCanNode(canNode);
            }
        }

        private void FillDrpValveCanNode(Valve valve)
        {
            drpCanNode.Items.Clear();
            drpCanNode.Items.AddRange(circuitBoardCtl.GetValveCircuitBoards(valve).ToArray());
            // Items show their DisplayMember property.
            drpCanNode.DisplayMember = "DisplayMember";
            UpdateDrpCanNode(valve.CanNode);
        }

        /// <summary>
        /// Named like the valve overload but lists the flow counter boards.
        /// </summary>
        private void FillDrpValveCanNode(FlowCounter flowCounter)
        {
            drpCanNode.Items.Clear();
            drpCanNode.Items.AddRange(circuitBoardCtl.GetFlowCounterCircuitBoards().ToArray());
            drpCanNode.DisplayMember = "DisplayMember";
            UpdateDrpCanNode(flowCounter.CanNode);
        }

        private void FillDrpEmptyIndicatorCanNode(EmptyIndicator emptyIndicator)
        {
            drpCanNode.Items.Clear();
            // Boards of type HOLZFASS are left out of the empty indicator list.
            drpCanNode.Items.AddRange(circuitBoardCtl.GetEmptyIndicatorsCircuitBoards().Where(x => x.CircuitBoardEnum != CircuitBoardEnum.HOLZFASS).ToArray());

            // Adds a pseudo board with CanNode id int.MinValue labelled as not assigned; choosing
            // it lets the empty indicator step pass without a number and makes SaveData drop the
            // indicator.
            CanNode canNode = new CanNode(int.MinValue);
            canNode.Description = Ausgabetexte.NotAssigned;
            drpCanNode.Items.Add(new CircuitBoard(canNode, CircuitBoardEnum.UNKNOWN));
            drpCanNode.DisplayMember = "DisplayMember";
            UpdateDrpCanNode(emptyIndicator.CanNode);
        }

        /// <summary>
        /// Selects the board of the given node; if none is found, the next board with free numbers
        /// is used. Changing the selection raises SelectedIndexChanged, which refills the number
        /// list.
        /// </summary>
        private void UpdateDrpCanNode(CanNode canNode)
        {
            CircuitBoard circuitBoard = circuitBoardCtl.GetCircuitBoard(canNode, true);
            if (circuitBoard == null)
            {
                circuitBoard = GetNextAvailableCircuitBoard();
            }
            drpCanNode.SelectedItem = circuitBoard;
        }

        /// <summary>
        /// Keeps the current board if it still has free numbers for the current step, else takes
        /// the first listed board that has some; null when none has any.
        /// </summary>
        private CircuitBoard GetNextAvailableCircuitBoard()
        {
            CircuitBoard circuitBoard = GetSelectedCircuitBoard();
            if (circuitBoard != null && GetAvailableCanNodeNumbers(circuitBoard).Count != 0)
                return circuitBoard;

            foreach (Object obj in drpCanNode.Items)
            {
                circuitBoard = obj as CircuitBoard;
                if (GetAvailableCanNodeNumbers(circuitBoard).Count != 0)
                    return circuitBoard;
            }

            return null;
        }

        /// <summary>
        /// Free numbers of the board for the current step's type; an empty list for a null board or
        /// a tap pool step.
        /// </summary>
        private List<int> GetAvailableCanNodeNumbers(CircuitBoard circuitBoard)
        {
            if (circuitBoard != null)
            {
                if (productSteps[actStepIndex] is Valve)
                {
                    Valve valve = productSteps[actStepIndex] as Valve;
                    return circuitBoard.GetValveCanNodeNumbersAvailable(valve);
                }

                if (productSteps[actStepIndex] is FlowCounter)
                {
                    FlowCounter flowCounter = productSteps[actStepIndex] as FlowCounter;
                    return circuitBoard.GetFlowCounterCanNodeNumbersAvailable(flowCounter.Number);
                }

                if (productSteps[actStepIndex] is EmptyIndicator)
                {
                    EmptyIndicator emptyIndicator = productSteps[actStepIndex] as EmptyIndicator;
                    return circuitBoard.GetEmptyIndicatorCanNodeNumbersAvailable(emptyIndicator.Number);
                }
            }
            return new List<int>();
        }

        private void FillDrpCanNodeNumber(Selector selector, int number)
        {
            drpCanNodeNumber.Items.Clear();
            drpCanNodeNumber.Items.AddRange(selector.GetSelectors());
            drpCanNodeNumber.DisplayMember = selector.DisplayMember;
            // Preselects the entry matching the component's number; if none matches, index 0 is
            // requested instead.
            drpCanNodeNumber.SelectedItem = selector.GetSelectorItem(number);
            if (drpCanNodeNumber.SelectedItem == null)
                FormUtils.SetCmbxSelectedIndex(drpCanNodeNumber, 0);
        }

        private void DrpCanNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillDrpCanNodeNumber();
        }
        #endregion CanNode Functionen

        #region prev_next  Button
        /// <summary>
        /// The current step must validate before moving; on failure the user stays on it.
        /// </summary>
        private void BtnPrev_Click(object sender, EventArgs e)
        {
            if (UpdateActItemStep())
            {
                ShowPrevItemStep();
            }
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (UpdateActItemStep())
            {
                ShowNextItemStep();
            }
        }

        #endregion prev_next  Button

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TableLayoutPanel tlpExecuteTemplate;
        private System.Windows.Forms.Label lblTextInput01;
        private System.Windows.Forms.TextBox edtDescription;
        private System.Windows.Forms.Label lblHeaderTemplateItemStep;
        private System.Windows.Forms.Label lblCanMember;
        private System.Windows.Forms.ComboBox drpCanNode;
        private System.Windows.Forms.ComboBox drpCanNodeNumber;
        private System.Windows.Forms.Button btnAddCanNode;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblactStep;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblValveGroup;
        private System.Windows.Forms.NumericUpDown edtValveGroup;

        /// <summary>
        /// Standard designer dispose of the component container before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcTemplatePlayTapLayoutOld));
            this.lblHeader = new System.Windows.Forms.Label();
            this.tlpExecuteTemplate = new System.Windows.Forms.TableLayoutPanel();
            this.lblactStep = new System.Windows.Forms.Label();
            this.lblTextInput01 = new System.Windows.Forms.Label();
            this.edtDescription = new System.Windows.Forms.TextBox();
            this.lblCanMember = new System.Windows.Forms.Label();
            this.drpCanNode = new System.Windows.Forms.ComboBox();
            this.drpCanNodeNumber = new System.Windows.Forms.ComboBox();
            this.btnAddCanNode = new System.Windows.Forms.Button();
            this.lblHeaderTemplateItemStep = new System.Windows.Forms.Label();
            this.lblValveGroup = new System.Windows.Forms.Label();
            this.edtValveGroup = new System.Windows.Forms.NumericUpDown();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tlpExecuteTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtValveGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(461, 40);
            this.lblHeader.TabIndex = 67;
            this.lblHeader.Text = "lblHeader";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpExecuteTemplate
            // 
            this.tlpExecuteTemplate.ColumnCount = 5;
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 189F));
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpExecuteTemplate.Controls.Add(this.lblactStep, 3, 0);
            this.tlpExecuteTemplate.Controls.Add(this.lblTextInput01, 0, 1);
            this.tlpExecuteTemplate.Controls.Add(this.edtDescription, 1, 1);
            this.tlpExecuteTemplate.Controls.Add(this.lblCanMember, 0, 2);
            this.tlpExecuteTemplate.Controls.Add(this.drpCanNode, 1, 2);
            this.tlpExecuteTemplate.Controls.Add(this.drpCanNodeNumber, 2, 2);
            this.tlpExecuteTemplate.Controls.Add(this.btnAddCanNode, 3, 2);
            this.tlpExecuteTemplate.Controls.Add(this.lblHeaderTemplateItemStep, 0, 0);
            this.tlpExecuteTemplate.Controls.Add(this.lblValveGroup, 0, 3);
            this.tlpExecuteTemplate.Controls.Add(this.edtValveGroup, 1, 3);
            this.tlpExecuteTemplate.Location = new System.Drawing.Point(37, 62);
            this.tlpExecuteTemplate.Name = "tlpExecuteTemplate";
            this.tlpExecuteTemplate.RowCount = 5;
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpExecuteTemplate.Size = new System.Drawing.Size(403, 192);
            this.tlpExecuteTemplate.TabIndex = 69;
            // 
            // lblactStep
            // 
            this.lblactStep.BackColor = System.Drawing.SystemColors.Info;
            this.lblactStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblactStep.Location = new System.Drawing.Point(346, 0);
            this.lblactStep.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblactStep.Name = "lblactStep";
            this.lblactStep.Size = new System.Drawing.Size(50, 41);
            this.lblactStep.TabIndex = 73;
            this.lblactStep.Text = "x / y";
            this.lblactStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextInput01
            // 
            this.lblTextInput01.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTextInput01.AutoSize = true;
            this.lblTextInput01.Location = new System.Drawing.Point(3, 55);
            this.lblTextInput01.Name = "lblTextInput01";
            this.lblTextInput01.Size = new System.Drawing.Size(74, 13);
            this.lblTextInput01.TabIndex = 0;
            this.lblTextInput01.Text = "lblTextInput01";
            // 
            // edtDescription
            // 
            this.edtDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpExecuteTemplate.SetColumnSpan(this.edtDescription, 3);
            this.edtDescription.Location = new System.Drawing.Point(94, 51);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new System.Drawing.Size(299, 20);
            this.edtDescription.TabIndex = 2;
            // 
            // lblCanMember
            // 
            this.lblCanMember.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCanMember.AutoSize = true;
            this.lblCanMember.Location = new System.Drawing.Point(3, 96);
            this.lblCanMember.Name = "lblCanMember";
            this.lblCanMember.Size = new System.Drawing.Size(74, 13);
            this.lblCanMember.TabIndex = 10;
            this.lblCanMember.Text = "lblCanMember";
            // 
            // drpCanNode
            // 
            this.drpCanNode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpCanNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpCanNode.FormattingEnabled = true;
            this.drpCanNode.Location = new System.Drawing.Point(94, 92);
            this.drpCanNode.Name = "drpCanNode";
            this.drpCanNode.Size = new System.Drawing.Size(183, 21);
            this.drpCanNode.TabIndex = 7;
            this.drpCanNode.SelectedIndexChanged += new System.EventHandler(this.DrpCanNode_SelectedIndexChanged);
            // 
            // drpCanNodeNumber
            // 
            this.drpCanNodeNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpCanNodeNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpCanNodeNumber.FormattingEnabled = true;
            this.drpCanNodeNumber.Location = new System.Drawing.Point(283, 92);
            this.drpCanNodeNumber.Name = "drpCanNodeNumber";
            this.drpCanNodeNumber.Size = new System.Drawing.Size(60, 21);
            this.drpCanNodeNumber.TabIndex = 8;
            // 
            // btnAddCanNode
            // 
            this.btnAddCanNode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddCanNode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddCanNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddCanNode.BackgroundImage")));
            this.btnAddCanNode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddCanNode.Location = new System.Drawing.Point(349, 91);
            this.btnAddCanNode.Name = "btnAddCanNode";
            this.btnAddCanNode.Size = new System.Drawing.Size(44, 23);
            this.btnAddCanNode.TabIndex = 9;
            this.btnAddCanNode.UseVisualStyleBackColor = true;
            this.btnAddCanNode.Click += new System.EventHandler(this.BtnAddCanNode_Click);
            // 
            // lblHeaderTemplateItemStep
            // 
            this.lblHeaderTemplateItemStep.BackColor = System.Drawing.SystemColors.Info;
            this.tlpExecuteTemplate.SetColumnSpan(this.lblHeaderTemplateItemStep, 3);
            this.lblHeaderTemplateItemStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderTemplateItemStep.Location = new System.Drawing.Point(3, 0);
            this.lblHeaderTemplateItemStep.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblHeaderTemplateItemStep.Name = "lblHeaderTemplateItemStep";
            this.lblHeaderTemplateItemStep.Size = new System.Drawing.Size(343, 41);
            this.lblHeaderTemplateItemStep.TabIndex = 6;
            this.lblHeaderTemplateItemStep.Text = "lblHeaderTemplateItemStep";
            this.lblHeaderTemplateItemStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValveGroup
            // 
            this.lblValveGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValveGroup.AutoSize = true;
            this.lblValveGroup.Location = new System.Drawing.Point(3, 131);
            this.lblValveGroup.Name = "lblValveGroup";
            this.lblValveGroup.Size = new System.Drawing.Size(73, 13);
            this.lblValveGroup.TabIndex = 74;
            this.lblValveGroup.Text = "lblValveGroup";
            // 
            // edtValveGroup
            // 
            this.edtValveGroup.Location = new System.Drawing.Point(94, 126);
            this.edtValveGroup.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edtValveGroup.Name = "edtValveGroup";
            this.edtValveGroup.Size = new System.Drawing.Size(66, 20);
            this.edtValveGroup.TabIndex = 75;
            this.edtValveGroup.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnPrev
            // 
            this.btnPrev.Image = Properties.Resources.Arrow_Left;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(37, 260);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(120, 32);
            this.btnPrev.TabIndex = 70;
            this.btnPrev.Text = "btnPrev";
            this.btnPrev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Image = Properties.Resources.Arrow_right;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.Location = new System.Drawing.Point(320, 260);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(120, 32);
            this.btnNext.TabIndex = 71;
            this.btnNext.Text = "btnNext";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Image = Properties.Resources.Ok_On_16px;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(163, 260);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(151, 32);
            this.btnSave.TabIndex = 72;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Image = Properties.Resources.Abbruch_On_32px;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(339, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 32);
            this.btnCancel.TabIndex = 73;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // UcTemplatePlayTapLayoutOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.tlpExecuteTemplate);
            this.Controls.Add(this.lblHeader);
            this.Name = "UcTemplatePlayTapLayout";
            this.Size = new System.Drawing.Size(461, 387);
            this.tlpExecuteTemplate.ResumeLayout(false);
            this.tlpExecuteTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtValveGroup)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
