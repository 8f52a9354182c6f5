/*
 * Edits one scale record. LoadData puts a working copy of the stored scale into cloneScale, or a
 * freshly initialised scale for a new entry. DisplayData fills the controls from it, UpdateData
 * writes the controls back, and SaveData validates and inserts or updates it through scaleCtl. For
 * modes where MuxScale.UsesKey holds, a key travels alongside in cloneKey, oldKey and the _Key
 * methods; it carries a price, a time window, restrictions and a grid of additional valid
 * articles, and is saved after the scale. The chosen mode decides which controls and tabs are
 * shown, and the popup constructors close their host form with OK after a save.
 */
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.InitData;
using ObsaTra.Model.Validater;
using ObsaTra.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;

namespace ObsaTra.Formulare.SystemComponents
{
    /// <summary>
    /// Relies on the SmartUserControl members FormConnector, NewEntryMode, PopupMode, MyForm,
    /// SmartProductCompare and formComponentTracker, which the methods below read and set.
    /// </summary>
    public class UcScales : SmartUserControl
    {
        /// <summary>
        /// Only the constructor taking a FormConnector creates the header and the footer. The two
        /// popup constructors leave both null, which is why SetNewEditMode, DisplayData, SetVisible
        /// and DataValid_Key check them before use.
        /// </summary>
        private readonly UcHeader ucHeader;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;

        /// <summary>
        /// Both controllers are fetched in InitForm before LoadData runs. The scale door reservoir
        /// feeds drpScaleDoor, filtered to the scale's module.
        /// </summary>
        private ObsaTra.Model.DataCtl.ScaleCtl scaleCtl;
        private ObsaTra.Model.DataCtl.ScaleDoorCtl scaleDoorCtl;

        /// <summary>
        /// Each RangeValue wraps a range read from SysParams under the given name. LoadData copies
        /// the scale's value into Value, and DisplayData shows it through ToString. UpdateData
        /// parses the text box back with SetValue and stores the returned value. TranslateComponent
        /// prints Min and Max in the matching info label.
        /// </summary>
        private readonly RangeValue RelevanceThresholdDigits = new RangeValue(SysParams.GetRange<Range>("RelevanceThresholdDigits"));
        private readonly RangeValue RelevanceTimeoutSeconds = new RangeValue(SysParams.GetRange<Range>("RelevanceTimeoutSeconds"));
        private readonly RangeValue ValidityThresholdDigits = new RangeValue(SysParams.GetRange<Range>("ValidityThresholdDigits"));
        private readonly RangeValue DriftThresholdDigits = new RangeValue(SysParams.GetRange<Range>("DriftThresholdDigits"));
        private readonly RangeValue DriftLimitMl = new RangeValue(SysParams.GetRange<Range>("DriftLimitMl"));
        private readonly RangeValue DigitsPerContentUnit = new RangeValue(SysParams.GetRange<Range>("DigitsPerContentUnit"));
        private readonly RangeValue Capacity = new RangeValue(SysParams.GetRange<Range>("Capacity"));

        /// <summary>
        /// Working copy that every display, update and save step reads and writes. It is null when
        /// no record is selected, after a successful delete, and briefly after a new entry is
        /// saved; most methods return early in that case.
        /// </summary>
        private Model.Data.Scale cloneScale;

        /// <summary>
        /// Source of the scale circuit boards for drpCanMember and of the board whose free numbers
        /// FillNo lists.
        /// </summary>
        private ObsaTra.Model.DataCtl.CanNodeCtl canNodeCtl;
        private ObsaTra.Model.DataCtl.CircuitBoardCtl circuitBoardCtl;

        /// <summary>
        /// Lists the container scale pools of the scale's module for drpContainerScalePool.
        /// </summary>
        private ObsaTra.Model.DataCtl.ContainerScalePoolCtl containerScalePoolCtl;

        /// <summary>
        /// Supplies the full drink article list to both article selection dialogs. It also supplies
        /// fresh article data after BtnEditArtikel's popup closes with OK.
        /// </summary>
        private ObsaTra.Model.DataCtl.DrinkArticleCtl drinkArticleCtl;

        // Weitere gültige Kredite
        private ObsaTra.Model.DataCtl.AdditionalValidArticleCtl additionalValidArticleCtl;

        // Taste
        private readonly ToolStripMenuItem tsmiAddKey = new ToolStripMenuItem();
        private readonly ToolStripMenuItem tsmiDeleteKey = new ToolStripMenuItem();

        // Weitere gültige Kredite
        private readonly ToolStripMenuItem tsmiAddArticle = new ToolStripMenuItem();
        /// <summary>
        /// Both article menu items are placed into the single context menu that
        /// AddContextMenuAdditionalArticle attaches to every grid column.
        /// </summary>
        private readonly ToolStripMenuItem tsmiDeleteArticle = new ToolStripMenuItem();

        // Taste
        private Key cloneKey;
        /// <summary>
        /// Snapshot taken with Key.Clone right after cloneKey is loaded. DataChanged_Key compares
        /// against it, and SaveGeneralCargoKey receives it as the previous state of the key.
        /// </summary>
        private Key oldKey;

        // Weitere gültige Kredite
        private List<GridAdditionalValidArticle> cloneAdditionalValidArticls;
        private DataGridViewCellEventArgs mouseLocation;
        /// <summary>
        /// Key.Equals does not see the grid, so this flag is how DataChanged_Key learns about added
        /// or removed additional articles. Every add and delete path sets it, and LoadData_Key
        /// resets it.
        /// </summary>
        private bool additionalArticleChanged = false;
        /// <summary>
        /// The delete image button is the third column that FillAdditionalArticlesGrid adds, after
        /// the name and PLU columns. If that column order changes, this index must change with it,
        /// or clicks will delete from the wrong column.
        /// </summary>
        private const int indexAdditionalArticleDelete = 2;

        /// <summary>
        /// Embedded variant inside the main frame. The footer and header must exist before
        /// InitForm, because LoadData and DisplayData use them. InitializeComponent must run first
        /// so that the controls they fill exist.
        /// </summary>
        public UcScales(FormConnector formConnector)
        {
            InitializeComponent();

            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);
            InitForm(formConnector);
        }

        /// <summary>
        /// Popup variant for editing an existing scale, with no header or footer. PopupMode and
        /// NewEntryMode are set before InitForm because LoadData branches on NewEntryMode, and
        /// SaveData closes MyForm in popup mode.
        /// </summary>
        public UcScales(Model.Data.Scale scale)
        {
            InitializeComponent();
            FormConnector formConnector = new FormConnector(FormConnectorEnum.SCALES, scale.DBKey);
            PopupMode = true;
            NewEntryMode = false;
            InitForm(formConnector);
            InitFirstFocused(edtName);
        }

        /// <summary>
        /// Popup variant for creating a scale. The FormConnector has no DBKey, and NewEntryMode
        /// makes LoadData build a new scale instead of cloning a stored one.
        /// </summary>
        public UcScales()
        {
            InitializeComponent();
            FormConnector formConnector = new FormConnector(FormConnectorEnum.SCALES, null);
            PopupMode = true;
            NewEntryMode = true;
            InitForm(formConnector);
            InitFirstFocused(edtName);
        }

        /// <summary>
        /// The Contains check lets this run any number of times; removing a page that is already
        /// gone is skipped.
        /// </summary>
        private void RemovePage2()
        {
            if (tabControl1.TabPages.Contains(tabPage2))
            {
                tabControl1.TabPages.Remove(tabPage2);
            }
        }

        /// <summary>
        /// The Contains check avoids adding the key tab twice when the mode handler fires
        /// repeatedly with a key mode.
        /// </summary>
        private void AddPage2()
        {
            if (!tabControl1.TabPages.Contains(tabPage2))
            {
                tabControl1.TabPages.Add(tabPage2);
            }
        }

        /// <summary>
        /// Shared setup for all three constructors. Both tab pages are styled and captioned by
        /// index before RemovePage2 runs, because afterwards only one page remains in TabPages. All
        /// controllers are fetched before LoadData and DisplayData, which depend on them.
        /// </summary>
        private void InitForm(FormConnector argFormConnector)
        {
            FormUtils.SetMainFrameMidScheme(tabControl1.TabPages[0]);
            FormUtils.SetMainFrameMidScheme(tabControl1.TabPages[1]);
            tabControl1.TabPages[0].Text = Ausgabetexte.Scales;
            tabControl1.TabPages[1].Text = Ausgabetexte.FormConnectorEnum_GENERAL_CARGO;
            // The key tab starts hidden. DrpBetriebsart_SelectedIndexChanged adds it back through
            // SetVisibleGeneralCargo when a key mode is selected.
            RemovePage2();

            SetFormConnector(argFormConnector);
            WikiPage = "Waagen";

            // Realigns the label columns on every layout pass of tlpGlobal, so column widths
            // follow labels that are shown, hidden or retranslated later.
            tlpGlobal.Layout += (s, e) => AlignLabelColumns();

            circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();
            this.scaleCtl = GetDataLoader().GetScaleCtl();
            this.scaleDoorCtl = GetDataLoader().GetScaleDoorCtl();

            this.canNodeCtl = GetDataLoader().GetCanNodeCtl();
            this.containerScalePoolCtl = GetDataLoader().GetContainerScalePoolCtl(null);


            // Name and description share the length limit from the basic settings.
            edtName.MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;
            edtInfo.MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;

            drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            additionalValidArticleCtl = GetDataLoader().GetAdditionalValidArticleCtl();

            // LoadData must run before DisplayData, which does nothing while cloneScale is still
            // null.
            SetEditable(LoadData());
            DisplayData();
        }

        /// <summary>
        /// New edit mode is switched on first, so LoadData initialises a fresh scale rather than
        /// cloning the selected one.
        /// </summary>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            SetNewEditMode(true);
            SetEditable(LoadData());
            DisplayData();
            SetFirstFocused(edtName);
        }

        /// <summary>
        /// The footer gets the current cloneScale state. When this is called before LoadData, as in
        /// AddNewEntry and ResetData, that state is the previous record's. SetVisible, reached
        /// through DisplayData, calls SetButtonFooter again with the reloaded state.
        /// </summary>
        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            if (ucHeader != null)
            {
                ucHeader.SetNewEditMode(state);
            }

            if (ucSaveCancelDelete != null)
            {
                // The first argument tells the footer whether a record is loaded, the second
                // whether it is in new-entry mode.
                ucSaveCancelDelete.SetButtonFooter(cloneScale != null, state);
            }
        }

        /// <summary>
        /// Writes the controls into cloneScale first, then validates with DataValid. A failed
        /// Insert ends the save with false at once. A failed Update only leaves dataChanged false,
        /// and the steps after it still run. The result reports whether the scale itself was
        /// written.
        /// </summary>
        public override bool SaveData()
        {
            bool dataChanged = false;
            UpdateData();
            if (cloneScale != null && DataValid())
            {
                if (NewEntryMode)
                {
                    if (!scaleCtl.Insert(cloneScale))
                    {
                        return false;
                    }
                    dataChanged = true;
                }
                else
                {
                    if (scaleCtl.Update(cloneScale, cloneScale.DBKey))
                    {
                        dataChanged = true;
                    }
                }

                if (PopupMode)
                {
                    // The caller that opened this popup reads SmartProductCompare after ShowDialog
                    // returns OK. The Cmd/Btn handlers below do the same with their own popups.
                    this.SmartProductCompare = scaleCtl.GetReservoir().GetSmartProduct(cloneScale.DBKey);
                    MyForm.DialogResult = DialogResult.OK;
                    MyForm.Close();
                    return dataChanged;
                }

                // Wenn der Mode über Schlüssel läuft, werden hier die schlüsselzugehörigen Preise und die weiteren Werte geprüft und geschrieben.
                if (Model.Mux.MuxScale.UsesKey(cloneScale.Mode))
                {
                    SaveData_Key();
                }

                // The freshly stored product becomes the FormConnector's preset. FillCanNodes
                // passes that preset to ForecastCanNode when the next new scale is started.
                Model.SmartProduct scale = scaleCtl.GetReservoir().GetSmartProduct(cloneScale.DBKey);
                this.FormConnector.SetSmartProductPreset(scale);
                if (NewEntryMode)
                {
                    // The clone is dropped before the new button is created and focused. ResetData
                    // then reloads the record from the store.
                    cloneScale = null;
                    var sscButton = this.FormConnector.AddNewSscButton(this.FormConnector.GetParent(), scale); // Parent für das neue Element setzen
                    this.FormConnector.SortAndDisplayButtonMenue();
                    this.FormConnector.SetFocusedButton(sscButton);
                }
                else
                {
                    this.FormConnector.Update(scale);
                }

                ResetData();
            }

            return dataChanged;
        }

        /// <summary>
        /// Leaves new-entry mode, reloads the record from the store, redisplays it, and recolours
        /// the labels against the reloaded values.
        /// </summary>
        internal override void ResetData()
        {
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
            CheckFormComponendTracker();
        }

        /// <summary>
        /// Copies every editable control into cloneScale, and for key modes also into cloneKey.
        /// DataChanged and SaveData both call it first, so changes made on screen are never
        /// compared or saved without passing through here.
        /// </summary>
        override protected void UpdateData()
        {
            if (cloneScale == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneScale == null wurde versucht.");
                return;
            }

            // SelectedItem is null when no board is selected. The else branch then gives the scale
            // a new CanNode built from the scale's own module number.
            CircuitBoard myCircuitBoard = (CircuitBoard)drpCanMember.SelectedItem;
            cloneScale.Name = edtName.Text;
            cloneScale.Info = edtInfo.Text;
            cloneScale.Unit = edtUnit.Text;
            cloneScale.Format = GetDrpFormat();
            cloneScale.ScalingFactor = FormUtils.ToDouble(nmScalingFactor.Text, cloneScale.ScalingFactor);
            if (myCircuitBoard != null)
            {
                cloneScale.SetCanNode(myCircuitBoard.CanNode);
            }
            else
            {
                cloneScale.SetCanNode(new CanNode(cloneScale.ModuleNr));
            }

            // The board number comes from drpCircuitBoardNo, which FillNo limits to the numbers
            // still available on the selected board.
            cloneScale.Number = FormUtils.GetDrpValue(drpCircuitBoardNo);
            cloneScale.Mode = (ScaleModeEnum)FormUtils.GetDrpValue(drpMode);
            cloneScale.SetScaleDoor((ScaleDoor)drpScaleDoor.SelectedItem);

            if (drpContainerScalePool.SelectedItem != null)
            {
                cloneScale.SetContainerScalePool((ContainerScalePool)drpContainerScalePool.SelectedItem);
            }
            else
            {
                cloneScale.SetContainerScalePool(null);
            }

            // Each SetValue parses the text box content into its RangeValue and returns the value
            // that is stored on the scale.
            cloneScale.RelevanceTimeoutSeconds = RelevanceTimeoutSeconds.SetValue(nmRelevanceTimeoutSeconds.Text);
            cloneScale.RelevanceThresholdDigits = RelevanceThresholdDigits.SetValue(nmRelevanceThresholdDigits.Text);
            cloneScale.ValidityThresholdDigits = ValidityThresholdDigits.SetValue(nmValidityThresholdDigits.Text);
            cloneScale.DriftThresholdDigits = DriftThresholdDigits.SetValue(nmDriftThresholdDigits.Text);
            cloneScale.DriftLimitMl = DriftLimitMl.SetValue(nmDriftLimitMl.Text);
            cloneScale.DigitsPerContentUnit = DigitsPerContentUnit.SetValue(nmDigitsPerContentUnit.Text);
            cloneScale.Capacity = Capacity.SetValue(nmCapacity.Text);


            // Active is stored as 1 or 0. DisplayData treats any non-zero value as checked.
            if (chkbxActive.Checked)
            {
                cloneScale.Active = 1;
            }
            else
            {
                cloneScale.Active = 0;
            }

            // Recolours the labels whose controls now differ from the values recorded in
            // InitFormComponendTracker.
            CheckFormComponendTracker();

            if (Model.Mux.MuxScale.UsesKey(cloneScale.Mode))
            {
                UpdateData_Key();
            }
        }

        /// <summary>
        /// Reports whether the form holds unsaved edits. Without a FormConnector it logs a serious
        /// error and answers false. With no DBKey outside new-entry mode, or with no clone, there
        /// is nothing to compare. Calling it also runs UpdateData, so it rewrites cloneScale from
        /// the controls.
        /// </summary>
        internal override bool DataChanged()
        {
            if (this.FormConnector == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + this.ToString());
                return false;
            }

            if (this.FormConnector.DBKey == null)
            {
                if (!NewEntryMode)
                {
                    return false;
                }
            }

            if (cloneScale == null)
            {
                return false;
            }

            UpdateData();
            bool dataChanged = false;
            // Existing records get their field-level delta logged. For new entries GetOldScale
            // returns null, and the result depends on how Scale.Equals treats null.
            if (!cloneScale.Equals(GetOldScale()))
            {
                if (!NewEntryMode)
                {
                    LogWriter.Instance.Log(MessageType.INFO, ObsaTra.Model.DBUtilities.DeltaString(GetOldScale(), cloneScale));
                }
                dataChanged = true;
            }

            // Wenn der Mode über Schlüssel läuft, wird hier geprüft ob sich der Preis geändert hat.
            if (Model.Mux.MuxScale.UsesKey(cloneScale.Mode))
            {
                // The || skips DataChanged_Key once the scale already differs. The key fields are
                // still current, because the UpdateData call above runs UpdateData_Key for key
                // modes.
                dataChanged = dataChanged || DataChanged_Key();
            }

            return dataChanged;
        }

        /// <summary>
        /// Fills cloneScale and returns it, or null. A new entry gets an initial scale for the
        /// active module. An existing record with an empty DBKey hides the layout and the delete
        /// button. Otherwise the stored scale is cloned, so edits never touch the reservoir object
        /// until a save.
        /// </summary>
        override protected Model.SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                // ReSharper disable once AssignNullToNotNullAttribute
                cloneScale = InitDataManager.Instance.InitScale(GetActModuleNr());
            }
            else
            {
                if (this.FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetDeleteVisible(false);

                    cloneScale = null;
                    return null;
                }

                cloneScale = Model.Data.Scale.Clone(GetOldScale());
            }

            if (cloneScale == null)
            {
                return null;
            }

            // The RangeValues receive the loaded values here, because DisplayData shows the
            // RangeValue text rather than reading the scale directly.
            RelevanceThresholdDigits.Value = cloneScale.RelevanceThresholdDigits;
            RelevanceTimeoutSeconds.Value = cloneScale.RelevanceTimeoutSeconds;
            ValidityThresholdDigits.Value = cloneScale.ValidityThresholdDigits;
            DriftThresholdDigits.Value = cloneScale.DriftThresholdDigits;
            DriftLimitMl.Value = cloneScale.DriftLimitMl;
            DigitsPerContentUnit.Value = cloneScale.DigitsPerContentUnit;
            Capacity.Value = cloneScale.Capacity;


            SetHeaderInfos(cloneScale, ucHeader, true);
            HighlightInvalidControls(this.SscMessageContainer);
            InitFormComponendTracker();

            // New entries always load a key, even in a non-key mode. FillBetriebsart offers every
            // mode only to new entries, so a key mode chosen later already finds cloneKey in
            // place.
            if (NewEntryMode || Model.Mux.MuxScale.UsesKey(cloneScale.Mode))
            {
                LoadData_Key(cloneScale);
            }

            return cloneScale;
        }

        /// <summary>
        /// Fills every control from cloneScale. FillCanNodes comes before FillNo because setting
        /// drpCanMember.SelectedItem raises DrpCanTeilnehmer_SelectedIndexChanged. Likewise
        /// FillBetriebsart's selection raises the mode handler, which sets control visibility and
        /// adds or removes the key tab.
        /// </summary>
        override protected void DisplayData()
        {
            if (cloneScale == null)
            {
                return;
            }

            FillCanNodes();
            // FillNo gets the board that matches the scale's node, so the number list shows what
            // that board still offers to this scale.
            FillNo(circuitBoardCtl.GetCircuitBoard(cloneScale.CanNode));
            FillBetriebsart();
            FillScaleDoors();
            FillContainerScalePool();

            edtName.Text = cloneScale.Name;
            edtInfo.Text = cloneScale.Info;
            edtUnit.Text = cloneScale.Unit;
            FillDrpFormat();
            SetDrpFormat(cloneScale.Format);
            nmScalingFactor.Text = FormUtils.ToString(cloneScale.ScalingFactor);
            chkbxActive.Checked = cloneScale.Active == 0 ? false : true;
            nmRelevanceTimeoutSeconds.Text = RelevanceTimeoutSeconds.ToString();
            nmRelevanceThresholdDigits.Text = RelevanceThresholdDigits.ToString();
            nmValidityThresholdDigits.Text = ValidityThresholdDigits.ToString();
            nmDriftThresholdDigits.Text = DriftThresholdDigits.ToString();
            nmDriftLimitMl.Text = DriftLimitMl.ToString();
            nmDigitsPerContentUnit.Text = DigitsPerContentUnit.ToString();
            nmCapacity.Text = Capacity.ToString();

            // Shown in a disabled text box, and not read back in UpdateData.
            edtAdjustedTara.Text = cloneScale.GetAdjustedTara();

            SetVisibleOpenCargo(Model.Mux.MuxScale.UsesContainerScalePool(cloneScale.Mode));
            SetVisible();
            // Popups and new entries skip this step: validation messages are built and highlighted
            // only for existing records shown with a header.
            if (ucHeader != null && !NewEntryMode)
            {
                SscMessageContainer sscMessages = new SscMessageContainer("Scale");
                FormConnector.Validate(cloneScale, sscMessages);
                ucHeader.SetHeaderInfo(sscMessages, cloneScale, true);
                HighlightInvalidControls(sscMessages);
            }

            // Runs after the fields are filled, so the relevance info label can append the
            // threshold calculated for this scale.
            TranslateComponent();
            DisplayData_Key();

            // Check, wenn MuxMode FreiTaste oder FreiTasteRabatt
            if (Model.Mux.MuxScale.UsesKey(cloneScale.Mode))
            {
                tlpScale_Key.Visible = true;
            }
            else
            {
                tlpScale_Key.Visible = false;
            }
        }

        /// <summary>
        /// Builds the article summary for the scale's key: the key's drink article first, then each
        /// dedicated article that has a drink article, joined with ", ". Example: a main article A
        /// with dedicated articles B and C gives "A, B, C". With no key or no main article it
        /// returns the not-assigned text.
        /// </summary>
        private string GetArticleText()
        {
            string articleText;

            ObsaTra.Model.DataCtl.KeyCtl keyCtl = GetDataLoader().GetKeyCtl();
            Key key = keyCtl.GetKey(cloneScale);
            List<DedicatedArticle> dedicatedArticles = GetDataLoader().GetDedicatedArticleCtl().GetDedicatedArticles(key);
            if (key != null && key.DrinkArticle != null)
            {
                articleText = key.DrinkArticle.DisplayMember;

                foreach (DedicatedArticle dedicatedArticle in dedicatedArticles)
                {
                    if (dedicatedArticle.DrinkArticle != null)
                    {
                        articleText += ", " + dedicatedArticle.DrinkArticle.DisplayMember;
                    }
                }
            }
            else
            {
                articleText = Ausgabetexte.NotAssigned;
            }

            return articleText;
        }

        /// <summary>
        /// Preselects a board for a new scale from the last edited product. A scale reuses its own
        /// board; anything else takes the first scale board of the new scale's module, and the selection is
        /// left unchanged if there is none.
        /// </summary>
        private void ForecastCanNode(SmartProduct lastEditSmartProduct)
        {
            if (lastEditSmartProduct is Model.Data.Scale lastScale)
            {
                drpCanMember.SelectedItem = circuitBoardCtl.GetCircuitBoard(lastScale.CanNode);
            }
            else
            {
                CircuitBoard circuitBoard = circuitBoardCtl.GetFirstScaleCircuitBoard(cloneScale.ModuleNr);
                if (circuitBoard != null)
                {
                    drpCanMember.SelectedItem = circuitBoard;
                }
            }
        }

        /// <summary>
        /// The list holds the container scale pools of the scale's module. The clone's pool is then
        /// selected; if it is null or not in the list, nothing ends up selected.
        /// </summary>
        private void FillContainerScalePool()
        {
            drpContainerScalePool.Items.Clear();
            if (cloneScale.ContainerScalePool == null)
            {
                drpContainerScalePool.Items.Add(Ausgabetexte.NotAssigned);
            }

            drpContainerScalePool.Items.Clear();
            drpContainerScalePool.Items.AddRange(containerScalePoolCtl.GetReservoir().GetSmartProducts(cloneScale.ModuleNr).ToArray());
            drpContainerScalePool.DisplayMember = "DisplayMember";
            drpContainerScalePool.SelectedItem = cloneScale.ContainerScalePool;
        }

        /// <summary>
        /// The list holds only doors of the scale's module. Selecting the clone's door leaves the
        /// box empty when the door is null or belongs elsewhere.
        /// </summary>
        private void FillScaleDoors()
        {
            drpScaleDoor.Items.Clear();
            drpScaleDoor.Items.AddRange(scaleDoorCtl.GetReservoir().GetSmartProducts(cloneScale.ModuleNr).ToArray());
            drpScaleDoor.DisplayMember = "DisplayMember";
            drpScaleDoor.SelectedItem = cloneScale.ScaleDoor;
        }

        /// <summary>
        /// Builds the four decimal-place choices with ids 0 to 3, in that order. The drop-down is
        /// widened to 220 pixels so the longer captions fit.
        /// </summary>
        private void FillDrpFormat()
        {
            Model.Selector selector = new Model.Selector();
            selector.Add(new Model.SelectorItem("keine Nachkommastelle", 0, null));
            selector.Add(new Model.SelectorItem("999.9, eine Nachkommastelle", 1, null));
            selector.Add(new Model.SelectorItem("99.99, zwei Nachkommastellen", 2, null));
            selector.Add(new Model.SelectorItem("99.999, drei Nachkommastellen", 3, null));
            drpFormat.Items.Clear();
            drpFormat.Items.AddRange(selector.GetSelectors());
            drpFormat.DisplayMember = selector.DisplayMember;
            drpFormat.DropDownWidth = 220;
        }

        /// <summary>
        /// Selects by id, while GetDrpFormat reads back the position. The two agree only because
        /// FillDrpFormat adds the ids 0 to 3 at positions 0 to 3.
        /// </summary>
        private void SetDrpFormat(Int32 format)
        {
            FormUtils.SetDrpValue(drpFormat, format);
        }

        private Int32 GetDrpFormat()
        {
            return drpFormat.SelectedIndex;
        }

        /// <summary>
        /// Lists all scale modes for a new entry, but only the current mode for an existing scale,
        /// so an existing scale's mode cannot be switched here.
        /// </summary>
        private void FillBetriebsart()
        {
            Model.Selector selector = new Model.Selector(typeof(ScaleModeEnum));

            drpMode.Items.Clear();
            foreach (Model.SelectorItem selectorItem in selector.GetSelectors())
            {
                if (NewEntryMode || selectorItem.Id == (int)cloneScale.Mode)
                {
                    drpMode.Items.Add(selectorItem);
                }
            }
            drpMode.DisplayMember = selector.DisplayMember;
            drpMode.SelectedItem = selector.GetSelectorItem((int)cloneScale.Mode);
        }

        /// <summary>
        /// Offers the scale boards of the scale's module. A new scale without a node gets a board
        /// preselected from the last saved product. Otherwise the scale's own board is selected.
        /// </summary>
        private void FillCanNodes()
        {
            drpCanMember.Items.Clear();
            drpCanMember.Items.AddRange(circuitBoardCtl.GetScaleCircuitBoards(cloneScale.ModuleNr).ToArray());
            drpCanMember.DisplayMember = "DisplayMember";
            if (NewEntryMode && cloneScale.CanNode == null)
            {
                ForecastCanNode(this.FormConnector.GetSmartProductPreset());
            }
            else
            {
                drpCanMember.SelectedItem = circuitBoardCtl.GetCircuitBoard(cloneScale.CanNode);
            }
        }

        /// <summary>
        /// Lists the numbers the board still has for this scale and selects the scale's number. If
        /// that number is not offered, the first available one is selected. An empty list leaves no
        /// selection, and a null board leaves the combo box unchanged.
        /// </summary>
        private void FillNo(CircuitBoard circuitBoard)
        {
            if (circuitBoard != null)
            {
                Model.Selector noSelector = new Model.Selector(circuitBoard.GetScaleNumbersAvailable(cloneScale));
                drpCircuitBoardNo.Items.Clear();
                drpCircuitBoardNo.Items.AddRange(noSelector.GetSelectors());
                drpCircuitBoardNo.DisplayMember = noSelector.DisplayMember;
                drpCircuitBoardNo.SelectedItem = noSelector.GetSelectorItem(cloneScale.Number);
                if (drpCircuitBoardNo.SelectedItem == null)
                {
                    if (noSelector.GetSelectors().Count() > 0)
                    {
                        drpCircuitBoardNo.SelectedItem = noSelector.GetSelectors().First();
                    }
                }
            }
        }

        /// <summary>
        /// Unhides the form and refreshes the footer. Description fields need major version 65 or
        /// higher. The cloud panel, unit, format and scaling factor need 66 or higher.
        /// </summary>
        private void SetVisible()
        {
            tabControl1.Visible = true;
            tlpGlobal.Visible = true;
            ucSaveCancelDelete?.SetButtonFooter(cloneScale != null, NewEntryMode);

            lblInfo.Visible = GetDataLoader().GetMajorVersion() >= 65;
            edtInfo.Visible = GetDataLoader().GetMajorVersion() >= 65;
            lblCloud.Visible = GetDataLoader().GetMajorVersion() >= 66;
            pnlCloud.Visible = GetDataLoader().GetMajorVersion() >= 66;
            lblUnit.Visible = GetDataLoader().GetMajorVersion() >= 66;
            edtUnit.Visible = GetDataLoader().GetMajorVersion() >= 66;
            lblFormat.Visible = GetDataLoader().GetMajorVersion() >= 66;
            drpFormat.Visible = GetDataLoader().GetMajorVersion() >= 66;
            lblScalingFactor.Visible = GetDataLoader().GetMajorVersion() >= 66;
            nmScalingFactor.Visible = GetDataLoader().GetMajorVersion() >= 66;

            SetComponentVisible(false);
        }

        /// <summary>
        /// Removes the scale after confirmation. When the delete succeeds, the clone and its button
        /// are dropped and the next or previous button is focused. If there is none, the form and
        /// its footer are hidden.
        /// </summary>
        override internal void DeleteData(object sender, EventArgs e)
        {
            if (this.FormConnector.FormConnectorEnum == FormConnectorEnum.UNKNOWN)
            {
                return;
            }

            if (cloneScale == null)
            {
                return;
            }

            if (FormUtils.AskDelete(Ausgabetexte.Device, scaleCtl, cloneScale))
            {
                if (scaleCtl.Delete(cloneScale, null))
                {
                    cloneScale = null;

                    this.FormConnector.RemoveSscButton(this.FormConnector.SscButton);
                    if (!this.FormConnector.SetNextOrPrevButton(this.FormConnector.SscButton, true))
                    {
                        tlpGlobal.Visible = false;
                        ucSaveCancelDelete.SetButtonFooter(false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Writes every label text. Each info label shows its range as text followed by "(Min -
        /// Max)", so a range of 1 to 100 appears as "(1 - 100)" after the unit text.
        /// AlignLabelColumns runs last, because the new texts change the label widths.
        /// </summary>
        private void TranslateComponent()
        {
            lblRelevanceThresholdDigitsInfo.Text = Ausgabetexte.Digits + " (" + RelevanceThresholdDigits.Min.ToString() + " - " + RelevanceThresholdDigits.Max.ToString() + ")" +
                GetCalcRelevanzschwelle(cloneScale);
            lblRelevanceTimeoutSecondsInfo.Text = Ausgabetexte.Seconds + " (" + RelevanceTimeoutSeconds.Min.ToString() + " - " + RelevanceTimeoutSeconds.Max.ToString() + ")";
            lblValidityThresholdDigitsInfo.Text = Ausgabetexte.Digits + " (" + ValidityThresholdDigits.Min.ToString() + " - " + ValidityThresholdDigits.Max.ToString() + ")";
            lblDriftThresholdDigitsInfo.Text = Ausgabetexte.Digits + " (" + DriftThresholdDigits.Min.ToString() + " - " + DriftThresholdDigits.Max.ToString() + ")";
            lblDriftLimitMlInfo.Text = Ausgabetexte.ml + " (" + DriftLimitMl.Min.ToString() + " - " + DriftLimitMl.Max.ToString() + ")";
            lblCapacityInfo.Text = Ausgabetexte.Piece + " (" + Capacity.Min.ToString() + " - " + Capacity.Max.ToString() + ")";

            lblParams.Text = Ausgabetexte.DeviceParams;
            lblCloud.Text = Ausgabetexte.CloudDisplay;
            lblCapacity.Text = Ausgabetexte.ScaleCapacity;
            lblActive.Text = Ausgabetexte.Active;
            lblName.Text = Ausgabetexte.Name;
            lblInfo.Text = Ausgabetexte.Description;
            lblUnit.Text = Ausgabetexte.Unit;
            lblFormat.Text = Ausgabetexte.Format;
            lblScalingFactor.Text = Ausgabetexte.ScalingFactor;

            lblMode.Text = Ausgabetexte.OperatingMode;

            lblCanMember.Text = Ausgabetexte.CanMember;
            lblRelevanceThresholdDigits.Text = Ausgabetexte.RelevanceThresholdDigits;
            lblRelevanceTimeoutSeconds.Text = Ausgabetexte.RelevanceTimeoutSeconds;
            lblValidityThresholdDigits.Text = Ausgabetexte.ValidityThresholdDigits;
            lblDriftThresholdDigits.Text = Ausgabetexte.DriftThresholdDigits;
            lblDriftLimitMl.Text = Ausgabetexte.DriftLimitMl;
            lblAdjustedTara.Text = Ausgabetexte.AdjustedTara;
            lblAdjust.Text = Ausgabetexte.Adjustment;

            lblContainerScalePool.Text = Ausgabetexte.ContainerScalePool;
            lblScaleDoor.Text = Ausgabetexte.ScaleDoor;
            chkbxActive.Text = "";

            // Taste
            lblAdditionalArticle.Text = Ausgabetexte.AdditionalValidArticles;
            lblSelectDrinkArticle.Text = Ausgabetexte.Article;
            lblPrice.Text = Ausgabetexte.Price;
            lblDescription.Text = Ausgabetexte.AdditionalText;

            lblRestrictions.Text = Ausgabetexte.Restrictions;
            lblTimeLimitationActive.Text = Ausgabetexte.Timelimit;
            lblTimeEnabled.Text = Ausgabetexte.FreeFrom + "(HH:MM)";
            lblTimeDisabled.Text = Ausgabetexte.LockedAfter + "(HH:MM)";
            lblBreakfastAllowed.Text = Ausgabetexte.BreakfastAllowed;
            lblStaffAllowed.Text = Ausgabetexte.StaffAllowed;

            AlignLabelColumns();
        }

        /// <summary>
        /// Gives both nested panels the same first-column width, namely the wider of the two
        /// requirements, so their labels line up. A result of zero means no qualifying label is
        /// visible, and the columns are left as they are.
        /// </summary>
        private void AlignLabelColumns()
        {
            int labelColumnWidth = Math.Max(
                GetRequiredLabelColumnWidth(tlpSpezialeinstellungen),
                GetRequiredLabelColumnWidth(tlpCloud));

            if (labelColumnWidth <= 0)
            {
                return;
            }

            SetLabelColumnWidth(tlpSpezialeinstellungen, labelColumnWidth);
            SetLabelColumnWidth(tlpCloud, labelColumnWidth);
        }

        /// <summary>
        /// Returns early when the column already has this absolute width, so an unchanged width
        /// does not start another layout pass that would call this through tlpGlobal.Layout again.
        /// </summary>
        private static void SetLabelColumnWidth(TableLayoutPanel tableLayoutPanel, int width)
        {
            ColumnStyle columnStyle = tableLayoutPanel.ColumnStyles[0];
            if (columnStyle.SizeType == SizeType.Absolute && (int)columnStyle.Width == width)
            {
                return;
            }

            columnStyle.SizeType = SizeType.Absolute;
            columnStyle.Width = width;
        }

        /// <summary>
        /// Measures only visible controls that sit in column 0 and span one column. Each one needs
        /// its preferred width plus its left and right margins. Example: a label preferring 142
        /// pixels with margins of 3 and 3 needs 148. The result is the largest such need, or 0.
        /// </summary>
        private static int GetRequiredLabelColumnWidth(TableLayoutPanel tableLayoutPanel)
        {
            int width = 0;
            foreach (Control control in tableLayoutPanel.Controls)
            {
                if (!control.Visible ||
                    tableLayoutPanel.GetColumn(control) != 0 ||
                    tableLayoutPanel.GetColumnSpan(control) > 1)
                {
                    continue;
                }

                width = Math.Max(width, control.PreferredSize.Width + control.Margin.Horizontal);
            }

            return width;
        }

        /// <summary>
        /// Any value above -1, including 0, is appended to the label. Values of -1 or less add
        /// nothing.
        /// </summary>
        string GetCalcRelevanzschwelle(Model.Data.Scale cloneScale)
        {
            float relevanzschwelle = scaleCtl.GetRelevanzschwelle(cloneScale);
            if (relevanzschwelle > -1)
            {
                return " " + "rechnerische Relevanzschwelle: " + relevanzschwelle.ToString();
            }
            return "";
        }

        /// <summary>
        /// A missing clone counts as valid, so SaveData checks cloneScale itself. For key modes the
        /// key validation must pass as well.
        /// </summary>
        override protected bool DataValid()
        {
            if (cloneScale == null)
            {
                return true;
            }

            bool valid = DataValid(cloneScale, ucHeader, true, false, false);

            if (Model.Mux.MuxScale.UsesKey(cloneScale.Mode))
            {
                valid = valid && DataValid_Key();
            }

            return valid;
        }

        /// <summary>
        /// Moves the clone to the chosen board's node straight away and rebuilds the number list
        /// for that board, so the selected number always belongs to the selected board.
        /// </summary>
        private void DrpCanTeilnehmer_SelectedIndexChanged(object sender, EventArgs e)
        {
            CircuitBoard circuitBoard = (CircuitBoard)drpCanMember.SelectedItem;
            cloneScale.SetCanNode(circuitBoard.CanNode);
            FillNo(circuitBoard);
        }

        /// <summary>
        /// Returns null in new-entry mode, because there is no stored record yet. Otherwise it
        /// returns the reservoir's current scale for the FormConnector's DBKey, which is the
        /// baseline for cloning and change detection.
        /// </summary>
        private Model.Data.Scale GetOldScale()
        {
            if (NewEntryMode)
            {
                return null;
            }

            return scaleCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey);
        }

        /// <summary>
        /// Reacts to the selected mode rather than to cloneScale.Mode, so visibility follows the
        /// combo box before UpdateData runs. Container-pool modes also switch the digits label to
        /// its litre wording.
        /// </summary>
        private void DrpBetriebsart_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScaleModeEnum selMode = (ScaleModeEnum)FormUtils.GetDrpValue(drpMode);
            SetVisibleOpenCargo(Model.Mux.MuxScale.UsesContainerScalePool(selMode));
            SetVisibleGeneralCargo(Model.Mux.MuxScale.UsesKey(selMode));

            if (Model.Mux.MuxScale.UsesContainerScalePool(selMode))
            {
                lblDigitsPerContentUnit.Text = Ausgabetexte.DigitsPerContentL;
            }
            else
            {
                lblDigitsPerContentUnit.Text = Ausgabetexte.DigitsPerContentUnit;
            }
        }

        /// <summary>
        /// Pool selection and drift-limit controls appear together, and the capacity controls
        /// appear exactly when they are hidden. TranslateComponent reruns, because visibility
        /// changes what AlignLabelColumns measures.
        /// </summary>
        private void SetVisibleOpenCargo(bool chkOpenCargo)
        {
            lblContainerScalePool.Visible = chkOpenCargo;
            drpContainerScalePool.Visible = chkOpenCargo;
            btnEdtContainerScalePool.Visible = chkOpenCargo;
            cmdNewContainerScalePool.Visible = chkOpenCargo;

            lblDriftLimitMl.Visible = chkOpenCargo;
            nmDriftLimitMl.Visible = chkOpenCargo;
            lblDriftLimitMlInfo.Visible = chkOpenCargo;

            lblCapacity.Visible = !chkOpenCargo;
            lblCapacityInfo.Visible = !chkOpenCargo;
            nmCapacity.Visible = !chkOpenCargo;

            TranslateComponent();
        }

        /// <summary>
        /// Adds or removes the key tab, and shows or hides the key layout on it.
        /// </summary>
        private void SetVisibleGeneralCargo(bool visible)
        {
            if (!visible)
            {
                RemovePage2();
            }
            else
            {
                AddPage2();
            }

            tlpScale_Key.Visible = visible;
        }

        /// <summary>
        /// UpdateData runs first, so the door popup works with the scale as currently entered. Only
        /// an OK result changes anything: the returned door is assigned when present, and the door
        /// list is rebuilt so it can include a new door.
        /// </summary>
        private void CmdNewDoor_Click(object sender, EventArgs e)
        {
            UpdateData();
            using (SmartUserControl myUC = new UcScaleDoor(cloneScale))
            {
                using (SscPopupForm myForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.ScaleDoor, myUC))
                {
                    if (myForm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (myUC.SmartProductCompare != null)
                        {
                            cloneScale.SetScaleDoor((ScaleDoor)myUC.SmartProductCompare);
                        }
                        FillScaleDoors();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the door popup on the clone's current door. After OK, the returned door replaces
        /// it and the list is refilled.
        /// </summary>
        private void BtnEdtScaleDoor_Click(object sender, EventArgs e)
        {
            using (SmartUserControl myUC = new UcScaleDoor(cloneScale, cloneScale.ScaleDoor))
            {
                using (SscPopupForm myForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.ScaleDoor, myUC))
                {
                    if (myForm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (myUC.SmartProductCompare != null)
                        {
                            cloneScale.SetScaleDoor((ScaleDoor)myUC.SmartProductCompare);
                        }
                        FillScaleDoors();
                    }
                }
            }
        }

        /// <summary>
        /// The new-node popup is limited to the two scale board types listed here. After OK, the
        /// returned node is set on the clone, and FillCanNodes then selects its board.
        /// </summary>
        private void CmdNewCanNode_Click(object sender, EventArgs e)
        {
            List<CircuitBoardEnum> scaleCircuitBoards = new List<CircuitBoardEnum>();
            scaleCircuitBoards.Add(CircuitBoardEnum.SCALE_MODULE_6610);
            scaleCircuitBoards.Add(CircuitBoardEnum.SCALE_MODULE_6612);

            using (SmartUserControl myUC = new UcCanNode(scaleCircuitBoards))
            {
                using (SscPopupForm myForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.Scales, myUC))
                {
                    if (myForm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (myUC.SmartProductCompare != null)
                        {
                            cloneScale.SetCanNode((CanNode)myUC.SmartProductCompare);
                        }
                        FillCanNodes();
                    }
                }
            }
        }

        /// <summary>
        /// After OK, a newly created container scale pool is assigned to the clone and the pool
        /// list is rebuilt to include it.
        /// </summary>
        private void CmdNewContainerScalePool_Click(object sender, EventArgs e)
        {
            using (SmartUserControl myUC = new ObsaTra.Formulare.Stammdaten.Scales.UcScaleOpenCargo())
            {
                using (SscPopupForm myForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.Scales, myUC))
                {
                    if (myForm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (myUC.SmartProductCompare != null)
                        {
                            cloneScale.SetContainerScalePool((ContainerScalePool)myUC.SmartProductCompare);
                        }
                        FillContainerScalePool();
                    }
                }
            }
        }

        /// <summary>
        /// Edits the clone's current pool in a popup. After OK, the returned pool replaces it and
        /// the list is refilled.
        /// </summary>
        private void BtnEdtContainerScalePool_Click(object sender, EventArgs e)
        {
            using (SmartUserControl myUC = new ObsaTra.Formulare.Stammdaten.Scales.UcScaleOpenCargo(cloneScale.ContainerScalePool))
            {
                using (SscPopupForm myForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.Scales, myUC))
                {
                    if (myForm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (myUC.SmartProductCompare != null)
                        {
                            cloneScale.SetContainerScalePool((ContainerScalePool)myUC.SmartProductCompare);
                        }
                        FillContainerScalePool();
                    }
                }
            }
        }

        private void PbInfo_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void PbInfo_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The info page to open is taken from the Tag of the clicked picture box.
        /// </summary>
        private void PbInfo_Click(object sender, EventArgs e)
        {
            FormUtils.CalInfoPage((sender as PictureBox).Tag.ToString());
        }

        /// <summary>
        /// Records each field's starting value, paired with its control and label, for
        /// CheckFormComponendTracker to compare against. Board and number are joined into one
        /// string, so changing either one marks lblCanMember.
        /// </summary>
        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentString(edtName, lblName, cloneScale.Name);
            formComponentTracker.InitComponentString(edtInfo, lblInfo, cloneScale.Info);
            formComponentTracker.InitComponentString(edtUnit, lblUnit, cloneScale.Unit);
            formComponentTracker.InitComponentInt(drpFormat, lblFormat, cloneScale.Format);
            formComponentTracker.InitComponentDouble(nmScalingFactor, lblScalingFactor, cloneScale.ScalingFactor);
            formComponentTracker.InitComponentInt(drpMode, lblMode, (int)cloneScale.Mode);
            formComponentTracker.InitComponentString(drpScaleDoor, lblScaleDoor, Model.Util.ToTechStringOrEmpty(cloneScale.ScaleDoor));
            formComponentTracker.InitComponentString(drpCanMember, lblCanMember, Model.Util.ToTechStringOrEmpty(cloneScale.CanNode) + cloneScale.Number);
            formComponentTracker.InitComponentString(drpContainerScalePool, lblContainerScalePool, Model.Util.ToTechStringOrEmpty(cloneScale.ContainerScalePool));
            formComponentTracker.InitComponentInt(chkbxActive, lblActive, cloneScale.Active);
            formComponentTracker.InitComponentInt(nmRelevanceThresholdDigits, lblRelevanceThresholdDigits, cloneScale.RelevanceThresholdDigits);
            formComponentTracker.InitComponentInt(nmRelevanceTimeoutSeconds, lblRelevanceTimeoutSeconds, cloneScale.RelevanceTimeoutSeconds);
            formComponentTracker.InitComponentInt(nmDriftLimitMl, lblDriftLimitMl, cloneScale.DriftLimitMl);
            formComponentTracker.InitComponentInt(nmDriftThresholdDigits, lblDriftThresholdDigits, cloneScale.DriftThresholdDigits);
            formComponentTracker.InitComponentInt(nmCapacity, lblCapacity, cloneScale.Capacity);
            formComponentTracker.InitComponentInt(nmValidityThresholdDigits, lblValidityThresholdDigits, cloneScale.ValidityThresholdDigits);
        }

        /// <summary>
        /// Must check the same fields, with the same value forms, as InitFormComponendTracker
        /// records. Otherwise a label is coloured against a different baseline.
        /// </summary>
        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null)
            {
                return;
            }

            if (cloneScale == null)
            {
                return;
            }

            formComponentTracker.SetColorIfChangedString(edtName, lblName, cloneScale.Name);
            formComponentTracker.SetColorIfChangedString(edtInfo, lblInfo, cloneScale.Info);
            formComponentTracker.SetColorIfChangedString(edtUnit, lblUnit, cloneScale.Unit);
            formComponentTracker.SetColorIfChangedInt(drpFormat, lblFormat, cloneScale.Format);
            formComponentTracker.SetColorIfChangedDouble(lblScalingFactor, cloneScale.ScalingFactor);
            formComponentTracker.SetColorIfChangedInt(drpMode, lblMode, (int)cloneScale.Mode);
            formComponentTracker.SetColorIfChangedString(drpScaleDoor, lblScaleDoor, Model.Util.ToTechStringOrEmpty(cloneScale.ScaleDoor));
            formComponentTracker.SetColorIfChangedString(drpCanMember, lblCanMember, Model.Util.ToTechStringOrEmpty(cloneScale.CanNode) + cloneScale.Number);
            formComponentTracker.SetColorIfChangedString(drpContainerScalePool, lblContainerScalePool, Model.Util.ToTechStringOrEmpty(cloneScale.ContainerScalePool));
            formComponentTracker.SetColorIfChangedInt(chkbxActive, lblActive, cloneScale.Active);
            formComponentTracker.SetColorIfChangedInt(nmRelevanceTimeoutSeconds, lblRelevanceTimeoutSeconds, cloneScale.RelevanceTimeoutSeconds);
            formComponentTracker.SetColorIfChangedInt(nmRelevanceThresholdDigits, lblRelevanceThresholdDigits, cloneScale.RelevanceThresholdDigits);
            formComponentTracker.SetColorIfChangedInt(nmDriftLimitMl, lblDriftLimitMl, cloneScale.DriftLimitMl);
            formComponentTracker.SetColorIfChangedInt(nmDriftThresholdDigits, lblDriftThresholdDigits, cloneScale.DriftThresholdDigits);
            formComponentTracker.SetColorIfChangedInt(nmCapacity, lblCapacity, cloneScale.Capacity);
            formComponentTracker.SetColorIfChangedInt(nmValidityThresholdDigits, lblValidityThresholdDigits, cloneScale.ValidityThresholdDigits);
        }

        /// <summary>
        /// Reads the key controls, validates, and hands the key, its snapshot and the grid's
        /// binding list to SaveGeneralCargoKey. Nothing is saved when validation fails.
        /// </summary>
        private bool SaveData_Key()
        {
            bool dataChanged = false;
            UpdateData_Key();
            if (DataValid_Key())
            {
                dataChanged = scaleCtl.SaveGeneralCargoKey(cloneKey, oldKey, GetBindingListAdditionalArticle());
            }

            return dataChanged;
        }

        /// <summary>
        /// Pushes the clone to the FormConnector, runs the general-cargo validator, and shows the
        /// result in the header, adding the key's name to the tooltip. The outcome comes from the
        /// clone's message container. Without a header or a clone it answers true.
        /// </summary>
        private bool DataValid_Key()
        {
            if (ucHeader != null && cloneScale != null)
            {
                FormConnector.Update(cloneScale);
                ucHeader.SetHeaderInfo(new ScaleValidatorGeneralCargo().Validate(cloneScale), cloneScale, true);
                Key key = GetDataLoader().GetKeyCtl().GetKey(cloneScale);
                if (key != null)
                {
                    ucHeader.SetToolTipText(ucHeader.GetToolTipText() + " Key: " + key.DisplayMember);
                }
                if (cloneScale.SscMessageContainer != null)
                {
                    return !cloneScale.SscMessageContainer.HasError();
                }
            }

            return true;
        }

        /// <summary>
        /// Checks, in this order: changed key fields, a changed scale, then added or removed grid
        /// articles. With no key or no clone there is nothing to compare.
        /// </summary>
        private bool DataChanged_Key()
        {
            if (cloneKey == null || cloneScale == null)
            {
                return false;
            }

            UpdateData_Key();
            if (!cloneKey.Equals(oldKey))
            {
                return true;
            }

            if (!cloneScale.Equals(GetOldScale()))
            {
                LogWriter.Instance.Log(MessageType.INFO, ObsaTra.Model.DBUtilities.DeltaString(oldKey, cloneKey));
                return true;
            }

            return additionalArticleChanged;
        }

        /// <summary>
        /// Copies the key controls into cloneKey and binds the key to the current clone. The price
        /// text is converted to cents, and the key's current price is passed along.
        /// </summary>
        private void UpdateData_Key()
        {
            if (cloneKey == null)
            {
                return;
            }

            cloneKey.SetScale(cloneScale);
            cloneKey.Price_Obsolte = Model.Util.CurrencyStringToCent(edtPrice.Text, cloneKey.GetPrice());
            // A null or empty description box is stored as an empty string.
            if (string.IsNullOrEmpty(edtDescription.Text))
            {
                cloneKey.Description = "";
            }
            else
            {
                cloneKey.Description = edtDescription.Text;
            }
            cloneKey.TimeEnabled = edtTimeEnabled.Text;
            cloneKey.TimeDisabled = edtTimeDisabled.Text;
            cloneKey.BreakfastAllowed = chkBreakfastAllowed.Checked;
            cloneKey.StaffAllowed = chkStaffAllowed.Checked;
            cloneKey.TimeLimitationActive = chkTimeLimitationActive.Checked;
            cloneKey.Restrictions = (TastenfreigabeEnum)FormUtils.GetDrpValue(drpRestrictions);

            CheckFormComponendTracker();
            // Re-applies the time-box enabled state from the checkbox. The handler ignores its
            // arguments, so nulls are acceptable.
            ChkTimeLimitationActive_CheckedChanged(null, null);
        }

        /// <summary>
        /// Starts the key side of a record: it clears the grid-change flag, fetches or creates the
        /// key, and snapshots it. The additional articles are cloned into grid rows, so edits in
        /// the grid stay off the stored objects until saved.
        /// </summary>
        private void LoadData_Key(Model.Data.Scale cloneScale)
        {
            additionalArticleChanged = false;
            cloneKey = scaleCtl.GetOrCreateGeneralCargoKey(cloneScale);
            oldKey = Key.Clone(cloneKey);

            cloneAdditionalValidArticls = new List<GridAdditionalValidArticle>();

            var additionalValidArticls = additionalValidArticleCtl.GetAdditionalValidArticles(cloneKey);
            foreach (var additionalValidArticle in additionalValidArticls)
            {
                cloneAdditionalValidArticls.Add(new GridAdditionalValidArticle(AdditionalValidArticle.Clone(additionalValidArticle)));
            }

            InitFormComponendTracker();
        }

        /// <summary>
        /// Returns without a clone or a key. Otherwise the key's values go into the controls, with
        /// the price turned from cents into a currency string. The grid is rebuilt from
        /// cloneAdditionalValidArticls.
        /// </summary>
        private void DisplayData_Key()
        {
            if (cloneScale == null || cloneKey == null)
            {
                return;
            }

            // Tabellenblatt aktivieren, deaktiviert wenn die Tasteneinstellungen fehlen.
            tlpGlobal.Visible = true;
            ucSaveCancelDelete?.SetButtonFooter(cloneScale != null, NewEntryMode);

            edtPrice.Text = Model.Util.CentToCurrencyString(cloneKey.GetPrice(), true);
            edtDescription.Text = cloneKey.Description;
            edtTimeEnabled.Text = cloneKey.TimeEnabled;
            edtTimeDisabled.Text = cloneKey.TimeDisabled;
            chkBreakfastAllowed.Checked = cloneKey.BreakfastAllowed;
            chkStaffAllowed.Checked = cloneKey.StaffAllowed;
            chkTimeLimitationActive.Checked = cloneKey.TimeLimitationActive;

            ShowSelectedtArticle();
            FillDrpTastenfreigabe();
            FillAdditionalArticlesGrid(cloneAdditionalValidArticls);
        }

        /// <summary>
        /// Lists every restriction value and selects the key's current one.
        /// </summary>
        private void FillDrpTastenfreigabe()
        {
            drpRestrictions.Items.Clear();
            Model.Selector selector = new Model.Selector(typeof(Model.TastenfreigabeEnum));
            drpRestrictions.Items.AddRange(selector.GetSelectors());
            drpRestrictions.SelectedItem = selector.GetSelectorItem((int)cloneKey.Restrictions);
            drpRestrictions.DisplayMember = selector.DisplayMember;
        }

        /// <summary>
        /// Binds the grid to a BindingList that wraps the given list rather than copying it, so
        /// adding or removing rows also changes cloneAdditionalValidArticls. Columns are cleared
        /// first so repeated calls do not duplicate them. The context menu is attached after the
        /// columns exist, because it is set on each column.
        /// </summary>
        private void FillAdditionalArticlesGrid(List<GridAdditionalValidArticle> existingAdditionalValidArticls)
        {
            dgvAdditionalArticle.AutoGenerateColumns = false;
            dgvAdditionalArticle.DataSource = new BindingList<GridAdditionalValidArticle>(existingAdditionalValidArticls);
            dgvAdditionalArticle.Columns.Clear();
            dgvAdditionalArticle.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.DrinkArticle, "DrinkArticle_Name", 200));
            dgvAdditionalArticle.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Plu, "DrinkArticle_Plu", 50));
            dgvAdditionalArticle.Columns.Add(FormUtils.NewImageButton(50, Resources.Delete_On_16px, Ausgabetexte.Delete, DataGridViewImageCellLayout.Normal));
            AddContextMenuAdditionalArticle(dgvAdditionalArticle);
        }

        /// <summary>
        /// Picks the key's main drink article from all drink articles. A selection changes the key
        /// only after OK. The dialog is disposed on every path.
        /// </summary>
        private void CmdSelectDrinkArticle_Click(object sender, EventArgs e)
        {
            var drinkArticleForm = new FrmSelectArticle(Ausgabetexte.DrinkArticle, drinkArticleCtl.GetReservoir().GetSmartProducts(),
                null, SelectArtikelFormParmFactory.Instance.GetArtikelFormParmDefault());
            if (drinkArticleForm.ShowDialog() == DialogResult.OK)
            {
                if (drinkArticleForm.GetSelectedDrinkArticle() != null)
                {
                    cloneKey.SetDrinkArticle(drinkArticleForm.GetSelectedDrinkArticle());
                    ShowSelectedtArticle();
                }
            }
            drinkArticleForm.Dispose();
        }

        /// <summary>
        /// The button text shows the chosen article. Adding additional articles and removing the
        /// main one are enabled only while a main article is set.
        /// </summary>
        private void ShowSelectedtArticle()
        {
            if (cloneKey.DrinkArticle != null)
            {
                cmdSelectDrinkArticle.Text = cloneKey.DrinkArticle.DisplayMember;
            }
            else
            {
                cmdSelectDrinkArticle.Text = Ausgabetexte.NotSet;
            }

            cmdAddAdditionalArticle.Enabled = cloneKey.DrinkArticle != null;
            btnRemoveArtikel.Enabled = cloneKey.DrinkArticle != null;
        }

        /// <summary>
        /// Without a main article this falls through to the selection dialog. Otherwise, after OK
        /// in the article popup, the key's article object is refreshed from the reservoir's stored
        /// copy.
        /// </summary>
        private void BtnEditArtikel_Click(object sender, EventArgs e)
        {
            if (cloneKey.DrinkArticle == null)
            {
                CmdSelectDrinkArticle_Click(null, null);
                return;
            }

            using (SmartUserControl myUC = new UcArticle(cloneKey.DrinkArticle))
            {
                using (SscPopupForm myForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.Display, myUC))
                {
                    if (myForm.ShowDialog(this) == DialogResult.OK)
                    {
                        cloneKey.DrinkArticle.Update(drinkArticleCtl.GetReservoir().GetSmartProduct(cloneKey.DrinkArticle.DBKey));
                        ShowSelectedtArticle();
                    }
                }
            }
        }

        private void BtnRemoveArtikel_Click(object sender, EventArgs e)
        {
            cloneKey.SetDrinkArticle(null);
            ShowSelectedtArticle();
        }

        /// <summary>
        /// The rows already in the grid are passed to the dialog. A selected article becomes a new
        /// additional article for the scale's module, bound to cloneKey; a clone of it is wrapped
        /// as a grid row, and the change flag is set.
        /// </summary>
        private void CmdAddAdditionalArticle_Click(object sender, EventArgs e)
        {
            var drinkArticleForm = new FrmSelectArticle(Ausgabetexte.DrinkArticle, drinkArticleCtl.GetReservoir().GetSmartProducts(),
                GetDrinkArticles(GetBindingListAdditionalArticle()), SelectArtikelFormParmFactory.Instance.GetArtikelFormParmDefault());
            if (drinkArticleForm.ShowDialog() == DialogResult.OK)
            {
                if (drinkArticleForm.GetSelectedDrinkArticle() != null)
                {
                    AdditionalValidArticle additionalValidArticle;
                    additionalValidArticle = new AdditionalValidArticle(cloneScale.ModuleNr);
                    additionalValidArticle.SetKey(cloneKey);
                    additionalValidArticle.SetDrinkArticle(drinkArticleForm.GetSelectedDrinkArticle());
                    AddAdditionalArticle(new GridAdditionalValidArticle(AdditionalValidArticle.Clone(additionalValidArticle)));
                }
            }
            drinkArticleForm.Dispose();
        }

        /// <summary>
        /// Collects the drink article of every grid row, in row order.
        /// </summary>
        private List<DrinkArticle> GetDrinkArticles(BindingList<GridAdditionalValidArticle> gridAdditionalValidArticles)
        {
            List<DrinkArticle> drinkArticles = new List<DrinkArticle>();

            foreach (GridAdditionalValidArticle gridAdditionalValidArticle in gridAdditionalValidArticles)
            {
                drinkArticles.Add(gridAdditionalValidArticle.GetAdditionalArticle().DrinkArticle);
            }

            return drinkArticles;
        }

        /// <summary>
        /// Builds the grid on demand when nothing is bound yet, so callers always receive the list
        /// that backs the grid.
        /// </summary>
        private BindingList<GridAdditionalValidArticle> GetBindingListAdditionalArticle()
        {
            if (dgvAdditionalArticle.DataSource == null)
            {
                FillAdditionalArticlesGrid(cloneAdditionalValidArticls);
            }

            return dgvAdditionalArticle.DataSource as BindingList<GridAdditionalValidArticle>;
        }

        /// <summary>
        /// All columns share one menu. Because each pass clears and re-adds the same two items, the
        /// menu ends with exactly those two.
        /// </summary>
        private void AddContextMenuAdditionalArticle(DataGridView actGrid)
        {
            ContextMenuStrip myMenu = new ContextMenuStrip();
            foreach (DataGridViewColumn myCol in actGrid.Columns)
            {
                myCol.ContextMenuStrip = myMenu;
                myCol.ContextMenuStrip.Items.Clear();
                myCol.ContextMenuStrip.Items.Add(tsmiAddArticle);
                myCol.ContextMenuStrip.Items.Add(tsmiDeleteArticle);
            }
        }

        /// <summary>
        /// Deletes only when a data row's cell in the delete-button column is clicked. Header
        /// clicks have a row index of -1 and are ignored.
        /// </summary>
        private void DgvAdditionalArticle_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvAdditionalArticle.CurrentRow != null)
            {
                if (dgvAdditionalArticle.CurrentCell != null && e.RowIndex >= 0 && dgvAdditionalArticle.CurrentCell.ColumnIndex == indexAdditionalArticleDelete)
                {
                    DeleteAdditionalArticle(dgvAdditionalArticle.CurrentRow);
                    return;
                }
            }
        }

        /// <summary>
        /// The flag is set before the bound row object is removed from the list behind the grid.
        /// </summary>
        private void DeleteAdditionalArticle(DataGridViewRow selectedRow)
        {
            additionalArticleChanged = true;
            GetBindingListAdditionalArticle().Remove(selectedRow.DataBoundItem as GridAdditionalValidArticle);
        }

        private void AddAdditionalArticle(GridAdditionalValidArticle additionalValidArticle)
        {
            additionalArticleChanged = true;
            GetBindingListAdditionalArticle().Add(additionalValidArticle);
        }


        private void DgvAdditionalArticle_CellMouseEnter(object sender, DataGridViewCellEventArgs location)
        {
            this.mouseLocation = location;
        }
        /// <summary>
        /// Lets the user delete a row with the keyboard and marks the grid as changed.
        /// </summary>
        private void DgvAdditionalArticle_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = false;
            additionalArticleChanged = true;
        }

        /// <summary>
        /// The time boxes can be edited only while the time limitation is checked.
        /// </summary>
        private void ChkTimeLimitationActive_CheckedChanged(object sender, EventArgs e)
        {
            edtTimeEnabled.Enabled = chkTimeLimitationActive.Checked;
            edtTimeDisabled.Enabled = chkTimeLimitationActive.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs. The first holds the general scale settings: name, mode, board and
        /// number, pool, door, active flag, parameters, cloud and adjustment. The second holds the
        /// key settings: article, price, restrictions, times, and the additional-article grid. The
        /// selection handlers for mode and board and the grid events are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UcScales));
            tabPage2 = new TabPage();
            tlpScale_Key = new TableLayoutPanel();
            grbWeitereGültigeKredite = new GroupBox();
            lblAdditionalArticle = new Label();
            tlpWeitereGültigeKrediteZugewiesen = new TableLayoutPanel();
            dgvAdditionalArticle = new DataGridView();
            cmdAddAdditionalArticle = new Button();
            tlpTasteneinstellungen = new TableLayoutPanel();
            edtTimeEnabled = new TextBox();
            lblTimeEnabled = new Label();
            lblTimeDisabled = new Label();
            lblRestrictions = new Label();
            chkTimeLimitationActive = new CheckBox();
            drpRestrictions = new ComboBox();
            lblTimeLimitationActive = new Label();
            edtTimeDisabled = new TextBox();
            chkBreakfastAllowed = new CheckBox();
            lblBreakfastAllowed = new Label();
            chkStaffAllowed = new CheckBox();
            lblStaffAllowed = new Label();
            tlpArtikel = new TableLayoutPanel();
            lblSelectDrinkArticle = new Label();
            lblPrice = new Label();
            lblDescription = new Label();
            edtDescription = new TextBox();
            edtPrice = new TextBox();
            cmdSelectDrinkArticle = new Button();
            btnRemoveArtikel = new Button();
            btnEditArtikel = new Button();
            tabPage1 = new TabPage();
            tlpGlobal = new TableLayoutPanel();
            pnlCloud = new Panel();
            tlpCloud = new TableLayoutPanel();
            lblUnit = new Label();
            edtUnit = new TextBox();
            lblFormat = new Label();
            drpFormat = new ComboBox();
            lblScalingFactor = new Label();
            nmScalingFactor = new TextBox();
            lblName = new Label();
            edtName = new TextBox();
            drpMode = new ComboBox();
            drpContainerScalePool = new ComboBox();
            cmdNewContainerScalePool = new Button();
            pnlSpezialeinstellungen = new Panel();
            tlpSpezialeinstellungen = new TableLayoutPanel();
            nmRelevanceTimeoutSeconds = new TextBox();
            nmRelevanceThresholdDigits = new TextBox();
            lblRelevanceTimeoutSeconds = new Label();
            lblRelevanceThresholdDigits = new Label();
            lblDriftLimitMl = new Label();
            nmDriftLimitMl = new TextBox();
            lblDriftThresholdDigits = new Label();
            lblValidityThresholdDigits = new Label();
            nmDriftThresholdDigits = new TextBox();
            lblRelevanceThresholdDigitsInfo = new Label();
            lblRelevanceTimeoutSecondsInfo = new Label();
            lblValidityThresholdDigitsInfo = new Label();
            lblDriftThresholdDigitsInfo = new Label();
            lblDriftLimitMlInfo = new Label();
            lblCapacity = new Label();
            nmCapacity = new TextBox();
            lblCapacityInfo = new Label();
            nmValidityThresholdDigits = new TextBox();
            drpScaleDoor = new ComboBox();
            drpCircuitBoardNo = new ComboBox();
            cmdNewDoor = new Button();
            cmdNewCanNode = new Button();
            drpCanMember = new ComboBox();
            btnEdtContainerScalePool = new Button();
            btnEdtScaleDoor = new Button();
            lblCloud = new Label();
            lblAdjust = new Label();
            pnlJustierung = new Panel();
            tlpJustierung = new TableLayoutPanel();
            lblDigitsPerContentUnit = new Label();
            lblAdjustedTara = new Label();
            nmDigitsPerContentUnit = new TextBox();
            edtAdjustedTara = new TextBox();
            lblParams = new Label();
            chkbxActive = new CheckBox();
            lblActive = new Label();
            lblScaleDoor = new Label();
            lblContainerScalePool = new Label();
            lblCanMember = new Label();
            lblMode = new Label();
            edtInfo = new TextBox();
            lblInfo = new Label();
            tabControl1 = new TabControl();
            tabPage2.SuspendLayout();
            tlpScale_Key.SuspendLayout();
            grbWeitereGültigeKredite.SuspendLayout();
            tlpWeitereGültigeKrediteZugewiesen.SuspendLayout();
            ((ISupportInitialize)dgvAdditionalArticle).BeginInit();
            tlpTasteneinstellungen.SuspendLayout();
            tlpArtikel.SuspendLayout();
            tabPage1.SuspendLayout();
            tlpGlobal.SuspendLayout();
            pnlCloud.SuspendLayout();
            tlpCloud.SuspendLayout();
            pnlSpezialeinstellungen.SuspendLayout();
            tlpSpezialeinstellungen.SuspendLayout();
            pnlJustierung.SuspendLayout();
            tlpJustierung.SuspendLayout();
            tabControl1.SuspendLayout();
            SuspendLayout();
            // 
            // tabPage2
            // 
            tabPage2.BackColor = SystemColors.Control;
            tabPage2.Controls.Add(tlpScale_Key);
            tabPage2.Location = new Point(4, 26);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(587, 625);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "tabPage2";
            // 
            // tlpScale_Key
            // 
            tlpScale_Key.ColumnCount = 1;
            tlpScale_Key.ColumnStyles.Add(new ColumnStyle());
            tlpScale_Key.Controls.Add(grbWeitereGültigeKredite, 0, 2);
            tlpScale_Key.Controls.Add(tlpTasteneinstellungen, 0, 1);
            tlpScale_Key.Controls.Add(tlpArtikel, 0, 0);
            tlpScale_Key.Location = new Point(6, 6);
            tlpScale_Key.Name = "tlpScale_Key";
            tlpScale_Key.RowCount = 4;
            tlpScale_Key.RowStyles.Add(new RowStyle());
            tlpScale_Key.RowStyles.Add(new RowStyle());
            tlpScale_Key.RowStyles.Add(new RowStyle());
            tlpScale_Key.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tlpScale_Key.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpScale_Key.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpScale_Key.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpScale_Key.Size = new Size(570, 493);
            tlpScale_Key.TabIndex = 1;
            // 
            // grbWeitereGültigeKredite
            // 
            grbWeitereGültigeKredite.Controls.Add(lblAdditionalArticle);
            grbWeitereGültigeKredite.Controls.Add(tlpWeitereGültigeKrediteZugewiesen);
            grbWeitereGültigeKredite.Location = new Point(3, 260);
            grbWeitereGültigeKredite.Name = "grbWeitereGültigeKredite";
            grbWeitereGültigeKredite.Size = new Size(561, 171);
            grbWeitereGültigeKredite.TabIndex = 2;
            grbWeitereGültigeKredite.TabStop = false;
            // 
            // lblAdditionalArticle
            // 
            lblAdditionalArticle.AutoSize = true;
            lblAdditionalArticle.Location = new Point(7, 0);
            lblAdditionalArticle.Name = "lblAdditionalArticle";
            lblAdditionalArticle.Size = new Size(92, 13);
            lblAdditionalArticle.TabIndex = 0;
            lblAdditionalArticle.Text = "lblAdditionalArticle";
            // 
            // tlpWeitereGültigeKrediteZugewiesen
            // 
            tlpWeitereGültigeKrediteZugewiesen.ColumnCount = 1;
            tlpWeitereGültigeKrediteZugewiesen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpWeitereGültigeKrediteZugewiesen.Controls.Add(dgvAdditionalArticle, 0, 1);
            tlpWeitereGültigeKrediteZugewiesen.Controls.Add(cmdAddAdditionalArticle, 0, 0);
            tlpWeitereGültigeKrediteZugewiesen.Dock = DockStyle.Top;
            tlpWeitereGültigeKrediteZugewiesen.Location = new Point(3, 16);
            tlpWeitereGültigeKrediteZugewiesen.Name = "tlpWeitereGültigeKrediteZugewiesen";
            tlpWeitereGültigeKrediteZugewiesen.Padding = new Padding(0, 10, 0, 0);
            tlpWeitereGültigeKrediteZugewiesen.RowCount = 2;
            tlpWeitereGültigeKrediteZugewiesen.RowStyles.Add(new RowStyle());
            tlpWeitereGültigeKrediteZugewiesen.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpWeitereGültigeKrediteZugewiesen.Size = new Size(555, 152);
            tlpWeitereGültigeKrediteZugewiesen.TabIndex = 0;
            // 
            // dgvAdditionalArticle
            // 
            dgvAdditionalArticle.AllowUserToAddRows = false;
            dgvAdditionalArticle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvAdditionalArticle.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvAdditionalArticle.Location = new Point(3, 42);
            dgvAdditionalArticle.Name = "dgvAdditionalArticle";
            dgvAdditionalArticle.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvAdditionalArticle.Size = new Size(549, 107);
            dgvAdditionalArticle.TabIndex = 1;
            dgvAdditionalArticle.CellClick += DgvAdditionalArticle_CellClick;
            dgvAdditionalArticle.CellMouseEnter += DgvAdditionalArticle_CellMouseEnter;
            dgvAdditionalArticle.UserDeletingRow += DgvAdditionalArticle_UserDeletingRow;
            // 
            // cmdAddAdditionalArticle
            // 
            cmdAddAdditionalArticle.BackgroundImage = Resources.Add_On_16px;
            cmdAddAdditionalArticle.BackgroundImageLayout = ImageLayout.Center;
            cmdAddAdditionalArticle.Location = new Point(3, 13);
            cmdAddAdditionalArticle.Name = "cmdAddAdditionalArticle";
            cmdAddAdditionalArticle.Size = new Size(113, 23);
            cmdAddAdditionalArticle.TabIndex = 0;
            cmdAddAdditionalArticle.UseVisualStyleBackColor = true;
            cmdAddAdditionalArticle.Click += CmdAddAdditionalArticle_Click;
            // 
            // tlpTasteneinstellungen
            // 
            tlpTasteneinstellungen.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlpTasteneinstellungen.ColumnCount = 6;
            tlpTasteneinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpTasteneinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpTasteneinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpTasteneinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpTasteneinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpTasteneinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpTasteneinstellungen.Controls.Add(edtTimeEnabled, 3, 1);
            tlpTasteneinstellungen.Controls.Add(lblTimeEnabled, 2, 1);
            tlpTasteneinstellungen.Controls.Add(lblTimeDisabled, 4, 1);
            tlpTasteneinstellungen.Controls.Add(lblRestrictions, 0, 0);
            tlpTasteneinstellungen.Controls.Add(chkTimeLimitationActive, 1, 1);
            tlpTasteneinstellungen.Controls.Add(drpRestrictions, 1, 0);
            tlpTasteneinstellungen.Controls.Add(lblTimeLimitationActive, 0, 1);
            tlpTasteneinstellungen.Controls.Add(edtTimeDisabled, 5, 1);
            tlpTasteneinstellungen.Controls.Add(chkBreakfastAllowed, 1, 2);
            tlpTasteneinstellungen.Controls.Add(lblBreakfastAllowed, 0, 2);
            tlpTasteneinstellungen.Controls.Add(chkStaffAllowed, 1, 3);
            tlpTasteneinstellungen.Controls.Add(lblStaffAllowed, 0, 3);
            tlpTasteneinstellungen.Location = new Point(3, 105);
            tlpTasteneinstellungen.Name = "tlpTasteneinstellungen";
            tlpTasteneinstellungen.Padding = new Padding(0, 10, 0, 0);
            tlpTasteneinstellungen.RowCount = 5;
            tlpTasteneinstellungen.RowStyles.Add(new RowStyle());
            tlpTasteneinstellungen.RowStyles.Add(new RowStyle());
            tlpTasteneinstellungen.RowStyles.Add(new RowStyle());
            tlpTasteneinstellungen.RowStyles.Add(new RowStyle());
            tlpTasteneinstellungen.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpTasteneinstellungen.Size = new Size(564, 149);
            tlpTasteneinstellungen.TabIndex = 1;
            // 
            // edtTimeEnabled
            // 
            edtTimeEnabled.Location = new Point(229, 40);
            edtTimeEnabled.Name = "edtTimeEnabled";
            edtTimeEnabled.Size = new Size(72, 20);
            edtTimeEnabled.TabIndex = 2;
            // 
            // lblTimeEnabled
            // 
            lblTimeEnabled.Anchor = AnchorStyles.Left;
            lblTimeEnabled.AutoSize = true;
            lblTimeEnabled.Location = new Point(144, 43);
            lblTimeEnabled.Name = "lblTimeEnabled";
            lblTimeEnabled.Size = new Size(79, 13);
            lblTimeEnabled.TabIndex = 0;
            lblTimeEnabled.Text = "lblTimeEnabled";
            // 
            // lblTimeDisabled
            // 
            lblTimeDisabled.Anchor = AnchorStyles.Left;
            lblTimeDisabled.AutoSize = true;
            lblTimeDisabled.Location = new Point(327, 43);
            lblTimeDisabled.Name = "lblTimeDisabled";
            lblTimeDisabled.Size = new Size(120, 13);
            lblTimeDisabled.TabIndex = 0;
            lblTimeDisabled.Text = "Gesperrt nach (HH:MM)";
            // 
            // lblRestrictions
            // 
            lblRestrictions.Anchor = AnchorStyles.Left;
            lblRestrictions.AutoSize = true;
            lblRestrictions.Location = new Point(3, 17);
            lblRestrictions.Name = "lblRestrictions";
            lblRestrictions.Size = new Size(72, 13);
            lblRestrictions.TabIndex = 0;
            lblRestrictions.Text = "lblRestrictions";
            // 
            // chkTimeLimitationActive
            // 
            chkTimeLimitationActive.Anchor = AnchorStyles.Left;
            chkTimeLimitationActive.AutoSize = true;
            chkTimeLimitationActive.Location = new Point(123, 43);
            chkTimeLimitationActive.Name = "chkTimeLimitationActive";
            chkTimeLimitationActive.Size = new Size(15, 14);
            chkTimeLimitationActive.TabIndex = 1;
            chkTimeLimitationActive.UseVisualStyleBackColor = true;
            chkTimeLimitationActive.CheckedChanged += ChkTimeLimitationActive_CheckedChanged;
            // 
            // drpRestrictions
            // 
            tlpTasteneinstellungen.SetColumnSpan(drpRestrictions, 3);
            drpRestrictions.Dock = DockStyle.Fill;
            drpRestrictions.DropDownStyle = ComboBoxStyle.DropDownList;
            drpRestrictions.FormattingEnabled = true;
            drpRestrictions.Location = new Point(123, 13);
            drpRestrictions.Name = "drpRestrictions";
            drpRestrictions.Size = new Size(198, 21);
            drpRestrictions.TabIndex = 0;
            // 
            // lblTimeLimitationActive
            // 
            lblTimeLimitationActive.Anchor = AnchorStyles.Left;
            lblTimeLimitationActive.AutoSize = true;
            lblTimeLimitationActive.Location = new Point(3, 43);
            lblTimeLimitationActive.Name = "lblTimeLimitationActive";
            lblTimeLimitationActive.Size = new Size(114, 13);
            lblTimeLimitationActive.TabIndex = 0;
            lblTimeLimitationActive.Text = "lblTimeLimitationActive";
            // 
            // edtTimeDisabled
            // 
            edtTimeDisabled.Dock = DockStyle.Fill;
            edtTimeDisabled.Location = new Point(453, 40);
            edtTimeDisabled.Name = "edtTimeDisabled";
            edtTimeDisabled.Size = new Size(108, 20);
            edtTimeDisabled.TabIndex = 3;
            // 
            // chkBreakfastAllowed
            // 
            chkBreakfastAllowed.Anchor = AnchorStyles.Left;
            chkBreakfastAllowed.AutoSize = true;
            chkBreakfastAllowed.Location = new Point(123, 66);
            chkBreakfastAllowed.Name = "chkBreakfastAllowed";
            chkBreakfastAllowed.Size = new Size(15, 14);
            chkBreakfastAllowed.TabIndex = 4;
            chkBreakfastAllowed.UseVisualStyleBackColor = true;
            // 
            // lblBreakfastAllowed
            // 
            lblBreakfastAllowed.Anchor = AnchorStyles.Left;
            lblBreakfastAllowed.AutoSize = true;
            lblBreakfastAllowed.Location = new Point(3, 66);
            lblBreakfastAllowed.Name = "lblBreakfastAllowed";
            lblBreakfastAllowed.Size = new Size(99, 13);
            lblBreakfastAllowed.TabIndex = 0;
            lblBreakfastAllowed.Text = "lblBreakfastAllowed";
            // 
            // chkStaffAllowed
            // 
            chkStaffAllowed.Anchor = AnchorStyles.Left;
            chkStaffAllowed.AutoSize = true;
            chkStaffAllowed.Location = new Point(123, 86);
            chkStaffAllowed.Name = "chkStaffAllowed";
            chkStaffAllowed.Size = new Size(15, 14);
            chkStaffAllowed.TabIndex = 5;
            chkStaffAllowed.UseVisualStyleBackColor = true;
            // 
            // lblStaffAllowed
            // 
            lblStaffAllowed.Anchor = AnchorStyles.Left;
            lblStaffAllowed.AutoSize = true;
            lblStaffAllowed.Location = new Point(3, 86);
            lblStaffAllowed.Name = "lblStaffAllowed";
            lblStaffAllowed.Size = new Size(76, 13);
            lblStaffAllowed.TabIndex = 0;
            lblStaffAllowed.Text = "lblStaffAllowed";
            // 
            // tlpArtikel
            // 
            tlpArtikel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlpArtikel.ColumnCount = 5;
            tlpArtikel.ColumnStyles.Add(new ColumnStyle());
            tlpArtikel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpArtikel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tlpArtikel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tlpArtikel.ColumnStyles.Add(new ColumnStyle());
            tlpArtikel.Controls.Add(lblSelectDrinkArticle, 0, 0);
            tlpArtikel.Controls.Add(lblPrice, 0, 1);
            tlpArtikel.Controls.Add(lblDescription, 0, 2);
            tlpArtikel.Controls.Add(edtDescription, 1, 2);
            tlpArtikel.Controls.Add(edtPrice, 1, 1);
            tlpArtikel.Controls.Add(cmdSelectDrinkArticle, 1, 0);
            tlpArtikel.Controls.Add(btnRemoveArtikel, 3, 0);
            tlpArtikel.Controls.Add(btnEditArtikel, 2, 0);
            tlpArtikel.Location = new Point(3, 3);
            tlpArtikel.Name = "tlpArtikel";
            tlpArtikel.RowCount = 4;
            tlpArtikel.RowStyles.Add(new RowStyle());
            tlpArtikel.RowStyles.Add(new RowStyle());
            tlpArtikel.RowStyles.Add(new RowStyle());
            tlpArtikel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpArtikel.Size = new Size(564, 96);
            tlpArtikel.TabIndex = 0;
            // 
            // lblSelectDrinkArticle
            // 
            lblSelectDrinkArticle.Anchor = AnchorStyles.Left;
            lblSelectDrinkArticle.AutoSize = true;
            lblSelectDrinkArticle.Location = new Point(3, 8);
            lblSelectDrinkArticle.Name = "lblSelectDrinkArticle";
            lblSelectDrinkArticle.Size = new Size(101, 13);
            lblSelectDrinkArticle.TabIndex = 0;
            lblSelectDrinkArticle.Text = "lblSelectDrinkArticle";
            // 
            // lblPrice
            // 
            lblPrice.Anchor = AnchorStyles.Left;
            lblPrice.AutoSize = true;
            lblPrice.Location = new Point(3, 35);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new Size(41, 13);
            lblPrice.TabIndex = 0;
            lblPrice.Text = "lblPrice";
            // 
            // lblDescription
            // 
            lblDescription.Anchor = AnchorStyles.Left;
            lblDescription.AutoSize = true;
            lblDescription.Location = new Point(3, 61);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(70, 13);
            lblDescription.TabIndex = 0;
            lblDescription.Text = "lblDescription";
            // 
            // edtDescription
            // 
            edtDescription.Dock = DockStyle.Fill;
            edtDescription.Location = new Point(110, 58);
            edtDescription.Name = "edtDescription";
            edtDescription.Size = new Size(351, 20);
            edtDescription.TabIndex = 4;
            // 
            // edtPrice
            // 
            edtPrice.Location = new Point(110, 32);
            edtPrice.Name = "edtPrice";
            edtPrice.Size = new Size(105, 20);
            edtPrice.TabIndex = 3;
            // 
            // cmdSelectDrinkArticle
            // 
            cmdSelectDrinkArticle.Dock = DockStyle.Fill;
            cmdSelectDrinkArticle.Image = (Image)resources.GetObject("cmdSelectDrinkArticle.Image");
            cmdSelectDrinkArticle.ImageAlign = ContentAlignment.MiddleRight;
            cmdSelectDrinkArticle.Location = new Point(110, 3);
            cmdSelectDrinkArticle.Name = "cmdSelectDrinkArticle";
            cmdSelectDrinkArticle.Size = new Size(351, 23);
            cmdSelectDrinkArticle.TabIndex = 0;
            cmdSelectDrinkArticle.TextAlign = ContentAlignment.MiddleLeft;
            cmdSelectDrinkArticle.UseVisualStyleBackColor = true;
            cmdSelectDrinkArticle.Click += CmdSelectDrinkArticle_Click;
            // 
            // btnRemoveArtikel
            // 
            btnRemoveArtikel.BackgroundImage = Resources.Abbruch_On_16px;
            btnRemoveArtikel.BackgroundImageLayout = ImageLayout.Center;
            btnRemoveArtikel.Location = new Point(517, 3);
            btnRemoveArtikel.Name = "btnRemoveArtikel";
            btnRemoveArtikel.Size = new Size(44, 23);
            btnRemoveArtikel.TabIndex = 2;
            btnRemoveArtikel.Text = "...";
            btnRemoveArtikel.UseVisualStyleBackColor = true;
            btnRemoveArtikel.Click += BtnRemoveArtikel_Click;
            // 
            // btnEditArtikel
            // 
            btnEditArtikel.Image = (Image)resources.GetObject("btnEditArtikel.Image");
            btnEditArtikel.Location = new Point(467, 3);
            btnEditArtikel.Name = "btnEditArtikel";
            btnEditArtikel.Size = new Size(44, 23);
            btnEditArtikel.TabIndex = 1;
            btnEditArtikel.UseVisualStyleBackColor = true;
            btnEditArtikel.Click += BtnEditArtikel_Click;
            // 
            // tabPage1
            // 
            tabPage1.AutoScroll = true;
            tabPage1.BackColor = SystemColors.Control;
            tabPage1.Controls.Add(tlpGlobal);
            tabPage1.Location = new Point(4, 26);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(587, 625);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "tabPage1";
            // 
            // tlpGlobal
            // 
            tlpGlobal.ColumnCount = 6;
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 56F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 54F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpGlobal.Controls.Add(pnlCloud, 1, 8);
            tlpGlobal.Controls.Add(lblName, 0, 0);
            tlpGlobal.Controls.Add(edtName, 1, 0);
            tlpGlobal.Controls.Add(drpMode, 1, 2);
            tlpGlobal.Controls.Add(drpContainerScalePool, 1, 4);
            tlpGlobal.Controls.Add(cmdNewContainerScalePool, 3, 4);
            tlpGlobal.Controls.Add(pnlSpezialeinstellungen, 1, 7);
            tlpGlobal.Controls.Add(drpScaleDoor, 1, 5);
            tlpGlobal.Controls.Add(drpCircuitBoardNo, 2, 3);
            tlpGlobal.Controls.Add(cmdNewDoor, 3, 5);
            tlpGlobal.Controls.Add(cmdNewCanNode, 3, 3);
            tlpGlobal.Controls.Add(drpCanMember, 1, 3);
            tlpGlobal.Controls.Add(btnEdtContainerScalePool, 4, 4);
            tlpGlobal.Controls.Add(btnEdtScaleDoor, 4, 5);
            tlpGlobal.Controls.Add(lblCloud, 0, 8);
            tlpGlobal.Controls.Add(lblAdjust, 0, 9);
            tlpGlobal.Controls.Add(pnlJustierung, 1, 9);
            tlpGlobal.Controls.Add(lblParams, 0, 7);
            tlpGlobal.Controls.Add(chkbxActive, 1, 6);
            tlpGlobal.Controls.Add(lblActive, 0, 6);
            tlpGlobal.Controls.Add(lblScaleDoor, 0, 5);
            tlpGlobal.Controls.Add(lblContainerScalePool, 0, 4);
            tlpGlobal.Controls.Add(lblCanMember, 0, 3);
            tlpGlobal.Controls.Add(lblMode, 0, 2);
            tlpGlobal.Controls.Add(edtInfo, 1, 1);
            tlpGlobal.Controls.Add(lblInfo, 0, 1);
            tlpGlobal.Location = new Point(6, 6);
            tlpGlobal.Name = "tlpGlobal";
            tlpGlobal.RowCount = 11;
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.Size = new Size(570, 610);
            tlpGlobal.TabIndex = 0;
            // 
            // pnlCloud
            // 
            pnlCloud.AutoSize = true;
            pnlCloud.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpGlobal.SetColumnSpan(pnlCloud, 5);
            pnlCloud.Controls.Add(tlpCloud);
            pnlCloud.Location = new Point(119, 365);
            pnlCloud.Name = "pnlCloud";
            pnlCloud.Padding = new Padding(0, 5, 0, 0);
            pnlCloud.Size = new Size(355, 90);
            pnlCloud.TabIndex = 14;
            // 
            // tlpCloud
            // 
            tlpCloud.AutoSize = true;
            tlpCloud.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpCloud.ColumnCount = 3;
            tlpCloud.ColumnStyles.Add(new ColumnStyle());
            tlpCloud.ColumnStyles.Add(new ColumnStyle());
            tlpCloud.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpCloud.Controls.Add(lblUnit, 0, 0);
            tlpCloud.Controls.Add(edtUnit, 1, 0);
            tlpCloud.Controls.Add(lblFormat, 0, 1);
            tlpCloud.Controls.Add(drpFormat, 1, 1);
            tlpCloud.Controls.Add(lblScalingFactor, 0, 2);
            tlpCloud.Controls.Add(nmScalingFactor, 1, 2);
            tlpCloud.Location = new Point(3, 8);
            tlpCloud.Name = "tlpCloud";
            tlpCloud.RowCount = 4;
            tlpCloud.RowStyles.Add(new RowStyle());
            tlpCloud.RowStyles.Add(new RowStyle());
            tlpCloud.RowStyles.Add(new RowStyle());
            tlpCloud.RowStyles.Add(new RowStyle());
            tlpCloud.Size = new Size(349, 79);
            tlpCloud.TabIndex = 0;
            // 
            // lblUnit
            // 
            lblUnit.Anchor = AnchorStyles.Left;
            lblUnit.AutoSize = true;
            lblUnit.Location = new Point(3, 6);
            lblUnit.Name = "lblUnit";
            lblUnit.Size = new Size(36, 13);
            lblUnit.TabIndex = 0;
            lblUnit.Text = "lblUnit";
            // 
            // edtUnit
            // 
            edtUnit.Location = new Point(91, 3);
            edtUnit.Name = "edtUnit";
            edtUnit.Size = new Size(62, 20);
            edtUnit.TabIndex = 0;
            // 
            // lblFormat
            // 
            lblFormat.Anchor = AnchorStyles.Left;
            lblFormat.AutoSize = true;
            lblFormat.Location = new Point(3, 33);
            lblFormat.Name = "lblFormat";
            lblFormat.Size = new Size(49, 13);
            lblFormat.TabIndex = 0;
            lblFormat.Text = "lblFormat";
            // 
            // drpFormat
            // 
            drpFormat.Anchor = AnchorStyles.Left;
            drpFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            drpFormat.FormattingEnabled = true;
            drpFormat.Location = new Point(91, 29);
            drpFormat.Name = "drpFormat";
            drpFormat.Size = new Size(235, 21);
            drpFormat.TabIndex = 1;
            // 
            // lblScalingFactor
            // 
            lblScalingFactor.Anchor = AnchorStyles.Left;
            lblScalingFactor.AutoSize = true;
            lblScalingFactor.Location = new Point(3, 59);
            lblScalingFactor.Name = "lblScalingFactor";
            lblScalingFactor.Size = new Size(82, 13);
            lblScalingFactor.TabIndex = 0;
            lblScalingFactor.Text = "lblScalingFactor";
            // 
            // nmScalingFactor
            // 
            nmScalingFactor.Location = new Point(91, 56);
            nmScalingFactor.Name = "nmScalingFactor";
            nmScalingFactor.Size = new Size(62, 20);
            nmScalingFactor.TabIndex = 2;
            // 
            // lblName
            // 
            lblName.Anchor = AnchorStyles.Left;
            lblName.AutoSize = true;
            lblName.Location = new Point(3, 6);
            lblName.Name = "lblName";
            lblName.Size = new Size(45, 13);
            lblName.TabIndex = 0;
            lblName.Text = "lblName";
            // 
            // edtName
            // 
            tlpGlobal.SetColumnSpan(edtName, 3);
            edtName.Dock = DockStyle.Fill;
            edtName.Location = new Point(119, 3);
            edtName.Name = "edtName";
            edtName.Size = new Size(356, 20);
            edtName.TabIndex = 0;
            // 
            // drpMode
            // 
            tlpGlobal.SetColumnSpan(drpMode, 3);
            drpMode.Dock = DockStyle.Fill;
            drpMode.DropDownStyle = ComboBoxStyle.DropDownList;
            drpMode.FormattingEnabled = true;
            drpMode.Location = new Point(119, 55);
            drpMode.Name = "drpMode";
            drpMode.Size = new Size(356, 21);
            drpMode.TabIndex = 2;
            drpMode.SelectedIndexChanged += DrpBetriebsart_SelectedIndexChanged;
            // 
            // drpContainerScalePool
            // 
            tlpGlobal.SetColumnSpan(drpContainerScalePool, 2);
            drpContainerScalePool.Dock = DockStyle.Fill;
            drpContainerScalePool.DropDownStyle = ComboBoxStyle.DropDownList;
            drpContainerScalePool.FormattingEnabled = true;
            drpContainerScalePool.Location = new Point(119, 112);
            drpContainerScalePool.Name = "drpContainerScalePool";
            drpContainerScalePool.Size = new Size(300, 21);
            drpContainerScalePool.TabIndex = 6;
            // 
            // cmdNewContainerScalePool
            // 
            cmdNewContainerScalePool.BackgroundImage = Resources.Add_On_16px;
            cmdNewContainerScalePool.BackgroundImageLayout = ImageLayout.Center;
            cmdNewContainerScalePool.Dock = DockStyle.Fill;
            cmdNewContainerScalePool.Location = new Point(425, 112);
            cmdNewContainerScalePool.Name = "cmdNewContainerScalePool";
            cmdNewContainerScalePool.Size = new Size(50, 24);
            cmdNewContainerScalePool.TabIndex = 7;
            cmdNewContainerScalePool.UseVisualStyleBackColor = true;
            cmdNewContainerScalePool.Click += CmdNewContainerScalePool_Click;
            // 
            // pnlSpezialeinstellungen
            // 
            pnlSpezialeinstellungen.AutoSize = true;
            pnlSpezialeinstellungen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpGlobal.SetColumnSpan(pnlSpezialeinstellungen, 5);
            pnlSpezialeinstellungen.Controls.Add(tlpSpezialeinstellungen);
            pnlSpezialeinstellungen.Location = new Point(119, 195);
            pnlSpezialeinstellungen.Name = "pnlSpezialeinstellungen";
            pnlSpezialeinstellungen.Padding = new Padding(0, 5, 0, 0);
            pnlSpezialeinstellungen.Size = new Size(419, 164);
            pnlSpezialeinstellungen.TabIndex = 13;
            // 
            // tlpSpezialeinstellungen
            // 
            tlpSpezialeinstellungen.AutoSize = true;
            tlpSpezialeinstellungen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpSpezialeinstellungen.ColumnCount = 5;
            tlpSpezialeinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpSpezialeinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpSpezialeinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpSpezialeinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpSpezialeinstellungen.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpSpezialeinstellungen.Controls.Add(nmRelevanceTimeoutSeconds, 1, 1);
            tlpSpezialeinstellungen.Controls.Add(nmRelevanceThresholdDigits, 1, 0);
            tlpSpezialeinstellungen.Controls.Add(lblRelevanceTimeoutSeconds, 0, 1);
            tlpSpezialeinstellungen.Controls.Add(lblRelevanceThresholdDigits, 0, 0);
            tlpSpezialeinstellungen.Controls.Add(lblDriftLimitMl, 0, 4);
            tlpSpezialeinstellungen.Controls.Add(nmDriftLimitMl, 1, 4);
            tlpSpezialeinstellungen.Controls.Add(lblDriftThresholdDigits, 0, 3);
            tlpSpezialeinstellungen.Controls.Add(lblValidityThresholdDigits, 0, 2);
            tlpSpezialeinstellungen.Controls.Add(nmDriftThresholdDigits, 1, 3);
            tlpSpezialeinstellungen.Controls.Add(lblRelevanceThresholdDigitsInfo, 2, 0);
            tlpSpezialeinstellungen.Controls.Add(lblRelevanceTimeoutSecondsInfo, 2, 1);
            tlpSpezialeinstellungen.Controls.Add(lblValidityThresholdDigitsInfo, 2, 2);
            tlpSpezialeinstellungen.Controls.Add(lblDriftThresholdDigitsInfo, 2, 3);
            tlpSpezialeinstellungen.Controls.Add(lblDriftLimitMlInfo, 2, 4);
            tlpSpezialeinstellungen.Controls.Add(lblCapacity, 0, 5);
            tlpSpezialeinstellungen.Controls.Add(nmCapacity, 1, 5);
            tlpSpezialeinstellungen.Controls.Add(lblCapacityInfo, 2, 5);
            tlpSpezialeinstellungen.Controls.Add(nmValidityThresholdDigits, 1, 2);
            tlpSpezialeinstellungen.Location = new Point(3, 8);
            tlpSpezialeinstellungen.Margin = new Padding(0);
            tlpSpezialeinstellungen.Name = "tlpSpezialeinstellungen";
            tlpSpezialeinstellungen.RowCount = 6;
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpSpezialeinstellungen.Size = new Size(416, 156);
            tlpSpezialeinstellungen.TabIndex = 0;
            // 
            // nmRelevanceTimeoutSeconds
            // 
            nmRelevanceTimeoutSeconds.Location = new Point(158, 29);
            nmRelevanceTimeoutSeconds.Name = "nmRelevanceTimeoutSeconds";
            nmRelevanceTimeoutSeconds.Size = new Size(62, 20);
            nmRelevanceTimeoutSeconds.TabIndex = 1;
            // 
            // nmRelevanceThresholdDigits
            // 
            nmRelevanceThresholdDigits.CausesValidation = false;
            nmRelevanceThresholdDigits.Location = new Point(158, 3);
            nmRelevanceThresholdDigits.Name = "nmRelevanceThresholdDigits";
            nmRelevanceThresholdDigits.Size = new Size(62, 20);
            nmRelevanceThresholdDigits.TabIndex = 0;
            // 
            // lblRelevanceTimeoutSeconds
            // 
            lblRelevanceTimeoutSeconds.Anchor = AnchorStyles.Left;
            lblRelevanceTimeoutSeconds.AutoSize = true;
            lblRelevanceTimeoutSeconds.Location = new Point(3, 32);
            lblRelevanceTimeoutSeconds.Name = "lblRelevanceTimeoutSeconds";
            lblRelevanceTimeoutSeconds.Size = new Size(149, 13);
            lblRelevanceTimeoutSeconds.TabIndex = 0;
            lblRelevanceTimeoutSeconds.Text = "lblRelevanceTimeoutSeconds";
            // 
            // lblRelevanceThresholdDigits
            // 
            lblRelevanceThresholdDigits.Anchor = AnchorStyles.Left;
            lblRelevanceThresholdDigits.AutoSize = true;
            lblRelevanceThresholdDigits.Location = new Point(3, 6);
            lblRelevanceThresholdDigits.Name = "lblRelevanceThresholdDigits";
            lblRelevanceThresholdDigits.Size = new Size(142, 13);
            lblRelevanceThresholdDigits.TabIndex = 0;
            lblRelevanceThresholdDigits.Text = "lblRelevanceThresholdDigits";
            // 
            // lblDriftLimitMl
            // 
            lblDriftLimitMl.Anchor = AnchorStyles.Left;
            lblDriftLimitMl.AutoSize = true;
            lblDriftLimitMl.Location = new Point(3, 110);
            lblDriftLimitMl.Name = "lblDriftLimitMl";
            lblDriftLimitMl.Size = new Size(68, 13);
            lblDriftLimitMl.TabIndex = 0;
            lblDriftLimitMl.Text = "lblDriftLimitMl";
            // 
            // nmDriftLimitMl
            // 
            nmDriftLimitMl.Location = new Point(158, 107);
            nmDriftLimitMl.Name = "nmDriftLimitMl";
            nmDriftLimitMl.Size = new Size(62, 20);
            nmDriftLimitMl.TabIndex = 4;
            // 
            // lblDriftThresholdDigits
            // 
            lblDriftThresholdDigits.Anchor = AnchorStyles.Left;
            lblDriftThresholdDigits.AutoSize = true;
            lblDriftThresholdDigits.Location = new Point(3, 84);
            lblDriftThresholdDigits.Name = "lblDriftThresholdDigits";
            lblDriftThresholdDigits.Size = new Size(109, 13);
            lblDriftThresholdDigits.TabIndex = 0;
            lblDriftThresholdDigits.Text = "lblDriftThresholdDigits";
            // 
            // lblValidityThresholdDigits
            // 
            lblValidityThresholdDigits.Anchor = AnchorStyles.Left;
            lblValidityThresholdDigits.AutoSize = true;
            lblValidityThresholdDigits.Location = new Point(3, 58);
            lblValidityThresholdDigits.Name = "lblValidityThresholdDigits";
            lblValidityThresholdDigits.Size = new Size(123, 13);
            lblValidityThresholdDigits.TabIndex = 0;
            lblValidityThresholdDigits.Text = "lblValidityThresholdDigits";
            // 
            // nmDriftThresholdDigits
            // 
            nmDriftThresholdDigits.Location = new Point(158, 81);
            nmDriftThresholdDigits.Name = "nmDriftThresholdDigits";
            nmDriftThresholdDigits.Size = new Size(62, 20);
            nmDriftThresholdDigits.TabIndex = 3;
            // 
            // lblRelevanceThresholdDigitsInfo
            // 
            lblRelevanceThresholdDigitsInfo.Anchor = AnchorStyles.Left;
            lblRelevanceThresholdDigitsInfo.AutoSize = true;
            tlpSpezialeinstellungen.SetColumnSpan(lblRelevanceThresholdDigitsInfo, 2);
            lblRelevanceThresholdDigitsInfo.Location = new Point(226, 6);
            lblRelevanceThresholdDigitsInfo.Name = "lblRelevanceThresholdDigitsInfo";
            lblRelevanceThresholdDigitsInfo.Size = new Size(160, 13);
            lblRelevanceThresholdDigitsInfo.TabIndex = 0;
            lblRelevanceThresholdDigitsInfo.Text = "lblRelevanceThresholdDigitsInfo";
            // 
            // lblRelevanceTimeoutSecondsInfo
            // 
            lblRelevanceTimeoutSecondsInfo.Anchor = AnchorStyles.Left;
            lblRelevanceTimeoutSecondsInfo.AutoSize = true;
            lblRelevanceTimeoutSecondsInfo.Location = new Point(226, 32);
            lblRelevanceTimeoutSecondsInfo.Name = "lblRelevanceTimeoutSecondsInfo";
            lblRelevanceTimeoutSecondsInfo.Size = new Size(167, 13);
            lblRelevanceTimeoutSecondsInfo.TabIndex = 0;
            lblRelevanceTimeoutSecondsInfo.Text = "lblRelevanceTimeoutSecondsInfo";
            // 
            // lblValidityThresholdDigitsInfo
            // 
            lblValidityThresholdDigitsInfo.Anchor = AnchorStyles.Left;
            lblValidityThresholdDigitsInfo.AutoSize = true;
            lblValidityThresholdDigitsInfo.Location = new Point(226, 58);
            lblValidityThresholdDigitsInfo.Name = "lblValidityThresholdDigitsInfo";
            lblValidityThresholdDigitsInfo.Size = new Size(141, 13);
            lblValidityThresholdDigitsInfo.TabIndex = 0;
            lblValidityThresholdDigitsInfo.Text = "lblValidityThresholdDigitsInfo";
            // 
            // lblDriftThresholdDigitsInfo
            // 
            lblDriftThresholdDigitsInfo.Anchor = AnchorStyles.Left;
            lblDriftThresholdDigitsInfo.AutoSize = true;
            lblDriftThresholdDigitsInfo.Location = new Point(226, 84);
            lblDriftThresholdDigitsInfo.Name = "lblDriftThresholdDigitsInfo";
            lblDriftThresholdDigitsInfo.Size = new Size(141, 13);
            lblDriftThresholdDigitsInfo.TabIndex = 0;
            lblDriftThresholdDigitsInfo.Text = "lblValidityThresholdDigitsInfo";
            // 
            // lblDriftLimitMlInfo
            // 
            lblDriftLimitMlInfo.Anchor = AnchorStyles.Left;
            lblDriftLimitMlInfo.AutoSize = true;
            lblDriftLimitMlInfo.Location = new Point(226, 110);
            lblDriftLimitMlInfo.Name = "lblDriftLimitMlInfo";
            lblDriftLimitMlInfo.Size = new Size(86, 13);
            lblDriftLimitMlInfo.TabIndex = 0;
            lblDriftLimitMlInfo.Text = "lblDriftLimitMlInfo";
            // 
            // lblCapacity
            // 
            lblCapacity.Anchor = AnchorStyles.Left;
            lblCapacity.AutoSize = true;
            lblCapacity.Location = new Point(3, 136);
            lblCapacity.Name = "lblCapacity";
            lblCapacity.Size = new Size(58, 13);
            lblCapacity.TabIndex = 0;
            lblCapacity.Text = "lblCapacity";
            // 
            // nmCapacity
            // 
            nmCapacity.Location = new Point(158, 133);
            nmCapacity.Name = "nmCapacity";
            nmCapacity.Size = new Size(62, 20);
            nmCapacity.TabIndex = 5;
            // 
            // lblCapacityInfo
            // 
            lblCapacityInfo.Anchor = AnchorStyles.Left;
            lblCapacityInfo.AutoSize = true;
            lblCapacityInfo.Location = new Point(226, 136);
            lblCapacityInfo.Name = "lblCapacityInfo";
            lblCapacityInfo.Size = new Size(76, 13);
            lblCapacityInfo.TabIndex = 0;
            lblCapacityInfo.Text = "lblCapacityInfo";
            // 
            // nmValidityThresholdDigits
            // 
            nmValidityThresholdDigits.Location = new Point(158, 55);
            nmValidityThresholdDigits.Name = "nmValidityThresholdDigits";
            nmValidityThresholdDigits.Size = new Size(62, 20);
            nmValidityThresholdDigits.TabIndex = 2;
            // 
            // drpScaleDoor
            // 
            tlpGlobal.SetColumnSpan(drpScaleDoor, 2);
            drpScaleDoor.Dock = DockStyle.Fill;
            drpScaleDoor.DropDownStyle = ComboBoxStyle.DropDownList;
            drpScaleDoor.FormattingEnabled = true;
            drpScaleDoor.Location = new Point(119, 142);
            drpScaleDoor.Name = "drpScaleDoor";
            drpScaleDoor.Size = new Size(300, 21);
            drpScaleDoor.TabIndex = 9;
            // 
            // drpCircuitBoardNo
            // 
            drpCircuitBoardNo.Dock = DockStyle.Fill;
            drpCircuitBoardNo.DropDownStyle = ComboBoxStyle.DropDownList;
            drpCircuitBoardNo.FormattingEnabled = true;
            drpCircuitBoardNo.Location = new Point(326, 82);
            drpCircuitBoardNo.Name = "drpCircuitBoardNo";
            drpCircuitBoardNo.Size = new Size(93, 21);
            drpCircuitBoardNo.TabIndex = 4;
            // 
            // cmdNewDoor
            // 
            cmdNewDoor.BackgroundImage = Resources.Add_On_16px;
            cmdNewDoor.BackgroundImageLayout = ImageLayout.Center;
            cmdNewDoor.Dock = DockStyle.Fill;
            cmdNewDoor.Location = new Point(425, 142);
            cmdNewDoor.Name = "cmdNewDoor";
            cmdNewDoor.Size = new Size(50, 24);
            cmdNewDoor.TabIndex = 10;
            cmdNewDoor.UseVisualStyleBackColor = true;
            cmdNewDoor.Click += CmdNewDoor_Click;
            // 
            // cmdNewCanNode
            // 
            cmdNewCanNode.BackgroundImage = Resources.Add_On_16px;
            cmdNewCanNode.BackgroundImageLayout = ImageLayout.Center;
            cmdNewCanNode.Dock = DockStyle.Fill;
            cmdNewCanNode.Location = new Point(425, 82);
            cmdNewCanNode.Name = "cmdNewCanNode";
            cmdNewCanNode.Size = new Size(50, 24);
            cmdNewCanNode.TabIndex = 5;
            cmdNewCanNode.UseVisualStyleBackColor = true;
            cmdNewCanNode.Click += CmdNewCanNode_Click;
            // 
            // drpCanMember
            // 
            drpCanMember.Dock = DockStyle.Fill;
            drpCanMember.DropDownStyle = ComboBoxStyle.DropDownList;
            drpCanMember.FormattingEnabled = true;
            drpCanMember.Location = new Point(119, 82);
            drpCanMember.Name = "drpCanMember";
            drpCanMember.Size = new Size(201, 21);
            drpCanMember.TabIndex = 3;
            drpCanMember.SelectedIndexChanged += DrpCanTeilnehmer_SelectedIndexChanged;
            // 
            // btnEdtContainerScalePool
            // 
            btnEdtContainerScalePool.Image = (Image)resources.GetObject("btnEdtContainerScalePool.Image");
            btnEdtContainerScalePool.Location = new Point(481, 112);
            btnEdtContainerScalePool.Name = "btnEdtContainerScalePool";
            btnEdtContainerScalePool.Size = new Size(44, 23);
            btnEdtContainerScalePool.TabIndex = 8;
            btnEdtContainerScalePool.UseVisualStyleBackColor = true;
            btnEdtContainerScalePool.Click += BtnEdtContainerScalePool_Click;
            // 
            // btnEdtScaleDoor
            // 
            btnEdtScaleDoor.Image = (Image)resources.GetObject("btnEdtScaleDoor.Image");
            btnEdtScaleDoor.Location = new Point(481, 142);
            btnEdtScaleDoor.Name = "btnEdtScaleDoor";
            btnEdtScaleDoor.Size = new Size(44, 23);
            btnEdtScaleDoor.TabIndex = 11;
            btnEdtScaleDoor.UseVisualStyleBackColor = true;
            btnEdtScaleDoor.Click += BtnEdtScaleDoor_Click;
            // 
            // lblCloud
            // 
            lblCloud.Anchor = AnchorStyles.Left;
            lblCloud.AutoSize = true;
            lblCloud.Location = new Point(3, 403);
            lblCloud.Name = "lblCloud";
            lblCloud.Size = new Size(44, 13);
            lblCloud.TabIndex = 0;
            lblCloud.Text = "lblCloud";
            // 
            // lblAdjust
            // 
            lblAdjust.Anchor = AnchorStyles.Left;
            lblAdjust.AutoSize = true;
            lblAdjust.Location = new Point(3, 483);
            lblAdjust.Name = "lblAdjust";
            lblAdjust.Size = new Size(46, 13);
            lblAdjust.TabIndex = 0;
            lblAdjust.Text = "lblAdjust";
            // 
            // pnlJustierung
            // 
            pnlJustierung.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlJustierung.AutoSize = true;
            pnlJustierung.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpGlobal.SetColumnSpan(pnlJustierung, 3);
            pnlJustierung.Controls.Add(tlpJustierung);
            pnlJustierung.Location = new Point(119, 461);
            pnlJustierung.Name = "pnlJustierung";
            pnlJustierung.Padding = new Padding(0, 5, 0, 0);
            pnlJustierung.Size = new Size(356, 57);
            pnlJustierung.TabIndex = 15;
            // 
            // tlpJustierung
            // 
            tlpJustierung.AutoSize = true;
            tlpJustierung.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpJustierung.ColumnCount = 2;
            tlpJustierung.ColumnStyles.Add(new ColumnStyle());
            tlpJustierung.ColumnStyles.Add(new ColumnStyle());
            tlpJustierung.Controls.Add(lblDigitsPerContentUnit, 0, 0);
            tlpJustierung.Controls.Add(lblAdjustedTara, 0, 1);
            tlpJustierung.Controls.Add(nmDigitsPerContentUnit, 1, 0);
            tlpJustierung.Controls.Add(edtAdjustedTara, 1, 1);
            tlpJustierung.Dock = DockStyle.Fill;
            tlpJustierung.Location = new Point(0, 5);
            tlpJustierung.Name = "tlpJustierung";
            tlpJustierung.RowCount = 3;
            tlpJustierung.RowStyles.Add(new RowStyle());
            tlpJustierung.RowStyles.Add(new RowStyle());
            tlpJustierung.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpJustierung.Size = new Size(356, 52);
            tlpJustierung.TabIndex = 0;
            // 
            // lblDigitsPerContentUnit
            // 
            lblDigitsPerContentUnit.Anchor = AnchorStyles.Left;
            lblDigitsPerContentUnit.AutoSize = true;
            lblDigitsPerContentUnit.Location = new Point(3, 6);
            lblDigitsPerContentUnit.Name = "lblDigitsPerContentUnit";
            lblDigitsPerContentUnit.Size = new Size(115, 13);
            lblDigitsPerContentUnit.TabIndex = 0;
            lblDigitsPerContentUnit.Text = "lblDigitsPerContentUnit";
            // 
            // lblAdjustedTara
            // 
            lblAdjustedTara.Anchor = AnchorStyles.Left;
            lblAdjustedTara.AutoSize = true;
            lblAdjustedTara.Location = new Point(3, 32);
            lblAdjustedTara.Name = "lblAdjustedTara";
            lblAdjustedTara.Size = new Size(80, 13);
            lblAdjustedTara.TabIndex = 0;
            lblAdjustedTara.Text = "lblAdjustedTara";
            // 
            // nmDigitsPerContentUnit
            // 
            nmDigitsPerContentUnit.Dock = DockStyle.Fill;
            nmDigitsPerContentUnit.Enabled = false;
            nmDigitsPerContentUnit.Location = new Point(124, 3);
            nmDigitsPerContentUnit.Name = "nmDigitsPerContentUnit";
            nmDigitsPerContentUnit.Size = new Size(229, 20);
            nmDigitsPerContentUnit.TabIndex = 0;
            // 
            // edtAdjustedTara
            // 
            edtAdjustedTara.BorderStyle = BorderStyle.FixedSingle;
            edtAdjustedTara.Dock = DockStyle.Fill;
            edtAdjustedTara.Enabled = false;
            edtAdjustedTara.Location = new Point(124, 29);
            edtAdjustedTara.Name = "edtAdjustedTara";
            edtAdjustedTara.Size = new Size(229, 20);
            edtAdjustedTara.TabIndex = 1;
            // 
            // lblParams
            // 
            lblParams.Anchor = AnchorStyles.Left;
            lblParams.AutoSize = true;
            lblParams.Location = new Point(3, 270);
            lblParams.Name = "lblParams";
            lblParams.Size = new Size(52, 13);
            lblParams.TabIndex = 0;
            lblParams.Text = "lblParams";
            // 
            // chkbxActive
            // 
            chkbxActive.AutoSize = true;
            chkbxActive.Location = new Point(119, 172);
            chkbxActive.Name = "chkbxActive";
            chkbxActive.Size = new Size(86, 17);
            chkbxActive.TabIndex = 12;
            chkbxActive.Text = "ChkbxActive";
            chkbxActive.UseVisualStyleBackColor = true;
            // 
            // lblActive
            // 
            lblActive.Anchor = AnchorStyles.Left;
            lblActive.AutoSize = true;
            lblActive.Location = new Point(3, 174);
            lblActive.Name = "lblActive";
            lblActive.Size = new Size(47, 13);
            lblActive.TabIndex = 0;
            lblActive.Text = "lblActive";
            // 
            // lblScaleDoor
            // 
            lblScaleDoor.Anchor = AnchorStyles.Left;
            lblScaleDoor.AutoSize = true;
            lblScaleDoor.Location = new Point(3, 147);
            lblScaleDoor.Name = "lblScaleDoor";
            lblScaleDoor.Size = new Size(67, 13);
            lblScaleDoor.TabIndex = 0;
            lblScaleDoor.Text = "lblScaleDoor";
            // 
            // lblContainerScalePool
            // 
            lblContainerScalePool.Anchor = AnchorStyles.Left;
            lblContainerScalePool.AutoSize = true;
            lblContainerScalePool.Location = new Point(3, 117);
            lblContainerScalePool.Name = "lblContainerScalePool";
            lblContainerScalePool.Size = new Size(110, 13);
            lblContainerScalePool.TabIndex = 0;
            lblContainerScalePool.Text = "lblContainerScalePool";
            // 
            // lblCanMember
            // 
            lblCanMember.Anchor = AnchorStyles.Left;
            lblCanMember.AutoSize = true;
            lblCanMember.Location = new Point(3, 87);
            lblCanMember.Name = "lblCanMember";
            lblCanMember.Size = new Size(74, 13);
            lblCanMember.TabIndex = 0;
            lblCanMember.Text = "lblCanMember";
            // 
            // lblMode
            // 
            lblMode.Anchor = AnchorStyles.Left;
            lblMode.AutoSize = true;
            lblMode.Location = new Point(3, 59);
            lblMode.Name = "lblMode";
            lblMode.Size = new Size(44, 13);
            lblMode.TabIndex = 0;
            lblMode.Text = "lblMode";
            // 
            // edtInfo
            // 
            tlpGlobal.SetColumnSpan(edtInfo, 3);
            edtInfo.Dock = DockStyle.Fill;
            edtInfo.Location = new Point(119, 29);
            edtInfo.Name = "edtInfo";
            edtInfo.Size = new Size(356, 20);
            edtInfo.TabIndex = 1;
            // 
            // lblInfo
            // 
            lblInfo.Anchor = AnchorStyles.Left;
            lblInfo.AutoSize = true;
            lblInfo.Location = new Point(3, 32);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(35, 13);
            lblInfo.TabIndex = 0;
            lblInfo.Text = "lblInfo";
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.Padding = new Point(6, 5);
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(595, 655);
            tabControl1.TabIndex = 1;
            // 
            // UcScales
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = SystemColors.Control;
            Controls.Add(tabControl1);
            Name = "UcScales";
            Padding = new Padding(0, 3, 0, 0);
            Size = new Size(595, 658);
            tabPage2.ResumeLayout(false);
            tlpScale_Key.ResumeLayout(false);
            grbWeitereGültigeKredite.ResumeLayout(false);
            grbWeitereGültigeKredite.PerformLayout();
            tlpWeitereGültigeKrediteZugewiesen.ResumeLayout(false);
            ((ISupportInitialize)dgvAdditionalArticle).EndInit();
            tlpTasteneinstellungen.ResumeLayout(false);
            tlpTasteneinstellungen.PerformLayout();
            tlpArtikel.ResumeLayout(false);
            tlpArtikel.PerformLayout();
            tabPage1.ResumeLayout(false);
            tlpGlobal.ResumeLayout(false);
            tlpGlobal.PerformLayout();
            pnlCloud.ResumeLayout(false);
            pnlCloud.PerformLayout();
            tlpCloud.ResumeLayout(false);
            tlpCloud.PerformLayout();
            pnlSpezialeinstellungen.ResumeLayout(false);
            pnlSpezialeinstellungen.PerformLayout();
            tlpSpezialeinstellungen.ResumeLayout(false);
            tlpSpezialeinstellungen.PerformLayout();
            pnlJustierung.ResumeLayout(false);
            pnlJustierung.PerformLayout();
            tlpJustierung.ResumeLayout(false);
            tlpJustierung.PerformLayout();
            tabControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private IContainer components = null;
        /// <summary>
        /// Removed from and added back to tabControl1 at run time, depending on whether the chosen
        /// mode uses a key.
        /// </summary>
        private TabPage tabPage2;
        private TableLayoutPanel tlpScale_Key;
        private TableLayoutPanel tlpArtikel;
        private Label lblSelectDrinkArticle;
        private Label lblPrice;
        private Label lblDescription;
        private TextBox edtDescription;
        private TextBox edtPrice;
        private Button cmdSelectDrinkArticle;
        private Button btnRemoveArtikel;
        private Button btnEditArtikel;
        private TableLayoutPanel tlpTasteneinstellungen;
        private TextBox edtTimeEnabled;
        private Label lblTimeEnabled;
        private Label lblTimeDisabled;
        private Label lblRestrictions;
        private CheckBox chkTimeLimitationActive;
        private ComboBox drpRestrictions;
        private Label lblTimeLimitationActive;
        private TextBox edtTimeDisabled;
        private CheckBox chkBreakfastAllowed;
        private Label lblBreakfastAllowed;
        private CheckBox chkStaffAllowed;
        private Label lblStaffAllowed;
        private GroupBox grbWeitereGültigeKredite;
        private Label lblAdditionalArticle;
        private TableLayoutPanel tlpWeitereGültigeKrediteZugewiesen;
        private DataGridView dgvAdditionalArticle;
        private Button cmdAddAdditionalArticle;
        private TabPage tabPage1;
        private TableLayoutPanel tlpGlobal;
        private Label lblName;
        private TextBox edtName;
        private Label lblMode;
        /// <summary>
        /// Its SelectedIndexChanged handler drives the visibility of pool, drift, capacity and key
        /// controls.
        /// </summary>
        private ComboBox drpMode;
        private Label lblContainerScalePool;
        private ComboBox drpContainerScalePool;
        private Button cmdNewContainerScalePool;
        private Label lblActive;
        private CheckBox chkbxActive;
        private Panel pnlSpezialeinstellungen;
        private TableLayoutPanel tlpSpezialeinstellungen;
        /// <summary>
        /// The numeric parameters are plain text boxes. Their text is parsed by the matching
        /// RangeValue in UpdateData.
        /// </summary>
        private TextBox nmRelevanceTimeoutSeconds;
        private TextBox nmRelevanceThresholdDigits;
        private Label lblRelevanceTimeoutSeconds;
        private Label lblRelevanceThresholdDigits;
        private Label lblDriftLimitMl;
        private TextBox nmDriftLimitMl;
        private Label lblDriftThresholdDigits;
        private Label lblValidityThresholdDigits;
        private TextBox nmDriftThresholdDigits;
        private Label lblRelevanceThresholdDigitsInfo;
        private Label lblRelevanceTimeoutSecondsInfo;
        private Label lblValidityThresholdDigitsInfo;
        private Label lblDriftThresholdDigitsInfo;
        private Label lblDriftLimitMlInfo;
        private Label lblCapacity;
        private TextBox nmCapacity;
        private Label lblCapacityInfo;
        private TextBox nmValidityThresholdDigits;
        private Label lblUnit;
        private TextBox edtUnit;
        private Label lblFormat;
        private ComboBox drpFormat;
        private Label lblScalingFactor;
        private TextBox nmScalingFactor;
        private Label lblCloud;
        private TableLayoutPanel tlpCloud;
        private Label lblAdjust;
        private Panel pnlJustierung;
        private TableLayoutPanel tlpJustierung;
        private Label lblDigitsPerContentUnit;
        private Label lblAdjustedTara;
        /// <summary>
        /// Disabled in the layout, yet UpdateData still reads its text back through
        /// DigitsPerContentUnit.
        /// </summary>
        private TextBox nmDigitsPerContentUnit;
        private TextBox edtAdjustedTara;
        private ComboBox drpScaleDoor;
        /// <summary>
        /// Holds only the numbers FillNo finds available on the selected board.
        /// </summary>
        private ComboBox drpCircuitBoardNo;
        private Button cmdNewDoor;
        private Button cmdNewCanNode;
        /// <summary>
        /// Its SelectedIndexChanged handler assigns the board's node to the clone and refills
        /// drpCircuitBoardNo.
        /// </summary>
        private ComboBox drpCanMember;
        private Label lblScaleDoor;
        private Label lblCanMember;
        private Label lblParams;
        private TabControl tabControl1;
        private Button btnEdtContainerScalePool;
        private Button btnEdtScaleDoor;
        private TextBox edtInfo;
        private Label lblInfo;
        private Panel pnlCloud;
    }
}
