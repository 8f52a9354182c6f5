/*
 * Lets the user pick a template, turns it into beverage lines and shows them as a two-level tree:
 * one root node per line, with child nodes for its valve, flow counter, empty indicator and tap
 * pool. The user steps through the child items and edits each one's description, CAN node and CAN
 * node number. The fields actBeverageLines, actBeverageLineToEdit and actSmartProductToEdit hold
 * the shared state. The tree's BeforeSelect handler copies the editor values into the product
 * being left, and AfterSelect then shows the new node. Executing the template validates every
 * line, stops at the first line with errors, and otherwise saves all lines and closes the host
 * form with OK.
 */
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Template;
using ObsaTra.Model.Validater;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Templates
{
    public partial class UcTemplatePlayTapLayout_V2 : SmartUserControl
    {
        private CircuitBoardCtl circuitBoardCtl;
        private SscTemplateCtl sscTemplateCtl;
        private SscTemplateDataCtl sscTemplateDataCtl;
        /// <summary>
        /// Clone of the chosen template; only its DBKey is read, for the form connector.
        /// </summary>
        private SscTemplate selectedTemplate;
        private FormConnector calledByFormConnector;
        /// <summary>
        /// The item and line behind the selected tree node, set in TreeView1_AfterSelect; the
        /// product is null while a line node or no node is selected.
        /// </summary>
        private SmartProduct actSmartProductToEdit = null;
        private BeverageLine actBeverageLineToEdit = null;
        /// <summary>
        /// Lines of the current template; the tree is built from them and the CAN number
        /// availability queries check them for numbers in use.
        /// </summary>
        private List<BeverageLine> actBeverageLines = new List<BeverageLine>();

        private BeverageLinesCtl beverageLinesCtl;
        /// <summary>
        /// Status icon inside the step header; SetError does nothing while this is null, which
        /// holds until the end of the constructor.
        /// </summary>
        private PictureBox sscMessagePicture;
        private BeverageLineValidator beverageLineValidator;

        public UcTemplatePlayTapLayout_V2(Form myForm, FormConnector formConnector)
        {

            InitializeComponent();

            MyForm = myForm;
            // The control adds itself to the host form it was given.
            MyForm.Controls.Add(this);
            this.WikiPage = "Templates";

            calledByFormConnector = formConnector;

            ObsaTra.Formulare.UcSaveExit ucSaveExit = new UcSaveExit();
            ucSaveExit.btnExit.Click += new EventHandler(Exit);
            ucSaveExit.Width = this.Width;
            ucSaveExit.Dock = DockStyle.Bottom;
            ucSaveExit.SetDataChangedControl(true);
            ucSaveExit.SetSaveVisible(false);

            // Panels shrink and the execute button moves up by the bar's height so the
            // bottom-docked save/exit bar does not cover them.
            pnlTree.Height = pnlTree.Height - ucSaveExit.Height;
            pnlStep.Height = pnlStep.Height - ucSaveExit.Height;
            btnExecuteTemplate.Top = btnExecuteTemplate.Top - ucSaveExit.Height;

            SetButtomControl(MyForm, ucSaveExit);

            circuitBoardCtl = this.GetDataLoader().GetCircuitBoardCtl();
            sscTemplateCtl = ObsaTraConfig.Instance.SscTemplateCtl;
            sscTemplateDataCtl = ObsaTraConfig.Instance.SscTemplateDataCtl;
            beverageLinesCtl = new BeverageLinesCtl();
            beverageLineValidator = new BeverageLineValidator();

            FormUtils.SetMainFrameTopScheme(lblHeader, null);
            FormUtils.SetMainFrameMidScheme(this, null);
            FormUtils.ResizeForm(MyForm, this);

            // Connector without a key; CmbxTemplates_SelectedIndexChanged replaces it with one
            // carrying the selected template's key.
            SetFormConnector(new FormConnector(FormConnectorEnum.TEMPLATES, null));

            InitForm();
            TranslateComponent();
            // The filter in FillDrpTemplates reads calledByFormConnector, so the assignment above
            // must come first.
            FillDrpTemplates(formConnector);

            if (cmbxTemplates.Items.Count > 0)
            {
                // Setting the index raises CmbxTemplates_SelectedIndexChanged, which loads the
                // first template's lines into the tree; with no allowed template the tree stays
                // empty and execution is hidden.
                cmbxTemplates.SelectedIndex = 0;
                btnExecuteTemplate.Visible = true;
            }
            else
                btnExecuteTemplate.Visible = false;

            // 40x40 picture at the header's top-left corner, starting with the OK image.
            sscMessagePicture = new PictureBox();
            sscMessagePicture.Size = new Size(40, 40);
            sscMessagePicture.Location = new Point(1, 1);
            sscMessagePicture.Image = Properties.Resources.Ok_On_32px;
            lblHeaderTemplateItemStep.Controls.Add(sscMessagePicture);
        }

        private void InitForm()
        {
            lblHeader.Text = Ausgabetexte.PlayTemplate;
        }

        private void CmbxTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            SscTemplate sscTemplate;

            if (cmbxTemplates.SelectedItem != null)
            {
                sscTemplate = (cmbxTemplates.SelectedItem as SscTemplate);
                // The clone feeds only the connector key; the lines below are built from the
                // object held in the combo box.
                selectedTemplate = SscTemplate.Clone(sscTemplate);
                SetFormConnector(new FormConnector(FormConnectorEnum.TEMPLATES, selectedTemplate.DBKey));

                // Clearing the selection first keeps later write-backs from touching products of
                // the previous template.
                actBeverageLineToEdit = null;
                actSmartProductToEdit = null;
                actBeverageLines = CreateBeverageLines(sscTemplate);
                FillTree(actBeverageLines);
                ShowBeverageStep(null);
            }
        }

        /// <summary>
        /// Loads the template into a TemplateWorker and builds one line per template data step,
        /// from the step's product cast to TapLayout. It then relinks mix partners and puts every
        /// line into new-entry mode.
        /// </summary>
        private List<BeverageLine> CreateBeverageLines(SscTemplate sscTemplate)
        {
            List<BeverageLine> beverageLines = new List<BeverageLine>();
            ObsaTra.Model.Template.TemplateWorker templateWorker = new TemplateWorker();

            templateWorker.LoadTemplate(sscTemplate);

            foreach (SscTemplateData sscTemplateData in ObsaTraConfig.Instance.SscTemplateDataCtl.GetTemplateDataSteps(sscTemplate))
            {
                BeverageLine beverageLine = new BeverageLine(templateWorker.GetTemplateSmartProduct(sscTemplateData) as TapLayout);
                beverageLines.Add(beverageLine);
            }

            // Hier wird der Partner nachgetragen
            foreach (BeverageLine beverageLine in beverageLines)
            {
                // The partner as loaded is swapped for the valve in this list with the same DBKey,
                // so partners point at objects that are edited and saved together; with no match
                // MixPartner becomes null.
                if (beverageLine.Valve != null && beverageLine.Valve.MixPartner != null)
                    beverageLine.Valve.MixPartner = SearchMixPartner(beverageLines, beverageLine.Valve.MixPartner.DBKey);
            }

            // Runs after all partners are linked, once per line.
            foreach (BeverageLine beverageLine in beverageLines)
                beverageLine.SetNewEntryMode();

            return beverageLines;
        }

        /// <summary>
        /// Linear search returning the first valve whose DBKey equals the key, or null.
        /// </summary>
        private Valve SearchMixPartner(List<BeverageLine> beverageLines, DBKey dBKey)
        {
            foreach (BeverageLine beverageLine in beverageLines)
            {
                if (beverageLine.Valve != null && beverageLine.Valve.DBKey.Equals(dBKey))
                    return beverageLine.Valve;
            }

            return null;
        }

        private void FillDrpTemplates(FormConnector formConnector)
        {
            ObsaTra.Model.Mux.MuxTemplate muxTemplate = new MuxTemplate();

            cmbxTemplates.Items.Clear();
            // Only templates that MuxTemplate allows for the connector the control was opened with
            // are offered.
            foreach (SscTemplate sscTemplate in sscTemplateCtl.GetReservoir().GetSmartProducts())
                if (muxTemplate.AllowedForFormPlay(sscTemplate, calledByFormConnector))
                    cmbxTemplates.Items.Add(sscTemplate);

            // The combo box shows each template's Description property.
            cmbxTemplates.DisplayMember = "Description";
        }

        private void TranslateComponent()
        {
            lblDescription.Text = Ausgabetexte.Description;
            btnExecuteTemplate.Text = Ausgabetexte.PlayTemplate;
            lblTextInput01.Text = Ausgabetexte.Description;
            lblValveGroup.Text = Ausgabetexte.ValveGroup;
            lblCanMember.Text = Ausgabetexte.CanAddress;
        }

        /// <summary>
        /// Nothing here goes through the save/exit bar; lines are saved only in
        /// BtnExecuteTemplate_Click, so this always reports no change and SaveData always reports
        /// success.
        /// </summary>
        internal override bool DataChanged()
        {
            return false;
        }

        protected override void UpdateData()
        {
        }

        public override bool SaveData()
        {
            return true;
        }

        /// <summary>
        /// Root nodes carry a BeverageLine in Tag, and child nodes carry the component itself.
        /// TreeView1_AfterSelect and the Prev/Next navigation tell the two levels apart by Parent
        /// being null. The child order here, valve, flow counter, empty indicator and then tap
        /// pool, is the stepping order.
        /// </summary>
        private void FillTree(List<BeverageLine> beverageLines)
        {
            treeView1.Nodes.Clear();

            foreach (BeverageLine beverageLine in beverageLines)
            {
                TreeNode tnBLine = new TreeNode(beverageLine.Name);
                tnBLine.Tag = beverageLine;

                if (beverageLine.Valve != null)
                    tnBLine.Nodes.Add(CrtTreeNode(beverageLine.Valve, beverageLine.Valve.Name, Ausgabetexte.Valve));

                if (beverageLine.FlowCounter != null)
                    tnBLine.Nodes.Add(CrtTreeNode(beverageLine.FlowCounter, beverageLine.FlowCounter.Name, Ausgabetexte.FlowCounter));

                if (beverageLine.EmptyIndicator != null)
                    tnBLine.Nodes.Add(CrtTreeNode(beverageLine.EmptyIndicator, beverageLine.EmptyIndicator.Name, Ausgabetexte.EmptyIndicator));

                // The tap pool node gets the fixed name "TapPool".
                if (beverageLine.TapPool != null)
                    tnBLine.Nodes.Add(CrtTreeNode(beverageLine.TapPool, "TapPool", Ausgabetexte.TapPool));

                treeView1.Nodes.Add(tnBLine);
            }


            treeView1.ExpandAll();
        }

        private TreeNode CrtTreeNode(SmartProduct smartProduct, string name, string typ)
        {
            // The node text is the type label, a space, and then the name.
            TreeNode treeNode = new TreeNode(typ + " " + name);
            treeNode.Tag = smartProduct;
            return treeNode;
        }

        /// <summary>
        /// Shown for a line node or for no node: the item editors are hidden; with a line, the
        /// whole line is validated and the result is shown in the header.
        /// </summary>
        private void ShowBeverageStep(BeverageLine beverageLine)
        {
            SetVisible(false);

            if (beverageLine == null)
            {
                // Passing null hides the header too, as after a template change.
                lblHeaderTemplateItemStep.Visible = false;
                return;
            }

            lblHeaderTemplateItemStep.Visible = true;
            // The header text must be set before SetError, because SetError appends the messages
            // to it.
            SetProductStepHeaderText(beverageLine.Name);
            beverageLine.Validate(beverageLineValidator);
            SetError(beverageLine.SscMessageContainer, beverageLine, false);
        }

        private void SetVisible(bool visible)
        {
            lblTextInput01.Visible = visible;
            edtDescription.Visible = visible;
            lblCanMember.Visible = visible;
            drpCanNode.Visible = visible;
            drpCanNodeNumber.Visible = visible;
            btnAddCanNode.Visible = visible;
            lblValveGroup.Visible = visible;
            edtValveGroup.Visible = visible;
        }

        /// <summary>
        /// Shows the item editors. The valve group fields appear only for a valve whose line has a
        /// group. Each ShowStep method fills the dropdowns, writes the values back at once and
        /// validates.
        /// </summary>
        private void ShowItemStep(SmartProduct smartProduct, BeverageLine beverageLine)
        {
            SetVisible(true);

            lblHeaderTemplateItemStep.Visible = true;
            lblValveGroup.Visible = false;
            edtValveGroup.Visible = false;

            // With no product the editors stay visible with whatever they last held.
            if (smartProduct == null)
                return;

            if (smartProduct is Valve)
            {
                ShowStepValve(beverageLine, smartProduct as Valve);
                // int.MinValue in MixValveGroupId marks a line without a valve group.
                lblValveGroup.Visible = beverageLine.MixValveGroupId != int.MinValue;
                edtValveGroup.Visible = beverageLine.MixValveGroupId != int.MinValue;

                if (edtValveGroup.Visible)
                    FormUtils.SetDrpValue(edtValveGroup, beverageLine.MixValveGroupId);
            }

            if (smartProduct is FlowCounter)
                ShowStepFlowCounter(beverageLine, smartProduct as FlowCounter);

            if (smartProduct is EmptyIndicator)
                ShowStepEmptyIndicator(beverageLine, smartProduct as EmptyIndicator);

            if (smartProduct is TapPool)
                ShowStepTapPool(beverageLine, smartProduct as TapPool);
        }

        /// <summary>
        /// At the first item of a line this moves to the previous root node, which shows that
        /// line's step rather than its last item; at the very first item nothing changes.
        /// </summary>
        private void ShowPrevItemStep()
        {
            if (treeView1.SelectedNode.PrevNode != null)
                treeView1.SelectedNode = treeView1.SelectedNode.PrevNode;
            else
            {
                TreeNode treeNodeBev = treeView1.SelectedNode.Parent;
                if (treeNodeBev != null && treeNodeBev.PrevNode != null)
                    treeView1.SelectedNode = treeNodeBev.PrevNode;
            }
        }

        /// <summary>
        /// This is reached only with an item node selected, since BtnNext_Click checks
        /// UpdateActItemStep first. After the last item of a line it moves to the first item of the
        /// next line; after the last line it falls back to the first child of the first root node.
        /// </summary>
        private void ShowNextItemStep()
        {
            if (treeView1.SelectedNode.NextNode != null)
                treeView1.SelectedNode = treeView1.SelectedNode.NextNode;
            else
            {
                TreeNode next = null;
                TreeNode treeNodeBevNext = treeView1.SelectedNode.Parent;

                if (treeNodeBevNext != null && treeNodeBevNext.NextNode != null)
                {
                    treeNodeBevNext = treeNodeBevNext.NextNode;
                    if (treeNodeBevNext != null)
                        next = treeNodeBevNext.FirstNode;
                }

                // Wraps to the first item of the first line when there is no next line. Example:
                // with lines A (valve, flow counter) and B (valve), A's flow counter leads to B's
                // valve, and B's valve leads back to A's valve.
                if (next == null)
                    next = treeView1.Nodes[0].FirstNode;

                treeView1.SelectedNode = next;
            }
        }

        /// <summary>
        /// Copies the editor values into the product and returns false only for a null product, so
        /// Prev/Next move even when nothing was copied. Valve, flow counter and empty indicator are
        /// updated only when a board is available. GetSelectedCircuitBoard may select the first
        /// board as a side effect.
        /// </summary>
        private bool UpdateActItemStep(BeverageLine beverageLine, SmartProduct smartProduct)
        {
            if (smartProduct == null)
                return false;

            CircuitBoard circuitBoard = GetSelectedCircuitBoard();

            if (smartProduct is Valve && circuitBoard != null)
            {
                Valve valve = smartProduct as Valve;
                valve.ModuleNr = ObsaTra.DataManager.DataLoaderFactory.Instance.GetActiveModuleNr();
                valve.Name = edtDescription.Text;
                valve.SetCanNode(circuitBoard.CanNode);
                valve.Number = FormUtils.GetDrpValue(drpCanNodeNumber, valve.Number);
                // The group is written only while its field is shown, that is, for a valve whose
                // line has a group.
                if (edtValveGroup.Visible)
                    beverageLine.MixValveGroupId = (int)edtValveGroup.Value;
            }

            if (smartProduct is FlowCounter && circuitBoard != null)
            {
                FlowCounter flowCounter = smartProduct as FlowCounter;
                flowCounter.ModuleNr = ObsaTra.DataManager.DataLoaderFactory.Instance.GetActiveModuleNr();
                flowCounter.Name = edtDescription.Text;
                flowCounter.SetCanNode(circuitBoard.CanNode);
                flowCounter.Number = FormUtils.GetDrpValue(drpCanNodeNumber, flowCounter.Number);
            }

            if (smartProduct is EmptyIndicator && circuitBoard != null)
            {
                EmptyIndicator emptyIndicator = smartProduct as EmptyIndicator;
                emptyIndicator.ModuleNr = ObsaTra.DataManager.DataLoaderFactory.Instance.GetActiveModuleNr();
                emptyIndicator.Name = edtDescription.Text;
                emptyIndicator.SetCanNode(circuitBoard.CanNode);
                emptyIndicator.Number = FormUtils.GetDrpValue(drpCanNodeNumber, emptyIndicator.Number);
            }

            // A tap pool has no CAN node: only the module number and its drink article's name are
            // taken, with or without a board.
            if (smartProduct is TapPool)
            {
                (smartProduct as TapPool).ModuleNr = ObsaTra.DataManager.DataLoaderFactory.Instance.GetActiveModuleNr();
                (smartProduct as TapPool).DrinkArticle.Name = edtDescription.Text;
            }

            return true;
        }

        /// <summary>
        /// Returns the selected board. If none is selected, it selects the first item, which raises
        /// DrpCanNode_SelectedIndexChanged and refills the numbers, and returns that item. Returns
        /// null for an empty list.
        /// </summary>
        private CircuitBoard GetSelectedCircuitBoard()
        {
            if (drpCanNode.SelectedItem != null)
                return drpCanNode.SelectedItem as CircuitBoard;
            else if (drpCanNode.Items != null && drpCanNode.Items.Count > 0)
            {
                drpCanNode.SelectedItem = drpCanNode.Items[0];
                return drpCanNode.SelectedItem as CircuitBoard;
            }
            else
                return null;
        }

        /// <summary>
        /// The valve takes the chosen board's CAN node, and the numbers list offers only those free
        /// for this valve among all lines. UpdateActItemStep then stores board and number right
        /// away, so a valve that is only viewed is still changed.
        /// </summary>
        private void ShowStepValve(BeverageLine beverageLine, Valve valve)
        {
            edtDescription.Text = valve.Name;
            FillDrpValveCanNode(valve);

            CircuitBoard circuitBoard = GetSelectedCircuitBoard();
            if (circuitBoard != null)
            {
                valve.SetCanNode(circuitBoard.CanNode);
                FillDrpCanNodeNumber(new Selector(circuitBoard.GetValveCanNodeNumbersAvailable(valve, actBeverageLines)), valve.Number);
                // The header shows the translated valve type only when a board exists; otherwise
                // it keeps its previous text.
                SetProductStepHeaderText(Util.EnumTranslate(valve.Type));
            }

            UpdateActItemStep(beverageLine, valve);
            SetError(new ValveValidator(), valve);
        }

        private void ShowStepFlowCounter(BeverageLine beverageLine, FlowCounter flowCounter)
        {
            edtDescription.Text = flowCounter.Name;
            FillDrpValveCanNode(flowCounter);

            CircuitBoard circuitBoard = GetSelectedCircuitBoard();
            if (circuitBoard != null)
            {
                flowCounter.SetCanNode(circuitBoard.CanNode);
                // Unlike the valve query, this one gets only the counter's current number together
                // with all lines.
                FillDrpCanNodeNumber(new Selector(circuitBoard.GetFlowCounterCanNodeNumbersAvailable(flowCounter.Number, actBeverageLines)), flowCounter.Number);
                SetProductStepHeaderText(Ausgabetexte.FlowCounter);
            }

            UpdateActItemStep(beverageLine, flowCounter);
            SetError(new FlowCounterValidator(), flowCounter);
        }

        private void ShowStepEmptyIndicator(BeverageLine beverageLine, EmptyIndicator emptyIndicator)
        {
            edtDescription.Text = emptyIndicator.Name;
            FillDrpEmptyIndicatorCanNode(emptyIndicator);

            CircuitBoard circuitBoard = GetSelectedCircuitBoard();
            if (circuitBoard != null)
            {
                emptyIndicator.SetCanNode(circuitBoard.CanNode);
                // Empty indicator numbers come from DropDownUtils, which is also given the line's
                // valve.
                DropDownUtils.FillEmptyIndicatorNo(drpCanNodeNumber, circuitBoard, emptyIndicator, beverageLine.Valve);
                SetProductStepHeaderText(Ausgabetexte.EmptyIndicator);
            }

            UpdateActItemStep(beverageLine, emptyIndicator);
            SetError(new EmptyIndicatorValidator(), emptyIndicator);
        }

        /// <summary>
        /// A tap pool has no CAN selection; the description edits its drink article's name.
        /// </summary>
        private void ShowStepTapPool(BeverageLine beverageLine, TapPool tapPool)
        {
            edtDescription.Text = tapPool.DrinkArticle.Name;
            SetProductStepHeaderText(Ausgabetexte.TapPool);
            UpdateActItemStep(beverageLine, tapPool);
            SetError(new TapPoolValidator(), tapPool);
        }

        private void SetProductStepHeaderText(string text)
        {
            lblHeaderTemplateItemStep.Text = text;
        }

        /// <summary>
        /// Refills the numbers for the board now selected, choosing the query by the type of
        /// actSmartProductToEdit, not by an argument. For a tap pool or no product the list is left
        /// as it is.
        /// </summary>
        private void FillDrpCanNodeNumber(List<BeverageLine> beverageLines)
        {
            CircuitBoard circuitBoard = GetSelectedCircuitBoard();
            if (circuitBoard != null)
            {
                if (actSmartProductToEdit is Valve)
                {
                    Valve valve = actSmartProductToEdit as Valve;
                    FillDrpCanNodeNumber(new Selector(circuitBoard.GetValveCanNodeNumbersAvailable(valve, beverageLines)), valve.Number);
                }
                if (actSmartProductToEdit is FlowCounter)
                {
                    FlowCounter flowCounter = actSmartProductToEdit as FlowCounter;
                    FillDrpCanNodeNumber(new Selector(circuitBoard.GetFlowCounterCanNodeNumbersAvailable(flowCounter.Number, beverageLines)), flowCounter.Number);
                }
                if (actSmartProductToEdit is EmptyIndicator)
                {
                    EmptyIndicator emptyIndicator = actSmartProductToEdit as EmptyIndicator;
                    // The empty indicator availability query is used here, not the DropDownUtils
                    // call used in ShowStepEmptyIndicator.
                    Selector selectCanNodeNumbers = new Selector(circuitBoard.GetEmptyIndicatorCanNodeNumbersAvailable(emptyIndicator.Number, beverageLines));
                    FillDrpCanNodeNumber(selectCanNodeNumbers, emptyIndicator.Number);
                }
            }
        }

        private void FillDrpValveCanNode(Valve valve)
        {
            // Clearing the items drops the selection; UpdateDrpCanNode selects one again
            // afterwards.
            drpCanNode.Items.Clear();
            drpCanNode.Items.AddRange(circuitBoardCtl.GetValveCircuitBoards(valve).ToArray());
            // Items are shown through their property named DisplayMember.
            drpCanNode.DisplayMember = "DisplayMember";
            UpdateDrpCanNode(valve.CanNode);
        }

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
            // Boards of kind HOLZFASS are left out.
            drpCanNode.Items.AddRange(circuitBoardCtl.GetEmptyIndicatorsCircuitBoards().Where(x => x.CircuitBoardEnum != CircuitBoardEnum.HOLZFASS).ToArray());

            // Adds a "not assigned" entry, an UNKNOWN board around CAN node int.MinValue, so an
            // empty indicator can stay without a board.
            CanNode noCanNode = new CanNode(int.MinValue);
            noCanNode.Description = Ausgabetexte.NotAssigned;
            drpCanNode.Items.Add(new CircuitBoard(noCanNode, CircuitBoardEnum.UNKNOWN));

            drpCanNode.DisplayMember = "DisplayMember";
            UpdateDrpCanNode(emptyIndicator.CanNode);
        }

        private void FillDrpCanNodeNumber(Selector selector, int number)
        {
            drpCanNodeNumber.Items.Clear();
            drpCanNodeNumber.Items.AddRange(selector.GetSelectors());
            drpCanNodeNumber.DisplayMember = selector.DisplayMember;
            // Preselects the entry matching the product's current number, or else the first entry.
            drpCanNodeNumber.SelectedItem = selector.GetSelectorItem(number);

            if (drpCanNodeNumber.SelectedItem == null)
                FormUtils.SetCmbxSelectedIndex(drpCanNodeNumber, 0);
        }

        /// <summary>
        /// Selects the board registered for the node; if there is none, it falls back to the next
        /// board with free numbers.
        /// </summary>
        private void UpdateDrpCanNode(CanNode canNode)
        {
            CircuitBoard circuitBoard = circuitBoardCtl.GetCircuitBoard(canNode, true);

            if (circuitBoard == null)
                circuitBoard = GetNextAvailableCircuitBoard();

            drpCanNode.SelectedItem = circuitBoard;
        }

        /// <summary>
        /// Keeps the current board when it still has free numbers for the edited product, else
        /// takes the first listed board that has some, else null. For a tap pool or no product
        /// every count is 0, so the result is null.
        /// </summary>
        private CircuitBoard GetNextAvailableCircuitBoard()
        {
            CircuitBoard circuitBoard = GetSelectedCircuitBoard();

            if (circuitBoard != null && GetAvailableCanNodeNumbers(circuitBoard).Count > 0)
                return circuitBoard;

            foreach (Object obj in drpCanNode.Items)
            {
                circuitBoard = obj as CircuitBoard;

                if (GetAvailableCanNodeNumbers(circuitBoard).Count > 0)
                    return circuitBoard;
            }

            return null;
        }

        /// <summary>
        /// Picks the availability query by the type of actSmartProductToEdit; a null board or any
        /// other type gives an empty list.
        /// </summary>
        private List<int> GetAvailableCanNodeNumbers(CircuitBoard circuitBoard)
        {
            if (circuitBoard != null)
            {
                if (actSmartProductToEdit is Valve)
                {
                    Valve valve = actSmartProductToEdit as Valve;
                    return circuitBoard.GetValveCanNodeNumbersAvailable(valve, actBeverageLines);
                }
                if (actSmartProductToEdit is FlowCounter)
                {
                    FlowCounter flowCounter = actSmartProductToEdit as FlowCounter;
                    return circuitBoard.GetFlowCounterCanNodeNumbersAvailable(flowCounter.Number, actBeverageLines);
                }
                if (actSmartProductToEdit is EmptyIndicator)
                {
                    EmptyIndicator emptyIndicator = actSmartProductToEdit as EmptyIndicator;
                    return circuitBoard.GetEmptyIndicatorCanNodeNumbersAvailable(emptyIndicator.Number, actBeverageLines);
                }
            }
            return new List<int>();
        }

        private void BtnAddCanNode_Click(object sender, EventArgs e)
        {
            CircuitBoardFactory circuitBoardFactory = circuitBoardCtl.GetFactory() as CircuitBoardFactory;
            SmartUserControl ucCanNode = new UcCanNode(circuitBoardFactory.GetEnumsValvesQuantity());
            SscPopupForm sscPopupForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.CanNode, ucCanNode);

            // Nothing changes when the popup is cancelled.
            if (sscPopupForm.ShowDialog(this) == DialogResult.OK)
            {
                // The popup's control returns the created CAN node through SmartProductCompare.
                CanNode newCanNode = (CanNode)ucCanNode.SmartProductCompare;
                // The item is shown again first, which rebuilds the board list so the new board
                // can appear; selecting the new node must come after that, or the rebuild would
                // replace the selection.
                ShowItemStep(actSmartProductToEdit, actBeverageLineToEdit);
                // The product takes this board only at the next write-back, through BeforeSelect,
                // Prev/Next or execution.
                UpdateDrpCanNode(newCanNode);
            }
        }

        private void DrpCanNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillDrpCanNodeNumber(actBeverageLines);
        }

        /// <summary>
        /// Writes the editor back first; moves only when an item is being edited.
        /// </summary>
        private void BtnPrev_Click(object sender, EventArgs e)
        {
            if (UpdateActItemStep(actBeverageLineToEdit, actSmartProductToEdit))
                ShowPrevItemStep();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (UpdateActItemStep(actBeverageLineToEdit, actSmartProductToEdit))
                ShowNextItemStep();
        }

        private void TreeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Runs before actSmartProductToEdit changes, so the values go into the product being
            // left; it also runs for selections made in code.
            UpdateActItemStep(actBeverageLineToEdit, actSmartProductToEdit);
        }

        private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode treeNode = treeView1.SelectedNode;

            if (treeNode != null)
            {
                TreeNode treeNodeBev = treeView1.SelectedNode.Parent;

                if (treeNodeBev == null)
                {
                    // A root node means a line: the product is cleared, so write-backs stop until
                    // an item is picked.
                    actBeverageLineToEdit = treeNode.Tag as BeverageLine;
                    actSmartProductToEdit = null;
                    ShowBeverageStep(treeNode.Tag as BeverageLine);
                }
                else
                {
                    actBeverageLineToEdit = treeNodeBev.Tag as BeverageLine;

                    if (actBeverageLineToEdit != null)
                    {
                        actBeverageLineToEdit = treeNodeBev.Tag as BeverageLine;
                        actSmartProductToEdit = treeNode.Tag as SmartProduct;
                        ShowItemStep(actSmartProductToEdit, actBeverageLineToEdit);
                    }
                }
            }
        }

        private void BtnExecuteTemplate_Click(object sender, EventArgs e)
        {
            SscMessageContainer sscMsgContainer = new SscMessageContainer();

            // The item still open is written back so its last edits count in validation.
            UpdateActItemStep(actBeverageLineToEdit, actSmartProductToEdit);
            foreach (BeverageLine beverageLine in actBeverageLines)
            {
                // Lines are checked in list order; warnings and infos do not block.
                beverageLine.Validate(beverageLineValidator);
                if (beverageLine.SscMessageContainer.HasError())
                {
                    // The failing line is selected and then shown directly as well, because
                    // reselecting the node already selected raises no AfterSelect.
                    SelectBeverageStep(beverageLine);
                    ShowBeverageStep(beverageLine);
                    return;
                }
            }

            // Saving begins only once every line has passed, so one failing line leaves all lines
            // unsaved.
            foreach (BeverageLine beverageLine in actBeverageLines)
                beverageLinesCtl.SaveBeverageLine(beverageLine);

            MyForm.DialogResult = DialogResult.OK;
            MyForm.Close();
        }

        /// <summary>
        /// This walks the root nodes from the first one and stops at the first one without a Tag. When no
        /// node matches, the selection is left as is.
        /// </summary>
        private void SelectBeverageStep(BeverageLine item)
        {
            TreeNode treeNode = treeView1.Nodes.Count > 0 ? treeView1.Nodes[0] : null;

            while (treeNode != null && treeNode.Tag != null)
            {
                if ((treeNode.Tag as BeverageLine).Equals(item))
                {
                    treeView1.SelectedNode = treeNode;
                    return;
                }

                treeNode = treeNode.NextNode;
            }
        }

        internal void SetError(SscValidator sscValidator, SmartProduct smartProduct)
        {
            // Validates a single product and shows the result.
            SetError(sscValidator.Validate(smartProduct), smartProduct, false);
        }

        /// <summary>
        /// The icon follows the most severe message, error over warning over info over OK. Messages
        /// are appended to the current header text, and a null container resets the icon to OK
        /// without touching the text.
        /// </summary>
        internal void SetError(SscMessageContainer sscMsgContainer, SmartProduct smartProduct, bool showProductId = true)
        {
            if (sscMessagePicture == null)
                return;

            if (sscMsgContainer == null)
            {
                sscMessagePicture.Image = Properties.Resources.Ok_On_32px;
                return;
            }

            if (sscMsgContainer.HasError())
            {
                sscMessagePicture.Image = Properties.Resources.Error_On_32px;
                // Errors and warnings both use GetMessageErrorWarning(false); infos use
                // GetMessageInfo.
                lblHeaderTemplateItemStep.Text = lblHeaderTemplateItemStep.Text + sscMsgContainer.GetMessageErrorWarning(false);
            }
            else if (sscMsgContainer.HasWarning())
            {
                sscMessagePicture.Image = Properties.Resources.Warning_On_32px;
                lblHeaderTemplateItemStep.Text = lblHeaderTemplateItemStep.Text + sscMsgContainer.GetMessageErrorWarning(false);
            }
            else if (sscMsgContainer.HasInfo())
            {
                sscMessagePicture.Image = Properties.Resources.Info_On_32px;
                lblHeaderTemplateItemStep.Text = lblHeaderTemplateItemStep.Text + sscMsgContainer.GetMessageInfo();
            }
            else
                sscMessagePicture.Image = Properties.Resources.Ok_On_32px;
        }
    }
}
