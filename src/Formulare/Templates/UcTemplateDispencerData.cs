/*
 * Edits one dispenser-data entry of a dispenser template inside a popup that has a header and a
 * save/cancel footer. The constructor builds the header and footer, and InitForm then loads or
 * creates a working copy, fills the combo boxes and shows its values. The controls change nothing
 * until UpdateData copies them into that copy. SaveData, DataChanged and DataValid all work on the
 * copy and compare it with SmartProductCompare, the stored object. Four check boxes switch the
 * valve, flow counter, empty indicator and tap pool on or off, and int.MinValue in the matching id
 * field marks a part as absent both when reading and when writing.
 */
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Template;
using System;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Templates
{
    public partial class UcTemplateDispencerData : SmartUserControl
    {
        /// <summary>
        /// Header above the form; it gets the form connector and shows the validation messages for
        /// a loaded entry.
        /// </summary>
        readonly private UcHeader ucHeader;

        /// <summary>
        /// Taken from the global configuration in InitForm; it stays null until then, so LoadData
        /// and the fill methods must not run before InitForm sets it.
        /// </summary>
        private TemplateDispencerDataCtl templateDispencerDataCtl = null;
        /// <summary>
        /// Parent template; its Id goes to CreateNew for new entries and scopes the mix-partner
        /// query in FillCmbxMixPartner.
        /// </summary>
        private readonly TemplateDispencer actTemplateDispencer;

        /// <summary>
        /// Clone des TemplateDispencerData.
        /// </summary>
        private TemplateDispencerData cloneTemplateDispencerData = null;

        /// <summary>
        /// Footer buttons; Save and Cancel are wired in the constructor, and DisplayData makes
        /// Delete visible once an entry is shown.
        /// </summary>
        readonly UcSaveCancelDelete ucSaveCancelDelete;

        /// <summary>
        /// When newEntryMode is true, LoadData creates a fresh record for templateDispencer and
        /// never reads templateDispencerData, so it may be null; when false, its DBKey selects the
        /// record to load.
        /// </summary>
        public UcTemplateDispencerData(TemplateDispencer templateDispencer, TemplateDispencerData templateDispencerData, bool newEntryMode) :
            base()
        {
            // Must come first, because every later step uses the controls created here.
            this.InitializeComponent();

            this.InitFirstFocused(edtlDescription);

            this.ucSaveCancelDelete = new UcSaveCancelDelete(false);
            this.ucSaveCancelDelete.btnSave.Click += new System.EventHandler(this.SaveData);
            this.ucSaveCancelDelete.btnCancel.Click += new System.EventHandler(this.Cancel);
            this.ucSaveCancelDelete.Dock = DockStyle.Top;
            // The base class places the footer in its bottom area.
            base.SetButtomControl(this.ucSaveCancelDelete);

            base.PopupMode = true;
            base.NewEntryMode = newEntryMode;

            // A new entry gets a connector without a key; only an existing entry gets its DBKey,
            // which InitForm registers and LoadData later reads back through FormConnector.
            FormConnector formConnector = new FormConnector(FormConnectorEnum.TEMPLATE_DISPENCER_DATA, null);
            if (!NewEntryMode)
            {
                formConnector = new FormConnector(FormConnectorEnum.TEMPLATE_DISPENCER_DATA, templateDispencerData.DBKey);
            }

            // Set before InitForm, because LoadData and FillCmbxMixPartner both read its Id.
            this.actTemplateDispencer = templateDispencer;

            this.ucHeader = new UcHeader(formConnector);
            this.ucHeader.SetHeaderText(Ausgabetexte.TemplateDispencerData);
            this.ucHeader.Dock = DockStyle.Top;
            this.SetTopControl(ucHeader);

            // The table is undocked and moved near the top, so it keeps its designer size of 762
            // by 293 instead of filling the control.
            this.tlpGlobal.Dock = DockStyle.None;
            this.tlpGlobal.Top = 2;

            this.InitForm(formConnector);
        }

        /// <summary>
        /// The order matters: the controller must exist before LoadData, and LoadData must create
        /// the clone before FillCmbxMixPartner reads its Id. All combo boxes are filled before
        /// DisplayData selects values in them, and the tracker is initialised last so that it takes
        /// the loaded description as its baseline.
        /// </summary>
        private void InitForm(FormConnector formConnector)
        {
            SetFormConnector(formConnector);

            this.templateDispencerDataCtl = ObsaTraConfig.Instance.TemplateDispencerDataCtl;

            this.TranslateComponent();

            // LoadData returns null when an existing-entry form has no key, and SetEditable gets
            // that null.
            this.SetEditable(this.LoadData());

            this.FillCmbxValveType();
            this.FillCmbxTapLayoutTypeEnum();
            this.FillCmbxMixPartner();
            this.FillCmbxFlowCounterTyp();
            this.FillCmbxEmptyIndicatorTyp();
            this.FillCmbxEmptyIndicatorMode();

            this.DisplayData();

            this.SetHeaderInfos(cloneTemplateDispencerData, ucHeader, true);

            InitFormComponendTracker();
        }

        /// <summary>
        /// Switches to new-entry mode and loads a fresh record without refilling the combo boxes,
        /// so the mix-partner list still comes from the entry that was loaded before.
        /// </summary>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            this.SetNewEditMode(true);
            this.SetEditable(LoadData());
            this.DisplayData();
            this.SetFirstFocused(edtlDescription);
        }

        /// <summary>
        /// The footer learns whether a working copy exists and whether the form is in new-entry
        /// mode.
        /// </summary>
        internal override void SetNewEditMode(bool state)
        {
            this.NewEntryMode = state;
            ucHeader.SetNewEditMode(state);
            ucSaveCancelDelete?.SetButtonFooter(cloneTemplateDispencerData != null, state);
        }

        /// <summary>
        /// Copies the controls into the clone, validates it, then inserts or updates it. Inserting
        /// also passes the four check-box states to InsertWithSelfReferences; updating uses the
        /// clone's own key. Returns false when nothing was stored.
        /// </summary>
        public override bool SaveData()
        {
            bool isSaved = false;
            this.UpdateData();

            // A row whose template was deleted meanwhile loads no clone; there is nothing to store.
            if (this.cloneTemplateDispencerData != null && this.DataValid())
            {
                if (NewEntryMode)
                {
                    isSaved = this.templateDispencerDataCtl.InsertWithSelfReferences(this.cloneTemplateDispencerData, chkUseValve.Checked, chkUseFlowCounter.Checked, chkUseEmptyIndicator.Checked, chkUseTapPool.Checked);
                }
                else
                {
                    isSaved = this.templateDispencerDataCtl.Update(this.cloneTemplateDispencerData, this.cloneTemplateDispencerData.DBKey);
                }

                // Runs whether or not the store succeeded, reloading the stored object by the
                // clone's key as the new baseline for DataChanged.
                SmartProductCompare = this.templateDispencerDataCtl.GetReservoir().GetSmartProduct(this.cloneTemplateDispencerData.DBKey, true);

                // The form closes only after the insert or update succeeded.
                if (isSaved)
                {
                    MyForm.DialogResult = DialogResult.OK;
                    MyForm.Close();
                }
            }

            return isSaved;
        }

        /// <summary>
        /// Returns false when there is no clone. Otherwise it first pushes the current control
        /// values into the clone, so calling it changes the clone, and then compares the clone with
        /// SmartProductCompare through Equals; on a difference it logs the field delta at INFO
        /// level and returns true.
        /// </summary>
        internal override bool DataChanged()
        {
            if (this.cloneTemplateDispencerData == null)
            {
                return false;
            }

            this.UpdateData();

            if (cloneTemplateDispencerData == null && SmartProductCompare != null)
            {
                return true;
            }

            if (cloneTemplateDispencerData != null && !cloneTemplateDispencerData.Equals(SmartProductCompare))
            {
                LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, cloneTemplateDispencerData, true, true));
                return true;
            }
            return false;
        }

        /// <summary>
        /// For each optional part, a checked box sets the part's id to the clone's own Id, and a
        /// cleared box sets it to int.MinValue. Example: with clone Id 42 and the valve box
        /// checked, ValveId becomes 42; with it cleared, ValveId becomes int.MinValue, while
        /// ValveTypeEnum and ValveMixPartnerId keep their earlier values.
        /// </summary>
        protected override void UpdateData()
        {
            if (this.cloneTemplateDispencerData == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneTemplateDispencer == null wurde versucht.");
                return;
            }

            this.cloneTemplateDispencerData.Description = this.edtlDescription.Text;

            if (chkUseValve.Checked)
            {
                this.cloneTemplateDispencerData.ValveId = this.cloneTemplateDispencerData.Id;
                // The selected item's stored int is cast back to the enum; the items come from
                // CrtSelectorItem, which stores each enum's int value.
                this.cloneTemplateDispencerData.ValveTypeEnum = (ValveTypeEnum)FormUtils.GetDrpValue(cmbxValveType);

                this.cloneTemplateDispencerData.ValveMixPartnerId = GetMixPartnerId(cmbxMixPartner);
            }
            else
            {
                this.cloneTemplateDispencerData.ValveId = int.MinValue;
            }

            // Runs whether or not the valve box is checked; ResolveTapLayoutType combines both
            // check-box states with the combo selection.
            this.cloneTemplateDispencerData.TapLayoutTypeEnum = MuxTemplateDispencerData.ResolveTapLayoutType(chkUseValve.Checked, chkUseTapPool.Checked, (TapLayoutTypeEnum)FormUtils.GetDrpValue(cmbxTapLayoutTypeEnum));

            if (chkUseFlowCounter.Checked)
            {
                this.cloneTemplateDispencerData.FlowCounterId = this.cloneTemplateDispencerData.Id;
                // When no flow counter template is selected, FlowCounterTemplateID keeps its
                // previous value.
                if (cmbxFlowCounterTyp.SelectedItem is FlowCounterTemplate flowCounterTemplate)
                {
                    this.cloneTemplateDispencerData.FlowCounterTemplateID = flowCounterTemplate.Id;
                }
            }
            else
            {
                // Both fields are reset, so clearing the box also drops the chosen template.
                this.cloneTemplateDispencerData.FlowCounterId = int.MinValue;
                this.cloneTemplateDispencerData.FlowCounterTemplateID = int.MinValue;
            }

            if (chkUseEmptyIndicator.Checked)
            {
                this.cloneTemplateDispencerData.EmptyIndicatorId = this.cloneTemplateDispencerData.Id;
                this.cloneTemplateDispencerData.EmptyIndicatorType = (EmptyIndicatorType)FormUtils.GetDrpValue(cmbxEmptyIndicatorTyp);
                this.cloneTemplateDispencerData.EmptyIndicatorMode = (EmptyIndicatorMode)FormUtils.GetDrpValue(cmbxEmptyIndicatorModus);
            }
            else
            {
                // Unlike the valve, a cleared empty indicator also resets its type and mode to
                // STANDARD.
                this.cloneTemplateDispencerData.EmptyIndicatorId = int.MinValue;
                this.cloneTemplateDispencerData.EmptyIndicatorType = EmptyIndicatorType.STANDARD;
                this.cloneTemplateDispencerData.EmptyIndicatorMode = EmptyIndicatorMode.STANDARD;
            }

            if (chkUseTapPool.Checked)
            {
                this.cloneTemplateDispencerData.TapPoolId = this.cloneTemplateDispencerData.Id;
            }
            else
            {
                this.cloneTemplateDispencerData.TapPoolId = int.MinValue;
            }

            // Recolours the description label if the text now differs from the baseline recorded
            // at load.
            CheckFormComponendTracker();
        }

        /// <summary>
        /// Returns the Id of the selected partner, or int.MinValue when none is selected; the cast
        /// relies on FillCmbxMixPartner filling the list with TemplateDispencerData objects only.
        /// </summary>
        private int GetMixPartnerId(ComboBox cmbxMixPartner)
        {
            if (cmbxMixPartner.SelectedItem != null)
            {
                return (cmbxMixPartner.SelectedItem as TemplateDispencerData).Id;
            }
            return int.MinValue;
        }

        /// <summary>
        /// In new-entry mode a record is created under the parent's Id and SmartProductCompare is
        /// left as it was. An existing-entry form with an empty key hides the table, clears the
        /// footer and returns null. Otherwise the stored object becomes SmartProductCompare and a
        /// clone of it is edited, so the two can be compared later.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneTemplateDispencerData = templateDispencerDataCtl.CreateNew(actTemplateDispencer.Id);
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete?.SetButtonFooter(false, false);
                    cloneTemplateDispencerData = null;
                    return null;
                }

                SmartProductCompare = templateDispencerDataCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneTemplateDispencerData = TemplateDispencerData.Clone(SmartProductCompare as TemplateDispencerData);
            }
            return cloneTemplateDispencerData;
        }

        /// <summary>
        /// Does nothing without a clone. The check boxes are set before the combo values so that
        /// their dependent controls are already shown or hidden.
        /// </summary>
        protected override void DisplayData()
        {
            if (this.cloneTemplateDispencerData == null)
            {
                return;
            }

            tlpGlobal.Visible = true;
            if (ucSaveCancelDelete != null)
            {
                // The first argument tells the footer whether a stored object exists.
                ucSaveCancelDelete.SetButtonFooter(SmartProductCompare != null, NewEntryMode);
                ucSaveCancelDelete.btnDelete.Visible = true;
            }

            edtlDescription.Text = cloneTemplateDispencerData.Description;

            // int.MinValue means absent: a FlowCounterId of int.MinValue leaves the flow counter
            // box cleared and hides its type combo.
            SetChkValve(cloneTemplateDispencerData.ValveId != int.MinValue);
            SetChkFlowCounter(cloneTemplateDispencerData.FlowCounterId != int.MinValue);
            SetChkEmptyIndicator(cloneTemplateDispencerData.EmptyIndicatorId != int.MinValue);
            SetChkUseTapPool(cloneTemplateDispencerData.TapPoolId != int.MinValue);

            FormUtils.SetDrpValue(cmbxValveType, (int)cloneTemplateDispencerData.ValveTypeEnum);
            FormUtils.SetDrpValue(cmbxTapLayoutTypeEnum, (int)cloneTemplateDispencerData.TapLayoutTypeEnum);

            // Both selections are looked up as objects by id, so they show a value only when the
            // returned object is among the combo's items.
            cmbxMixPartner.SelectedItem = templateDispencerDataCtl.GetReservoir().GetSmartProduct(new DBKey(0, cloneTemplateDispencerData.ValveMixPartnerId), false);
            cmbxFlowCounterTyp.SelectedItem = GetDataLoader().GetFlowCounterTemplateCtl().GetTemplate(cloneTemplateDispencerData.FlowCounterTemplateID);

            FormUtils.SetDrpValue(cmbxEmptyIndicatorTyp, (int)cloneTemplateDispencerData.EmptyIndicatorType);
            FormUtils.SetDrpValue(cmbxEmptyIndicatorModus, (int)cloneTemplateDispencerData.EmptyIndicatorMode);

            // Validation messages are shown only for existing entries, not for a record that is
            // still being created.
            if (ucHeader != null && !NewEntryMode)
            {
                SscMessageContainer sscMessageContainer = new SscMessageContainer(nameof(TemplateDispencerData));
                this.FormConnector.Validate(cloneTemplateDispencerData, sscMessageContainer);
                ucHeader.SetHeaderInfo(sscMessageContainer, cloneTemplateDispencerData, true);
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value changes, and that handler
        /// calls this method again with the same value; the second call does not change Checked, so
        /// the chain ends there.
        /// </summary>
        private void SetChkValve(bool isChecked)
        {
            chkUseValve.Checked = isChecked;
            lblValveTypeEnum.Visible = isChecked;
            cmbxValveType.Visible = isChecked;
            lblTapLayoutTypeEnum.Visible = isChecked;
            cmbxTapLayoutTypeEnum.Visible = isChecked;
            lblMixPartner.Visible = isChecked;
            cmbxMixPartner.Visible = isChecked;
        }

        private void SetChkFlowCounter(bool isChecked)
        {
            chkUseFlowCounter.Checked = isChecked;
            lblFlowCounterTyp.Visible = isChecked;
            cmbxFlowCounterTyp.Visible = isChecked;
        }

        private void SetChkEmptyIndicator(bool isChecked)
        {
            chkUseEmptyIndicator.Checked = isChecked;
            lblEmptyIndicatorTyp.Visible = isChecked;
            cmbxEmptyIndicatorTyp.Visible = isChecked;
            lblEmptyIndicatorModus.Visible = isChecked;
            cmbxEmptyIndicatorModus.Visible = isChecked;
        }

        /// <summary>
        /// Tap pool has no dependent controls to show or hide.
        /// </summary>
        private void SetChkUseTapPool(bool isChecked)
        {
            chkUseTapPool.Checked = isChecked;
        }

        /// <summary>
        /// Only valve types that pass MuxValve.IsTemplateCapable are listed; each item carries the
        /// enum's int value for GetDrpValue and SetDrpValue.
        /// </summary>
        private void FillCmbxValveType()
        {
            var valveTypes = GetDataLoader().GetValveCtl().GetAllValveTypes().FindAll(MuxValve.IsTemplateCapable);

            var selector = new Selector();
            foreach (var valveTypeEnum in valveTypes)
            {
                selector.Add(CrtSelectorItem(valveTypeEnum));
            }

            cmbxValveType.Items.Clear();
            cmbxValveType.Items.AddRange(selector.GetSelectors());
            cmbxValveType.DisplayMember = selector.DisplayMember;
        }

        /// <summary>
        /// Offers a fixed set of four layouts.
        /// </summary>
        private void FillCmbxTapLayoutTypeEnum()
        {
            var entries = new System.Collections.Generic.List<TapLayoutTypeEnum>
            {
                TapLayoutTypeEnum.MIX_MAIN_INGEDIENT,
                TapLayoutTypeEnum.MIX_ADDITION_DOSED,
                TapLayoutTypeEnum.MIX_ADDITION_MANUAL,
                TapLayoutTypeEnum.MIX_MAIN_TAP_INGREDIENT
            };

            var selector = new Selector();
            foreach (var entry in entries)
            {
                selector.Add(CrtSelectorItem(entry));
            }

            cmbxTapLayoutTypeEnum.Items.Clear();
            cmbxTapLayoutTypeEnum.Items.AddRange(selector.GetSelectors());
            cmbxTapLayoutTypeEnum.DisplayMember = selector.DisplayMember;
        }

        /// <summary>
        /// Left empty when there is no clone; otherwise the controller returns the candidates for
        /// the parent template's Id and the clone's own Id, shown by description.
        /// </summary>
        private void FillCmbxMixPartner()
        {
            cmbxMixPartner.Items.Clear();
            if (cloneTemplateDispencerData != null)
            {
                cmbxMixPartner.Items.AddRange(templateDispencerDataCtl.GetMixPartnersAvailableToUse(actTemplateDispencer.Id, cloneTemplateDispencerData.Id).ToArray());
            }
            cmbxMixPartner.DisplayMember = nameof(TemplateDispencerData.Description);
        }

        /// <summary>
        /// Lists every flow counter template in the reservoir, shown by name; UpdateData reads the
        /// Id of the selected object.
        /// </summary>
        private void FillCmbxFlowCounterTyp()
        {
            cmbxFlowCounterTyp.Items.Clear();
            cmbxFlowCounterTyp.Items.AddRange(GetDataLoader().GetFlowCounterTemplateCtl().GetReservoir().GetSmartProducts().ToArray());
            cmbxFlowCounterTyp.DisplayMember = nameof(FlowCounterTemplate.Name);
        }

        /// <summary>
        /// Offers a fixed set of three empty indicator types.
        /// </summary>
        private void FillCmbxEmptyIndicatorTyp()
        {
            var emptyIndicatorTypes = new System.Collections.Generic.List<EmptyIndicatorType>()
            {
                EmptyIndicatorType.INPUT,
                EmptyIndicatorType.STANDARD,
                EmptyIndicatorType.FWLINE,
            };

            var selector = new Selector();
            foreach (var emptyIndicatorType in emptyIndicatorTypes)
            {
                selector.Add(CrtSelectorItem(emptyIndicatorType));
            }

            cmbxEmptyIndicatorTyp.Items.Clear();
            cmbxEmptyIndicatorTyp.Items.AddRange(selector.GetSelectors());
            cmbxEmptyIndicatorTyp.DisplayMember = selector.DisplayMember;
        }

        /// <summary>
        /// Offers a fixed set of three empty indicator modes.
        /// </summary>
        private void FillCmbxEmptyIndicatorMode()
        {
            var emptyIndicatorModes = new System.Collections.Generic.List<EmptyIndicatorMode>()
            {
                EmptyIndicatorMode.BLOCK,
                EmptyIndicatorMode.INFO,
                EmptyIndicatorMode.STANDARD
            };

            var selector = new Selector();
            foreach (var emptyIndicatorMode in emptyIndicatorModes)
            {
                selector.Add(CrtSelectorItem(emptyIndicatorMode));
            }

            cmbxEmptyIndicatorModus.Items.Clear();
            cmbxEmptyIndicatorModus.Items.AddRange(selector.GetSelectors());
            cmbxEmptyIndicatorModus.DisplayMember = selector.DisplayMember;
        }

        /// <summary>
        /// Each overload pairs the translated enum text with the enum's int value, which the combo
        /// boxes store and give back.
        /// </summary>
        private SelectorItem CrtSelectorItem(ValveTypeEnum valveTypeEnum)
        {
            return new SelectorItem(Util.EnumTranslate(valveTypeEnum), (int)valveTypeEnum, null);
        }

        private SelectorItem CrtSelectorItem(EmptyIndicatorType emptyIndicatorType)
        {
            return new SelectorItem(Util.EnumTranslate(emptyIndicatorType), (int)emptyIndicatorType, null);
        }

        private SelectorItem CrtSelectorItem(TapLayoutTypeEnum tapLayoutTypeEnum)
        {
            return new SelectorItem(Util.EnumTranslate(tapLayoutTypeEnum), (int)tapLayoutTypeEnum, null);
        }

        private SelectorItem CrtSelectorItem(EmptyIndicatorMode emptyIndicatorMode)
        {
            return new SelectorItem(Util.EnumTranslate(emptyIndicatorMode), (int)emptyIndicatorMode, null);
        }

        /// <summary>
        /// Does nothing when the connector type is NONE. After the user confirms and the delete
        /// succeeds, the clone is cleared and the entry's button removed; if no next or previous
        /// button can be selected, the table and footer are hidden.
        /// </summary>
        internal override void DeleteData(object sender, EventArgs e)
        {
            if (FormConnector.FormConnectorEnum == FormConnectorEnum.NONE)
            {
                return;
            }

            if (FormUtils.AskDelete(Ausgabetexte.Template, templateDispencerDataCtl, cloneTemplateDispencerData))
            {
                if (templateDispencerDataCtl.Delete(cloneTemplateDispencerData, null))
                {
                    cloneTemplateDispencerData = null;
                    FormConnector.RemoveSscButton(FormConnector.SscButton);
                    if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                    {
                        tlpGlobal.Visible = false;
                        ucSaveCancelDelete?.SetButtonFooter(false, false);
                    }
                }
            }
        }

        /// <summary>
        /// The check boxes get no caption, because the label in the column to their left already
        /// names each part.
        /// </summary>
        private void TranslateComponent()
        {
            this.lblDescription.Text = Ausgabetexte.Description;

            this.lblEmptyIndicatorModus.Text = Ausgabetexte.Mode;
            this.lblEmptyIndicatorTyp.Text = Ausgabetexte.Typ;
            this.lblFlowCounterTyp.Text = Ausgabetexte.Typ;
            this.lblMixPartner.Text = Ausgabetexte.MixPartner;
            this.lblTapLayoutTypeEnum.Text = Ausgabetexte.Typ;
            this.lblUseEmptyIndicator.Text = Ausgabetexte.EmptyIndicator;
            this.lblUseFlowCounter.Text = Ausgabetexte.FlowCounter;
            this.lblUseTapPool.Text = Ausgabetexte.TapPool;
            this.lblUseValve.Text = Ausgabetexte.Valve;
            this.lblValveTypeEnum.Text = Ausgabetexte.Typ;

            this.chkUseEmptyIndicator.Text = string.Empty;
            this.chkUseFlowCounter.Text = string.Empty;
            this.chkUseTapPool.Text = string.Empty;
            this.chkUseValve.Text = string.Empty;
        }

        /// <summary>
        /// With no clone it reports valid. The message container is cleared or created first, so
        /// messages from an earlier check do not pile up.
        /// </summary>
        protected override bool DataValid()
        {
            if (cloneTemplateDispencerData == null)
            {
                return true;
            }

            if (SscMessageContainer == null)
            {
                SscMessageContainer = new SscMessageContainer(nameof(TemplateDispencer));
            } else
            {
                SscMessageContainer.Clear();
            }

            return DataValid(cloneTemplateDispencerData, ucHeader, true, false, false);
        }

        /// <summary>
        /// Only the description field is tracked for change highlighting.
        /// </summary>
        private void InitFormComponendTracker()
        {
            if (cloneTemplateDispencerData == null)
            {
                return;
            }

            formComponentTracker = new FormComponentTracker();

            formComponentTracker.InitComponentString(edtlDescription, lblDescription, cloneTemplateDispencerData.Description);
        }

        /// <summary>
        /// Does nothing before the tracker exists or when there is no clone.
        /// </summary>
        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneTemplateDispencerData == null)
            {
                return;
            }

            formComponentTracker.SetColorIfChangedString(edtlDescription, lblDescription, cloneTemplateDispencerData.Description);
        }

        /// <summary>
        /// Each of these handlers copies its box's new state into the matching SetChk method, so
        /// the dependent controls follow the user's click.
        /// </summary>
        private void ChkUseFlowCounter_CheckedChanged(object sender, EventArgs e)
        {
            SetChkFlowCounter(chkUseFlowCounter.Checked);
        }

        private void ChkUseValve_CheckedChanged(object sender, EventArgs e)
        {
            SetChkValve(chkUseValve.Checked);
        }

        private void ChkUseEmptyIndicator_CheckedChanged(object sender, EventArgs e)
        {
            SetChkEmptyIndicator(chkUseEmptyIndicator.Checked);
        }

        private void ChkUseTapPool_CheckedChanged(object sender, EventArgs e)
        {
            SetChkUseTapPool(chkUseTapPool.Checked);
        }
    }
}
