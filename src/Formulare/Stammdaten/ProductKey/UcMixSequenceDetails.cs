/*
 * Provides a WinForms detail panel that shows and edits one selected entry of a mix recipe: either
 * a recipe step or a follow-up dedicated article. The host passes the assembly through SetAssembly
 * and a selection through ShowDetails. ShowDetails clears the fields and refills them inside an
 * event suspension, so the TextChanged and SelectedIndexChanged handlers ignore the values written
 * while filling. Each handler then parses user input through a RangeValue or DoubleRangeValue,
 * writes the result into the step, sequence or recipe button, and refreshes the header button's
 * texts. Changes that alter the shape of the step raise RebuildRequested so the host can redraw.
 * Results are passed to the host through MessageReported, and leaving a control raises
 * ValidateRequested.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Formulare;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.StammDaten;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Reservoirs;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    public class UcMixSequenceDetails : UserControl
    {
        /// <summary>
        /// Set by SetAssembly; the type dropdown, the module number lookups and the recipe message
        /// container all read it, so it must be set before a step is shown or edited.
        /// </summary>
        private KeyComponentsAssembly keyComponentsAssembly;
        private readonly TapLayoutCtl tapLayoutCtl;
        /// <summary>
        /// Each wrapper holds a range read from SysParams under the given key. Handlers parse text
        /// into them with SetValue and read Value; the display code writes model values in and
        /// shows ToString.
        /// </summary>
        private readonly RangeValue StepAmount;
        private readonly RangeValue RinseAmount;
        private readonly RangeValue PumpPowerPercent;
        /// <summary>
        /// Built from the same PumpPowerPercent range as the field above but kept separate, so the
        /// admixture pump power does not overwrite the leading sequence's value.
        /// </summary>
        private readonly RangeValue PumpPowerPercent2;
        private readonly RangeValue FoamInterval;
        private readonly RangeValue ValvePulsingAmount;
        private readonly RangeValue PiecesDedicatedArticle;
        private readonly DoubleRangeValue Pause;
        private readonly DoubleRangeValue AdditionRatio;
        /// <summary>
        /// Current entry being shown. When it is null, ShowDetails clears and hides everything and
        /// StepEditable is false.
        /// </summary>
        private MixSequenceSelection selection;
        /// <summary>
        /// Nesting counter rather than a bool, so suspensions can overlap; SuspendEvents raises it
        /// and EventSuspension.Dispose lowers it again.
        /// </summary>
        private int suppressEvents;

        /// <summary>
        /// Raised after a successful type change and after an addition is deleted. In both cases
        /// the step's sequence set changes, so the host redraws rather than this panel refreshing
        /// in place.
        /// </summary>
        internal event Action RebuildRequested;

        /// <summary>
        /// Raised with the container filled by MixRecipe.ChangeType, or with the recipe message
        /// container after an unexpected addon type.
        /// </summary>
        internal event Action<SscMessageContainer> MessageReported;

        /// <summary>
        /// Raised whenever an edit control loses focus; see Edit_Leave.
        /// </summary>
        internal event Action ValidateRequested;

        public UcMixSequenceDetails()
        {
            // Controls must exist before TranslateComponent writes their texts.
            InitializeComponent();

            // In the designer the method returns here, so the readonly range fields and
            // tapLayoutCtl stay null and no SysParams or data loader access happens.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            StepAmount = new RangeValue(SysParams.GetRange<Model.Range>("StepAmount"));
            RinseAmount = new RangeValue(SysParams.GetRange<Model.Range>("RinseAmount"));
            PumpPowerPercent = new RangeValue(SysParams.GetRange<Model.Range>("PumpPowerPercent"), 0, int.MinValue);
            PumpPowerPercent2 = new RangeValue(SysParams.GetRange<Model.Range>("PumpPowerPercent"), 0, int.MinValue);
            FoamInterval = new RangeValue(SysParams.GetRange<Model.Range>("FoamInterval"));
            ValvePulsingAmount = new RangeValue(SysParams.GetRange<Model.Range>("ValvePulsingAmount"));
            PiecesDedicatedArticle = new RangeValue(SysParams.GetRange<Model.Range>("PiecesDedicatedArticle"));
            Pause = new DoubleRangeValue(SysParams.GetRange<DoubleRange>("Pause"));
            AdditionRatio = new DoubleRangeValue(SysParams.GetRange<DoubleRange>("AdditionRatio"));

            tapLayoutCtl = DataManager.DataLoaderFactory.Instance.GetDataLoader().GetTapLayoutCtl();

            TranslateComponent();
        }

        internal void SetAssembly(KeyComponentsAssembly argKeyComponentsAssembly)
        {
            this.keyComponentsAssembly = argKeyComponentsAssembly;
        }

        /// <summary>
        /// Callers must dispose the returned object, normally with a using block, or IsFilling
        /// stays true and every guarded handler keeps returning early.
        /// </summary>
        private IDisposable SuspendEvents()
        {
            suppressEvents++;
            return new EventSuspension(this);
        }

        private bool IsFilling
        {
            get { return suppressEvents > 0; }
        }

        /// <summary>
        /// Guard shared by the step handlers: it rejects writes during programmatic filling, with
        /// no selection, and for follow-loan entries, which only
        /// NmPiecesDedicatedArticle_TextChanged edits.
        /// </summary>
        private bool StepEditable()
        {
            return !IsFilling && selection != null && !selection.IsFollowLoan;
        }

        #region Translate
        private void TranslateComponent()
        {
            this.lblAdditionInfo.Text = Ausgabetexte.MixSequenceAdd;
            this.lblRinseAmountInfo.Text = Ausgabetexte.ml;
            this.lblStepAmountInfo.Text = Ausgabetexte.ml;
            this.lblFoamIntervalInfo.Text = Ausgabetexte.msek;
            // Unlike the other info labels, this one gets a composed text of a fixed range plus
            // the translated unit.
            this.lblValvePulsingAmountInfo.Text = $"0, 30-500 {Ausgabetexte.ml}";
            this.lblAdditionRatioInfo.Text = ": 1";
            // Replaces the 8.25 pt designer font with 9.75 pt for the ratio suffix.
            this.lblAdditionRatioInfo.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMixSequenceType.Text = Ausgabetexte.Ausgabeart;
            this.lblValve.Text = Ausgabetexte.Valve;
            this.lblStepAmount.Text = Ausgabetexte.StepAmount;
            this.lblRinseAmount.Text = Ausgabetexte.RinseAmount;
            this.lblPumpPowerPercent.Text = Ausgabetexte.PumpCapacity;
            this.lblPause.Text = Ausgabetexte.Pause;
            this.lblPauseInfo.Text = Ausgabetexte.Seconds;
            this.chkbxFoamInterval.Text = Ausgabetexte.FoamInterval;
            this.lblValveRatio.Text = Ausgabetexte.Valve;
            this.lblAdditionRatio.Text = Ausgabetexte.MixRatio;
            this.lblValvePulsingAmount.Text = Ausgabetexte.PulsingAmount;
            this.lblPiecesDedicatedArticle.Text = Ausgabetexte.CountFollowUp;
            this.chkPumpPowerPercent2.Text = Ausgabetexte.PumpPowerPercent;
            this.lblPumpPowerPercent2Info.Text = Ausgabetexte.PercentMe;
        }
        #endregion Translate

        #region Anzeige

        /// <summary>
        /// Entry point for the host: stores the selection, then redraws. The parameterless overload
        /// is reused after edits to refresh from the model.
        /// </summary>
        internal void ShowDetails(MixSequenceSelection argSelection)
        {
            this.selection = argSelection;
            ShowDetails();
        }

        private void ShowDetails()
        {
            // Every field write below fires TextChanged or SelectedIndexChanged. The suspension
            // makes those handlers see IsFilling and return, so redisplaying never writes back
            // into the model.
            using (SuspendEvents())
            {
                if (selection == null)
                {
                    ClearDetails();
                    HideAllDetailFields();
                    pnlMixSequenceDetailsHeader.Visible = false;
                    return;
                }

                if (selection.IsFollowLoan)
                {
                    ShowFollowLoanDetails();
                    return;
                }

                ShowStepDetails();
            }
        }

        /// <summary>
        /// HideAllDetailFields runs before SetVisibleFollowloans(true) because ApplyFieldVisibility
        /// always switches the follow-loan fields off. Reversing the order would hide the pieces
        /// field.
        /// </summary>
        private void ShowFollowLoanDetails()
        {
            DedicatedArticle dedicatedArticle = selection.DedicatedArticle;

            HideAllDetailFields();
            SetVisibleFollowloans(true);
            ClearDetails();
            pnlMixSequenceDetailsHeader.Visible = true;

            SetDetailsHeaderForFollowLoan(dedicatedArticle);
            PiecesDedicatedArticle.SetValue(dedicatedArticle.Pieces);
            nmPiecesDedicatedArticle.Text = PiecesDedicatedArticle.ToString();
        }

        /// <summary>
        /// Visibility is applied before ClearDetails, and ClearDetails runs before the header is
        /// rebuilt. Fields left unset because a sequence is missing therefore stay empty rather
        /// than showing the previous selection.
        /// </summary>
        private void ShowStepDetails()
        {
            SscButtonRecipe sscButton = selection.RecipeButton;
            MixRecipeStep mixRecipeStep = selection.Step;
            if (mixRecipeStep == null)
            {
                return;
            }

            MixSequence mixSequence1 = selection.Sequence1;
            MixSequence mixSequence2 = selection.Sequence2;
            MixSequence leadingMixSequence = selection.StepLeadingSequence;

            ApplyStepFieldVisibility();

            ClearDetails();
            pnlMixSequenceDetailsHeader.Visible = true;

            SetDetailsHeaderForStep(sscButton);

            StepAmount.SetValue(sscButton.GetStepAmount());
            nmStepAmount.Text = StepAmount.ToString();

            if (leadingMixSequence != null)
            {
                RinseAmount.SetValue(leadingMixSequence.RinseAmountMl);
                nmRinseAmount.Text = RinseAmount.ToString();
            }

            // With no leading sequence the range is given int.MinValue. Pause, on the next line,
            // falls back to 0 instead.
            PumpPowerPercent.SetValue(leadingMixSequence?.GetEffectivePumpPowerPercent() ?? int.MinValue);
            nmPumpPowerPercent.Text = PumpPowerPercent.ToString();

            Pause.SetValue(leadingMixSequence?.GetPauseSeconds() ?? 0d);
            nmPause.Text = Pause.ToString();

            // Checkbox and field enablement both follow the stored interval. For example, 0 ms
            // leaves the box unchecked and the field disabled, and 250 ms checks it and enables
            // the field.
            if (leadingMixSequence != null)
            {
                FoamInterval.SetValue(leadingMixSequence.FoamIntervalMs);
                nmFoamInterval.Text = FoamInterval.ToString();
                nmFoamInterval.Enabled = leadingMixSequence.FoamIntervalMs != 0;
                chkbxFoamInterval.Checked = leadingMixSequence.FoamIntervalMs != 0;
            }

            MixSequence admixture = selection.Admixture;
            if (admixture != null)
            {
                AdditionRatio.SetValue(admixture.AdditionRatio);
                nmAdditionRatio.Text = AdditionRatio.ToString();

                ValvePulsingAmount.SetValue(admixture.ValvePulsingAmountMl);
                nmValvePulsingAmount.Text = ValvePulsingAmount.ToString();

                FillDrpTapLayoutRatio(admixture);
            }

            // Called even when admixture is null so the second pump power row is hidden in that
            // case.
            SetPumpPowerPercent2(admixture);

            // When Sequence1 exists, it drives both dropdowns and hasAdmixture is true if
            // Sequence2 also exists. Otherwise Sequence2 is used and hasAdmixture is false.
            if (mixSequence1 != null)
            {
                FillDrpTapLayout(mixSequence1);
                FillDrpMixSequenceType(mixSequence1, mixRecipeStep, mixSequence2 != null);
            }
            else
            {
                FillDrpTapLayout(mixSequence2);
                FillDrpMixSequenceType(mixSequence2, mixRecipeStep, false);
            }
        }

        /// <summary>
        /// Rebuilds the type list from MuxMixSequence.GetSelectableTypes, keyed by the enum's int
        /// value, and preselects the sequence's current type.
        /// </summary>
        private void FillDrpMixSequenceType(MixSequence mixSequence, MixRecipeStep mixRecipeStep, bool hasAdmixture)
        {
            if (mixSequence == null)
            {
                return;
            }

            // Block types are offered only when the step has a previous step in the recipe; the
            // first step gets none.
            bool includeBlockType = keyComponentsAssembly.MixRecipe.GetPrevStep(mixRecipeStep) != null;

            Selector selector = new Selector();

            foreach (MixSequenceTypeEnum mixSequenceType in MuxMixSequence.GetSelectableTypes(mixSequence.Type, mixSequence.TapLayout != null, hasAdmixture, includeBlockType))
            {
                selector.Add(new SelectorItem(Util.EnumTranslate(mixSequenceType), (int)mixSequenceType));
            }

            this.drpMixSequenceType.Items.Clear();
            this.drpMixSequenceType.Items.AddRange(selector.GetSelectors());
            this.drpMixSequenceType.DisplayMember = selector.DisplayMember;
            this.drpMixSequenceType.SelectedItem = selector.GetSelectorItem((int)mixSequence.Type);
        }

        /// <summary>
        /// Lists the tap layouts of the sequence's module that have a valve and that
        /// MuxMixSequence.IsTapLayoutSelectable accepts. Entries show the valve's display text and
        /// carry the layout Id.
        /// </summary>
        private void FillDrpTapLayout(MixSequence actMixSequence)
        {
            Selector selector = new Selector();

            foreach (TapLayout tapLayout in tapLayoutCtl.GetReservoir().GetSmartProducts(actMixSequence.ModuleNr))
            {
                if (tapLayout.Valve != null)
                {
                    // preserve is true only for the layout already assigned, which lets the
                    // selectability check keep the current choice in the list.
                    bool preserve = actMixSequence.TapLayout != null && tapLayout.Id == actMixSequence.TapLayout.Id;
                    if (MuxMixSequence.IsTapLayoutSelectable(actMixSequence.Type, tapLayout.Type, preserve))
                    {
                        selector.Add(new SelectorItem(tapLayout.Valve.DisplayMember, tapLayout.Id));
                    }
                }
            }

            this.drpTapLayout.Items.Clear();
            this.drpTapLayout.Items.AddRange(selector.GetSelectors());
            this.drpTapLayout.DisplayMember = selector.DisplayMember;

            // Without an assigned layout nothing is preselected, so the dropdown stays empty until
            // the user picks one.
            if (actMixSequence.TapLayout != null)
            {
                this.drpTapLayout.SelectedItem = selector.GetSelectorItem(actMixSequence.TapLayout.Id);
            }
        }

        /// <summary>
        /// Same pattern as FillDrpTapLayout, but filtered by IsAdmixtureTapLayoutSelectable and
        /// with no preserve flag for the current layout.
        /// </summary>
        private void FillDrpTapLayoutRatio(MixSequence actMixSequence)
        {
            Selector selector = new Selector();

            foreach (TapLayout tapLayout in tapLayoutCtl.GetReservoir().GetSmartProducts(actMixSequence.ModuleNr))
            {
                if (tapLayout.Valve != null && MuxMixSequence.IsAdmixtureTapLayoutSelectable(actMixSequence.Type, tapLayout.Type))
                {
                    selector.Add(new SelectorItem(tapLayout.Valve.DisplayMember, tapLayout.Id));
                }
            }

            this.drpTapAddonRatio.Items.Clear();
            this.drpTapAddonRatio.Items.AddRange(selector.GetSelectors());
            this.drpTapAddonRatio.DisplayMember = selector.DisplayMember;

            if (actMixSequence.TapLayout != null)
            {
                this.drpTapAddonRatio.SelectedItem = selector.GetSelectorItem(actMixSequence.TapLayout.Id);
            }
        }

        /// <summary>
        /// The three controls are shown only for an admixture whose valve type is PUMP; any other
        /// case, including a null sequence or valve, hides them and returns.
        /// </summary>
        private void SetPumpPowerPercent2(MixSequence actMixSequence)
        {
            if (actMixSequence == null || !MuxMixSequence.IsAdmixture(actMixSequence.Type))
            {
                chkPumpPowerPercent2.Visible = false;
                nmPumpPowerPercent2.Visible = false;
                lblPumpPowerPercent2Info.Visible = false;
                return;
            }

            ValveTypeEnum? valveType = GetValveType(actMixSequence);
            if (valveType != ValveTypeEnum.PUMP)
            {
                chkPumpPowerPercent2.Visible = false;
                nmPumpPowerPercent2.Visible = false;
                lblPumpPowerPercent2Info.Visible = false;
                return;
            }

            chkPumpPowerPercent2.Visible = true;
            nmPumpPowerPercent2.Visible = true;
            lblPumpPowerPercent2Info.Visible = true;

            // int.MinValue in PumpPowerPercent means no own value. The checkbox reflects that,
            // while the field shows the effective value so an unchecked box still displays a
            // number.
            bool checked_ = actMixSequence.PumpPowerPercent != int.MinValue;
            int pumpPowerPercent2 = actMixSequence.GetEffectivePumpPowerPercent();

            PumpPowerPercent2.SetValue(pumpPowerPercent2);
            // Here the text is the raw int's ToString, whereas the other fields show the
            // RangeValue's ToString.
            nmPumpPowerPercent2.Text = pumpPowerPercent2.ToString();

            chkPumpPowerPercent2.Checked = checked_;
            nmPumpPowerPercent2.Enabled = checked_;
        }

        private void SetDetailsHeaderForFollowLoan(DedicatedArticle dedicatedArticle)
        {
            // CrtDetailsHeaderButton empties the header panel first, so the panel holds at most
            // this one button.
            SscButton sscButtonHeader = CrtDetailsHeaderButton(dedicatedArticle.DBKey);
            sscButtonHeader.SscButtonData.MainText2 = new SscButtonText(dedicatedArticle.DisplayMember, new Font(SystemFonts.SmallCaptionFont, FontStyle.Regular));

            pnlMixSequenceDetailsHeader.Controls.Add(sscButtonHeader);
        }

        private void SetDetailsHeaderForStep(SscButtonRecipe sscButton)
        {
            SscButton sscButtonHeader = CrtDetailsHeaderButton(DBUtilities.GetDbKeyOrNull(sscButton.MixRecipeStep));
            CopyTexteToHeader(sscButtonHeader, sscButton);

            pnlMixSequenceDetailsHeader.Controls.Add(sscButtonHeader);
        }

        /// <summary>
        /// Copies all nine text slots, so the header mirrors the recipe button's left, right and
        /// main texts.
        /// </summary>
        private void CopyTexteToHeader(SscButton header, SscButton source)
        {
            header.SscButtonData.RightText1 = source.SscButtonData.RightText1;
            header.SscButtonData.RightText2 = source.SscButtonData.RightText2;
            header.SscButtonData.RightText3 = source.SscButtonData.RightText3;
            header.SscButtonData.LeftText1 = source.SscButtonData.LeftText1;
            header.SscButtonData.LeftText2 = source.SscButtonData.LeftText2;
            header.SscButtonData.LeftText3 = source.SscButtonData.LeftText3;
            header.SscButtonData.MainText1 = source.SscButtonData.MainText1;
            header.SscButtonData.MainText2 = source.SscButtonData.MainText2;
            header.SscButtonData.MainText3 = source.SscButtonData.MainText3;
        }

        /// <summary>
        /// Recomputes the recipe button's texts from the model, then copies them to the header
        /// button if one is present. Invalidate forces the header to repaint with the new texts.
        /// </summary>
        private void RefreshRecipeButtonTexte()
        {
            selection.RecipeButton.SetTexte();

            // Both checks are needed because the header panel may be empty, for example when the
            // selection is null.
            if (pnlMixSequenceDetailsHeader.Controls.Count > 0 && pnlMixSequenceDetailsHeader.Controls[0] is SscButton sscButton)
            {
                CopyTexteToHeader(sscButton, selection.RecipeButton);
                sscButton.Invalidate();
            }
        }

        /// <summary>
        /// Disposes any previous header controls before returning a new, disabled, docked button.
        /// Callers must add the result to pnlMixSequenceDetailsHeader themselves.
        /// </summary>
        private SscButton CrtDetailsHeaderButton(DBKey dBKey)
        {
            FormUtils.ClearAndDispose(pnlMixSequenceDetailsHeader.Controls);
            return new SscButton(null, dBKey, null)
            {
                CornerRadius = 1f,
                SscBorderThickness = 0,
                Name = "btn000Header",
                TabIndex = 0,
                Location = new Point(0, 0),
                AutoSize = true,
                Dock = DockStyle.Fill,
                Size = new Size(pnlMixSequenceDetailsHeader.Width - 1, pnlMixSequenceDetailsHeader.Height - 1),
                Tag = null,
                Enabled = false
            };
        }

        /// <summary>
        /// Each assignment below fires its change handler; callers run this inside SuspendEvents so
        /// those handlers do not write empty values into the model.
        /// </summary>
        private void ClearDetails()
        {
            FormUtils.ClearAndDispose(pnlMixSequenceDetailsHeader.Controls);

            this.drpMixSequenceType.Items.Clear();
            this.drpTapLayout.Items.Clear();

            this.nmStepAmount.Text = "";
            this.nmRinseAmount.Text = "";
            this.nmPumpPowerPercent.Text = "";
            this.nmPause.Text = "";
            // Unchecking triggers ChkbxFoamInterval_CheckedChanged, which writes "0" into
            // nmFoamInterval; the text is then emptied on the following line.
            this.chkbxFoamInterval.Checked = false;
            this.nmFoamInterval.Text = "";

            this.drpTapAddonRatio.Items.Clear();
            this.nmAdditionRatio.Text = "";
            this.nmValvePulsingAmount.Text = "";
            this.nmPiecesDedicatedArticle.Text = "";

            this.chkPumpPowerPercent2.Checked = false;
            this.nmPumpPowerPercent2.Text = "";
            this.lblSscMessageText.Text = "";
        }

        /// <summary>
        /// Passes a freshly constructed MixSequenceDetailFields through the same path as a step, so
        /// which fields stay visible follows that type's initial flag values.
        /// </summary>
        private void HideAllDetailFields()
        {
            ApplyFieldVisibility(new MixSequenceDetailFields());
        }

        /// <summary>
        /// Field visibility is decided by MuxMixSequence.GetDetailFields. It is based on the button
        /// sequence's type and valve, whether Sequence1 exists, whether the step has an additional
        /// sequence, the admixture's valve type and whether the addon is a manual addition.
        /// </summary>
        private void ApplyStepFieldVisibility()
        {
            MixSequence buttonSequence = selection.ButtonSequence;
            MixSequenceDetailFields fields = MuxMixSequence.GetDetailFields(
                buttonSequence.Type,
                selection.Sequence1 != null,
                GetValveType(buttonSequence),
                selection.Step.HasAdditionalSequence(),
                GetValveType(selection.Admixture),
                IsAddonManualAddition()
            );
            ApplyFieldVisibility(fields);
        }

        /// <summary>
        /// Each flag drives one group of controls, and follow-loan fields are always turned off
        /// here.
        /// </summary>
        private void ApplyFieldVisibility(MixSequenceDetailFields fields)
        {
            SetVisibleMixSequenceTypeMainProduct(fields.ShowMainProductFields);
            SetVisibleMixSequenceTypePause(fields.ShowPause);
            SetVisibleMixSequenceType(fields.ShowType);
            SetVisibleShowStepAmount(fields.ShowStepAmount);
            SetVisiblePumpPowerPercent(fields.ShowPumpPower);
            SetVisiblePulsingAmount(fields.ShowPulsingAmount);
            SetVisibleAddition(fields.ShowAddition);
            SetVisibleFollowloans(false);
        }

        private static ValveTypeEnum? GetValveType(MixSequence mixSequence)
        {
            return mixSequence?.GetValve()?.Type;
        }

        private bool IsAddonManualAddition()
        {
            TapLayout tapLayout = selection.Admixture?.TapLayout;
            return tapLayout != null && tapLayout.Valve != null && tapLayout.Type == TapLayoutTypeEnum.MIX_ADDITION_MANUAL;
        }

        private void SetVisibleMixSequenceTypeMainProduct(bool visible)
        {
            this.nmRinseAmount.Visible = visible;
            this.lblRinseAmount.Visible = visible;
            this.lblRinseAmountInfo.Visible = visible;

            this.chkbxFoamInterval.Visible = visible;
            this.nmFoamInterval.Visible = visible;
            this.lblFoamIntervalInfo.Visible = visible;

            this.drpTapLayout.Visible = visible;
            this.lblValve.Visible = visible;
            this.btnEditValve.Visible = visible;
        }

        private void SetVisibleMixSequenceTypePause(bool visible)
        {
            this.nmPause.Visible = visible;
            this.lblPause.Visible = visible;
            this.lblPauseInfo.Visible = visible;
        }

        private void SetVisibleMixSequenceType(bool visible)
        {
            this.lblMixSequenceType.Visible = visible;
            this.drpMixSequenceType.Visible = visible;
        }

        private void SetVisibleShowStepAmount(bool visible)
        {
            this.lblStepAmount.Visible = visible;
            this.nmStepAmount.Visible = visible;
            this.lblStepAmountInfo.Visible = visible;
            this.btnResetStepAmount.Visible = visible;
        }

        private void SetVisiblePumpPowerPercent(bool visible)
        {
            this.lblPumpPowerPercent.Visible = visible;
            this.nmPumpPowerPercent.Visible = visible;
            this.btnResetPumpPowerPercent.Visible = visible;
        }

        private void SetVisiblePulsingAmount(bool visible)
        {
            this.nmValvePulsingAmount.Visible = visible;
            this.lblValvePulsingAmount.Visible = visible;
            this.lblValvePulsingAmountInfo.Visible = visible;
        }

        private void SetVisibleAddition(bool visible)
        {
            this.nmAdditionRatio.Visible = visible;
            this.lblAdditionRatio.Visible = visible;
            this.lblAdditionRatioInfo.Visible = visible;

            this.btnEditValveRatio.Visible = visible;
            this.drpTapAddonRatio.Visible = visible;
            this.lblValveRatio.Visible = visible;
            this.btnDeleteAddition.Visible = visible;
            this.pnlAdditionInfo.Visible = visible;

            // Also ties rinse amount editing to the addition group: the rinse field is enabled
            // only when the addition fields are visible.
            this.nmRinseAmount.Enabled = visible;
        }

        private void SetVisibleFollowloans(bool visible)
        {
            this.lblPiecesDedicatedArticle.Visible = visible;
            this.nmPiecesDedicatedArticle.Visible = visible;
        }

        #endregion Anzeige

        #region Ereignisse

        private void DrpMixSequenceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            MixSequence mixSequence = selection.ButtonSequence;

            if (mixSequence == null)
            {
                return;
            }

            // Falls back to the current type if the dropdown has no valid value, so an empty
            // selection results in a change to the same type.
            MixSequenceTypeEnum newValue = (MixSequenceTypeEnum)FormUtils.GetDrpValue(this.drpMixSequenceType, (int)mixSequence.Type);

            SscMessageContainer sscMessageContainer = new SscMessageContainer("Product Key");
            // ChangeType reports its problems into the container. The container is passed on to
            // the host whether or not it holds errors.
            keyComponentsAssembly.MixRecipe.ChangeType(mixSequence, newValue, ref sscMessageContainer);
            MessageReported?.Invoke(sscMessageContainer);

            if (sscMessageContainer.HasError())
            {
                // On error, redisplay restores the dropdown to the model's unchanged type; on
                // success the host rebuilds instead.
                ShowDetails();
                return;
            }

            RebuildRequested?.Invoke();
        }

        private void DrpTapLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            MixSequence mixSequence = selection.Step.GetLeadingMixSequence();

            if (mixSequence != null)
            {
                short actModuleNr = keyComponentsAssembly.ActModuleNr;
                // The dropdown holds only the layout Id, so the layout is looked up in the
                // reservoir by a key built from the assembly's active module number and that Id.
                TapLayout tapLayout = (TapLayout)tapLayoutCtl.GetReservoir().GetSmartProduct(new DBKey(actModuleNr, FormUtils.GetDrpValue(this.drpTapLayout)), true);

                mixSequence.SetTapLayout(tapLayout);
            }

            RefreshRecipeButtonTexte();
            // Redisplay refills the dropdowns under suspension, so the selection change it causes
            // does not re-enter this handler.
            ShowDetails();
        }

        private void NmStepAmount_TextChanged(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            // The text is parsed into the range wrapper and its Value is handed to the button. Any
            // message the button raises is shown below, and the label is cleared when there is
            // none.
            StepAmount.SetValue(nmStepAmount.Text);
            selection.RecipeButton.SetStepAmount(StepAmount.Value);

            lblStepAmountInfo.Text = Ausgabetexte.ml;
            lblSscMessageText.Text = String.Empty;
            if (selection.RecipeButton.MessageSetStepAmount != null)
            {
                lblSscMessageText.Text = selection.RecipeButton.MessageSetStepAmount.MessageText;
            }

            RefreshRecipeButtonTexte();
        }

        private void BtnResetStepAmount_Click(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            MixRecipeStep mixRecipeStep = selection.Step;
            // Zeroing first means GetRemainingForecastAmount runs while this step holds 0 rather
            // than its old amount.
            mixRecipeStep.SetStepAmount(0);
            mixRecipeStep.SetStepAmount(keyComponentsAssembly.GetRemainingForecastAmount());

            RefreshRecipeButtonTexte();
            ShowDetails();
        }

        private void NmRinseAmount_TextChanged(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            MixSequence mixSequence = selection.Step.GetLeadingMixSequence();
            RinseAmount.SetValue(nmRinseAmount.Text);
            mixSequence.RinseAmountMl = RinseAmount.Value;

            RefreshRecipeButtonTexte();
        }

        private void NmPumpPowerPercent_TextChanged(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            MixSequence mixSequence = selection.Step.GetLeadingMixSequence();
            if (mixSequence == null)
            {
                return;
            }

            PumpPowerPercent.SetValue(nmPumpPowerPercent.Text);
            mixSequence.PumpPowerPercent = PumpPowerPercent.Value;

            RefreshRecipeButtonTexte();
        }

        private void NmPause_TextChanged(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            MixSequence mixSequence = selection.Step.GetLeadingMixSequence();

            // The pause is written only for a leading sequence of type PAUSE; for other types only
            // the button texts are refreshed.
            if (mixSequence != null && mixSequence.Type == MixSequenceTypeEnum.PAUSE)
            {
                Pause.SetValue(nmPause.Text);
                mixSequence.SetPauseSeconds(Pause.Value);
            }

            RefreshRecipeButtonTexte();
        }

        /// <summary>
        /// Has no StepEditable guard of its own. It only changes nmFoamInterval, whose guarded
        /// TextChanged handler does the model write, so during filling nothing reaches the model.
        /// </summary>
        private void ChkbxFoamInterval_CheckedChanged(object sender, EventArgs e)
        {
            nmFoamInterval.Enabled = chkbxFoamInterval.Checked;

            if (nmFoamInterval.Enabled)
            {
                if (nmFoamInterval.Text == "0")
                {
                    //Standartwert
                    this.nmFoamInterval.Text = "300";
                }
            }
            else
            {
                // Unchecking stores 0 through NmFoamInterval_TextChanged, which is the same state
                // ShowStepDetails reads as an unchecked box.
                nmFoamInterval.Text = "0";
            }
        }

        private void NmFoamInterval_TextChanged(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            MixSequence mixSequence = selection.Step.GetLeadingMixSequence();

            FoamInterval.SetValue(nmFoamInterval.Text);
            mixSequence.FoamIntervalMs = FoamInterval.Value;

            RefreshRecipeButtonTexte();
        }

        private void DrpTapAddonRatio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            short actModuleNr = keyComponentsAssembly.ActModuleNr;
            // The layout is looked up before the sequence check, but it is assigned only after
            // Sequence2 is confirmed to be an admixture.
            TapLayout tapLayout = (TapLayout)tapLayoutCtl.GetReservoir().GetSmartProduct(new DBKey(actModuleNr, FormUtils.GetDrpValue(this.drpTapAddonRatio)), true);

            MixSequence mixSequence = selection.Sequence2;

            // If Sequence2 is missing or not an admixture, an error is added to the recipe message
            // container and reported, and nothing is changed.
            if (mixSequence == null || !MuxMixSequence.IsAdmixture(mixSequence.Type))
            {
                SscMessageContainer sscMessageContainer = keyComponentsAssembly.GetRecipieMessage();
                sscMessageContainer.Add(new SscMessage(MessageType.ERROR, "Bei der Auswahl wurde ein Addon erwartet. Es ist aber vom Typ:" + mixSequence?.Type.ToString()));
                MessageReported?.Invoke(sscMessageContainer);
                return;
            }

            selection.Sequence2.SetTapLayout(tapLayout);

            RefreshRecipeButtonTexte();
            ShowDetails();
        }

        private void NmAdditionRatio_TextChanged(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            MixRecipeStep mixRecipeStep = selection.Step;
            MixSequence mixSequence1 = selection.Sequence1;
            MixSequence mixSequence2 = selection.Sequence2;

            // The ratio goes to whichever sequence is not the main product, which may be either or
            // both. When SetAdditionRatio returns true, the main product's sum amount is
            // recomputed to match.
            if (mixSequence1 != null && mixSequence1.Type != MixSequenceTypeEnum.MAIN_PRODUCT)
            {
                AdditionRatio.SetValue(nmAdditionRatio.Text);
                if (mixRecipeStep.SetAdditionRatio(mixSequence1, AdditionRatio.Value))
                {
                    mixRecipeStep.SetMainProductSumAmount();
                }
            }

            if (mixSequence2 != null && mixSequence2.Type != MixSequenceTypeEnum.MAIN_PRODUCT)
            {
                AdditionRatio.SetValue(nmAdditionRatio.Text);
                if (mixRecipeStep.SetAdditionRatio(mixSequence2, AdditionRatio.Value))
                {
                    mixRecipeStep.SetMainProductSumAmount();
                }
            }

            RefreshRecipeButtonTexte();
        }

        private void NmValvePulsingAmount_TextChanged(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            MixRecipeStep mixRecipeStep = selection.Step;
            ValvePulsingAmount.SetValue(nmValvePulsingAmount.Text);

            mixRecipeStep.SetPulsingAmount(ValvePulsingAmount.Value);

            RefreshRecipeButtonTexte();
        }

        private void NmPiecesDedicatedArticle_TextChanged(object sender, EventArgs e)
        {
            // Inverse of StepEditable: this field is edited only when the selection is a
            // follow-loan entry.
            if (IsFilling || selection == null || !selection.IsFollowLoan)
            {
                return;
            }

            TextBox txtbx = sender as TextBox;

            PiecesDedicatedArticle.SetValue(txtbx.Text);
            selection.DedicatedArticle.Pieces = PiecesDedicatedArticle.Value;
        }

        private void ChkPumpPowerPercent2_CheckedChanged(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            MixRecipeStep mixRecipeStep = selection.Step;
            nmPumpPowerPercent2.Enabled = chkPumpPowerPercent2.Checked;

            // Unchecking stores int.MinValue, meaning no own pump power. Checking only enables the
            // field, and the value is written by the next NmPumpPowerPercent2_TextChanged.
            if (!chkPumpPowerPercent2.Checked)
            {
                PumpPowerPercent2.SetValue(int.MinValue);
                mixRecipeStep.SetPumpPowerPercent(PumpPowerPercent2.Value);
            }

            RefreshRecipeButtonTexte();
        }

        private void NmPumpPowerPercent2_TextChanged(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            MixRecipeStep mixRecipeStep = selection.Step;

            PumpPowerPercent2.SetValue(nmPumpPowerPercent2.Text);
            mixRecipeStep.SetPumpPowerPercent(PumpPowerPercent2.Value);

            RefreshRecipeButtonTexte();
        }

        private void BtnResetPumpPowerPercent_Click(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            MixSequence mixSequence = selection.StepLeadingSequence;
            // Resets to the leading sequence's default pump power. Without a leading sequence the
            // range gets int.MinValue and the model is left untouched.
            PumpPowerPercent.SetValue(mixSequence?.GetDefaultPumpPowerPercent() ?? int.MinValue);

            if (mixSequence != null)
            {
                mixSequence.PumpPowerPercent = PumpPowerPercent.Value;
            }

            RefreshRecipeButtonTexte();
            ShowDetails();
        }

        private void BtnDeleteAddition_Click(object sender, EventArgs e)
        {
            if (!StepEditable())
            {
                return;
            }

            // Removes Sequence2 from the step and from the button. It also sets the leading
            // sequence's rinse amount to 0, which matches rinse editing being enabled only while
            // an addition is shown.
            MixRecipeStep mixRecipeStep = selection.Step;
            mixRecipeStep.Remove(selection.Sequence2);

            selection.RecipeButton.MixSequence2 = null;

            MixSequence mixSequence = mixRecipeStep.GetLeadingMixSequence();
            if (mixSequence != null)
            {
                mixSequence.RinseAmountMl = 0;
            }

            RebuildRequested?.Invoke();
        }

        private void BtnEditValve_Click(object sender, EventArgs e)
        {
            EditValveOfDropdown(drpTapLayout);
        }

        private void BtnEditValveRatio_Click(object sender, EventArgs e)
        {
            EditValveOfDropdown(drpTapAddonRatio);
        }

        /// <summary>
        /// Opens the valve of the layout chosen in the given dropdown in a modal popup. The popup
        /// and its user control are disposed when the using block ends, whatever result the dialog
        /// returns.
        /// </summary>
        private void EditValveOfDropdown(ComboBox drpTapLayoutSource)
        {
            TapLayout tapLayout = (TapLayout)tapLayoutCtl.GetReservoir().GetSmartProduct(new DBKey(keyComponentsAssembly.ActModuleNr, FormUtils.GetDrpValue(drpTapLayoutSource)), true);
            // Returns without a dialog when the dropdown has no matching layout or the layout has
            // no valve.
            if (tapLayout?.Valve == null)
            {
                return;
            }

            using (UcValves ucValves = new UcValves(tapLayout.Valve, false))
            using (SscPopupForm sscPopupForm = new SscPopupForm(null, Ausgabetexte.Valve, ucValves))
            {
                // Only OK leads to a refresh, and StepEditable is checked after the dialog closes,
                // so a cancelled edit or a follow-loan selection does not redraw.
                if (sscPopupForm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            if (!StepEditable())
            {
                return;
            }

            RefreshRecipeButtonTexte();
            ShowDetails();
        }

        /// <summary>
        /// Shared by most edit controls and buttons; the host decides what to validate.
        /// </summary>
        private void Edit_Leave(object sender, EventArgs e)
        {
            ValidateRequested?.Invoke();
        }
        #endregion Ereignisse

        #region Designer Code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpZapfventileDetails;
        private System.Windows.Forms.TextBox nmPiecesDedicatedArticle;
        private System.Windows.Forms.Button btnResetPumpPowerPercent;
        private System.Windows.Forms.ComboBox drpMixSequenceType;
        private System.Windows.Forms.ComboBox drpTapLayout;
        private System.Windows.Forms.TextBox nmStepAmount;
        private System.Windows.Forms.TextBox nmRinseAmount;
        private System.Windows.Forms.TextBox nmAdditionRatio;
        private System.Windows.Forms.TextBox nmPause;
        private System.Windows.Forms.TextBox nmValvePulsingAmount;
        private System.Windows.Forms.Panel pnlAdditionInfo;
        private System.Windows.Forms.Label lblAdditionInfo;
        private System.Windows.Forms.Label lblPiecesDedicatedArticle;
        private System.Windows.Forms.Label lblValvePulsingAmount;
        private System.Windows.Forms.Label lblAdditionRatio;
        private System.Windows.Forms.Label lblValveRatio;
        private System.Windows.Forms.Button btnEditValveRatio;
        private System.Windows.Forms.Button btnDeleteAddition;
        private System.Windows.Forms.ComboBox drpTapAddonRatio;
        private System.Windows.Forms.CheckBox chkbxFoamInterval;
        private System.Windows.Forms.Label lblPause;
        private System.Windows.Forms.Label lblPumpPowerPercent;
        private System.Windows.Forms.Label lblRinseAmount;
        private System.Windows.Forms.Label lblStepAmount;
        private System.Windows.Forms.Label lblValve;
        private System.Windows.Forms.Label lblMixSequenceType;
        private System.Windows.Forms.TextBox nmFoamInterval;
        private System.Windows.Forms.Button btnEditValve;
        private System.Windows.Forms.TextBox nmPumpPowerPercent;
        private System.Windows.Forms.Label lblStepAmountInfo;
        private System.Windows.Forms.Label lblRinseAmountInfo;
        private System.Windows.Forms.Label lblFoamIntervalInfo;
        private System.Windows.Forms.Label lblAdditionRatioInfo;
        private System.Windows.Forms.Label lblValvePulsingAmountInfo;
        private System.Windows.Forms.Label lblPauseInfo;
        private System.Windows.Forms.CheckBox chkPumpPowerPercent2;
        private System.Windows.Forms.TextBox nmPumpPowerPercent2;
        private System.Windows.Forms.Label lblPumpPowerPercent2Info;
        private System.Windows.Forms.Panel pnlMixSequenceDetailsHeader;
        private System.Windows.Forms.Label lblSscMessageText;
        private System.Windows.Forms.Button btnResetStepAmount;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created by designer code that adds it, so it may be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Token returned by SuspendEvents; disposing it undoes one increment of the owner's
        /// counter.
        /// </summary>
        private sealed class EventSuspension : IDisposable
        {
            private readonly UcMixSequenceDetails owner;

            internal EventSuspension(UcMixSequenceDetails argOwner)
            {
                owner = argOwner;
            }

            public void Dispose()
            {
                owner.suppressEvents--;
            }
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpZapfventileDetails = new System.Windows.Forms.TableLayoutPanel();
            this.nmPiecesDedicatedArticle = new System.Windows.Forms.TextBox();
            this.btnResetPumpPowerPercent = new System.Windows.Forms.Button();
            this.drpMixSequenceType = new System.Windows.Forms.ComboBox();
            this.drpTapLayout = new System.Windows.Forms.ComboBox();
            this.nmStepAmount = new System.Windows.Forms.TextBox();
            this.nmRinseAmount = new System.Windows.Forms.TextBox();
            this.nmAdditionRatio = new System.Windows.Forms.TextBox();
            this.nmPause = new System.Windows.Forms.TextBox();
            this.nmValvePulsingAmount = new System.Windows.Forms.TextBox();
            this.pnlAdditionInfo = new System.Windows.Forms.Panel();
            this.lblAdditionInfo = new System.Windows.Forms.Label();
            this.lblPiecesDedicatedArticle = new System.Windows.Forms.Label();
            this.lblValvePulsingAmount = new System.Windows.Forms.Label();
            this.lblAdditionRatio = new System.Windows.Forms.Label();
            this.lblValveRatio = new System.Windows.Forms.Label();
            this.btnEditValveRatio = new System.Windows.Forms.Button();
            this.btnDeleteAddition = new System.Windows.Forms.Button();
            this.drpTapAddonRatio = new System.Windows.Forms.ComboBox();
            this.chkbxFoamInterval = new System.Windows.Forms.CheckBox();
            this.lblPause = new System.Windows.Forms.Label();
            this.lblPumpPowerPercent = new System.Windows.Forms.Label();
            this.lblRinseAmount = new System.Windows.Forms.Label();
            this.lblStepAmount = new System.Windows.Forms.Label();
            this.lblValve = new System.Windows.Forms.Label();
            this.lblMixSequenceType = new System.Windows.Forms.Label();
            this.nmFoamInterval = new System.Windows.Forms.TextBox();
            this.btnEditValve = new System.Windows.Forms.Button();
            this.nmPumpPowerPercent = new System.Windows.Forms.TextBox();
            this.lblRinseAmountInfo = new System.Windows.Forms.Label();
            this.lblFoamIntervalInfo = new System.Windows.Forms.Label();
            this.lblAdditionRatioInfo = new System.Windows.Forms.Label();
            this.lblValvePulsingAmountInfo = new System.Windows.Forms.Label();
            this.lblPauseInfo = new System.Windows.Forms.Label();
            this.chkPumpPowerPercent2 = new System.Windows.Forms.CheckBox();
            this.nmPumpPowerPercent2 = new System.Windows.Forms.TextBox();
            this.lblPumpPowerPercent2Info = new System.Windows.Forms.Label();
            this.pnlMixSequenceDetailsHeader = new System.Windows.Forms.Panel();
            this.lblSscMessageText = new System.Windows.Forms.Label();
            this.lblStepAmountInfo = new System.Windows.Forms.Label();
            this.btnResetStepAmount = new System.Windows.Forms.Button();
            this.tlpZapfventileDetails.SuspendLayout();
            this.pnlAdditionInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpZapfventileDetails
            // 
            this.tlpZapfventileDetails.ColumnCount = 6;
            this.tlpZapfventileDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpZapfventileDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpZapfventileDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpZapfventileDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpZapfventileDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpZapfventileDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpZapfventileDetails.Controls.Add(this.nmPiecesDedicatedArticle, 1, 12);
            this.tlpZapfventileDetails.Controls.Add(this.btnResetPumpPowerPercent, 3, 5);
            this.tlpZapfventileDetails.Controls.Add(this.drpMixSequenceType, 1, 1);
            this.tlpZapfventileDetails.Controls.Add(this.drpTapLayout, 1, 2);
            this.tlpZapfventileDetails.Controls.Add(this.nmStepAmount, 1, 3);
            this.tlpZapfventileDetails.Controls.Add(this.nmRinseAmount, 1, 4);
            this.tlpZapfventileDetails.Controls.Add(this.nmAdditionRatio, 1, 10);
            this.tlpZapfventileDetails.Controls.Add(this.nmPause, 1, 6);
            this.tlpZapfventileDetails.Controls.Add(this.nmValvePulsingAmount, 1, 11);
            this.tlpZapfventileDetails.Controls.Add(this.pnlAdditionInfo, 0, 8);
            this.tlpZapfventileDetails.Controls.Add(this.lblPiecesDedicatedArticle, 0, 12);
            this.tlpZapfventileDetails.Controls.Add(this.lblValvePulsingAmount, 0, 11);
            this.tlpZapfventileDetails.Controls.Add(this.lblAdditionRatio, 0, 10);
            this.tlpZapfventileDetails.Controls.Add(this.lblValveRatio, 0, 9);
            this.tlpZapfventileDetails.Controls.Add(this.btnEditValveRatio, 4, 9);
            this.tlpZapfventileDetails.Controls.Add(this.btnDeleteAddition, 4, 8);
            this.tlpZapfventileDetails.Controls.Add(this.drpTapAddonRatio, 1, 9);
            this.tlpZapfventileDetails.Controls.Add(this.chkbxFoamInterval, 0, 7);
            this.tlpZapfventileDetails.Controls.Add(this.lblPause, 0, 6);
            this.tlpZapfventileDetails.Controls.Add(this.lblPumpPowerPercent, 0, 5);
            this.tlpZapfventileDetails.Controls.Add(this.lblRinseAmount, 0, 4);
            this.tlpZapfventileDetails.Controls.Add(this.lblStepAmount, 0, 3);
            this.tlpZapfventileDetails.Controls.Add(this.lblValve, 0, 2);
            this.tlpZapfventileDetails.Controls.Add(this.lblMixSequenceType, 0, 1);
            this.tlpZapfventileDetails.Controls.Add(this.nmFoamInterval, 1, 7);
            this.tlpZapfventileDetails.Controls.Add(this.btnEditValve, 4, 2);
            this.tlpZapfventileDetails.Controls.Add(this.nmPumpPowerPercent, 1, 5);
            this.tlpZapfventileDetails.Controls.Add(this.lblRinseAmountInfo, 3, 4);
            this.tlpZapfventileDetails.Controls.Add(this.lblFoamIntervalInfo, 3, 7);
            this.tlpZapfventileDetails.Controls.Add(this.lblAdditionRatioInfo, 3, 10);
            this.tlpZapfventileDetails.Controls.Add(this.lblValvePulsingAmountInfo, 3, 11);
            this.tlpZapfventileDetails.Controls.Add(this.lblPauseInfo, 3, 6);
            this.tlpZapfventileDetails.Controls.Add(this.chkPumpPowerPercent2, 0, 13);
            this.tlpZapfventileDetails.Controls.Add(this.nmPumpPowerPercent2, 1, 13);
            this.tlpZapfventileDetails.Controls.Add(this.lblPumpPowerPercent2Info, 3, 13);
            this.tlpZapfventileDetails.Controls.Add(this.pnlMixSequenceDetailsHeader, 0, 0);
            this.tlpZapfventileDetails.Controls.Add(this.lblSscMessageText, 0, 14);
            this.tlpZapfventileDetails.Controls.Add(this.lblStepAmountInfo, 3, 3);
            this.tlpZapfventileDetails.Controls.Add(this.btnResetStepAmount, 4, 3);
            this.tlpZapfventileDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpZapfventileDetails.Location = new System.Drawing.Point(0, 0);
            this.tlpZapfventileDetails.Name = "tlpZapfventileDetails";
            this.tlpZapfventileDetails.RowCount = 16;
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpZapfventileDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpZapfventileDetails.Size = new System.Drawing.Size(472, 560);
            this.tlpZapfventileDetails.TabIndex = 120;
            // 
            // nmPiecesDedicatedArticle
            // 
            this.tlpZapfventileDetails.SetColumnSpan(this.nmPiecesDedicatedArticle, 2);
            this.nmPiecesDedicatedArticle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmPiecesDedicatedArticle.Location = new System.Drawing.Point(145, 380);
            this.nmPiecesDedicatedArticle.Name = "nmPiecesDedicatedArticle";
            this.nmPiecesDedicatedArticle.Size = new System.Drawing.Size(69, 20);
            this.nmPiecesDedicatedArticle.TabIndex = 10;
            this.nmPiecesDedicatedArticle.TextChanged += new System.EventHandler(NmPiecesDedicatedArticle_TextChanged);
            this.nmPiecesDedicatedArticle.Leave += new System.EventHandler(Edit_Leave);
            // 
            // btnResetPumpPowerPercent
            // 
            this.btnResetPumpPowerPercent.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnResetPumpPowerPercent.Image = global::ObsaTra.Properties.Resources.Refresh_16px;
            this.btnResetPumpPowerPercent.Location = new System.Drawing.Point(220, 184);
            this.btnResetPumpPowerPercent.Name = "btnResetPumpPowerPercent";
            this.btnResetPumpPowerPercent.Size = new System.Drawing.Size(25, 25);
            this.btnResetPumpPowerPercent.TabIndex = 7;
            this.btnResetPumpPowerPercent.UseVisualStyleBackColor = true;
            this.btnResetPumpPowerPercent.Click += new System.EventHandler(BtnResetPumpPowerPercent_Click);
            // 
            // drpMixSequenceType
            // 
            this.tlpZapfventileDetails.SetColumnSpan(this.drpMixSequenceType, 3);
            this.drpMixSequenceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpMixSequenceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpMixSequenceType.FormattingEnabled = true;
            this.drpMixSequenceType.Location = new System.Drawing.Point(145, 69);
            this.drpMixSequenceType.Name = "drpMixSequenceType";
            this.drpMixSequenceType.Size = new System.Drawing.Size(168, 21);
            this.drpMixSequenceType.TabIndex = 0;
            this.drpMixSequenceType.SelectedIndexChanged += new System.EventHandler(DrpMixSequenceType_SelectedIndexChanged);
            this.drpMixSequenceType.Leave += new System.EventHandler(Edit_Leave);
            // 
            // drpTapLayout
            // 
            this.tlpZapfventileDetails.SetColumnSpan(this.drpTapLayout, 3);
            this.drpTapLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpTapLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpTapLayout.FormattingEnabled = true;
            this.drpTapLayout.Location = new System.Drawing.Point(145, 96);
            this.drpTapLayout.Name = "drpTapLayout";
            this.drpTapLayout.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.drpTapLayout.Size = new System.Drawing.Size(168, 21);
            this.drpTapLayout.TabIndex = 1;
            this.drpTapLayout.SelectedIndexChanged += new System.EventHandler(DrpTapLayout_SelectedIndexChanged);
            this.drpTapLayout.Leave += new System.EventHandler(Edit_Leave);
            // 
            // nmStepAmount
            // 
            this.tlpZapfventileDetails.SetColumnSpan(this.nmStepAmount, 2);
            this.nmStepAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmStepAmount.Location = new System.Drawing.Point(145, 127);
            this.nmStepAmount.Name = "nmStepAmount";
            this.nmStepAmount.Size = new System.Drawing.Size(69, 20);
            this.nmStepAmount.TabIndex = 2;
            this.nmStepAmount.TextChanged += new System.EventHandler(NmStepAmount_TextChanged);
            this.nmStepAmount.Leave += new System.EventHandler(Edit_Leave);
            // 
            // nmRinseAmount
            // 
            this.tlpZapfventileDetails.SetColumnSpan(this.nmRinseAmount, 2);
            this.nmRinseAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmRinseAmount.Location = new System.Drawing.Point(145, 158);
            this.nmRinseAmount.Name = "nmRinseAmount";
            this.nmRinseAmount.Size = new System.Drawing.Size(69, 20);
            this.nmRinseAmount.TabIndex = 3;
            this.nmRinseAmount.TextChanged += new System.EventHandler(NmRinseAmount_TextChanged);
            this.nmRinseAmount.Leave += new System.EventHandler(Edit_Leave);
            // 
            // nmAdditionRatio
            // 
            this.tlpZapfventileDetails.SetColumnSpan(this.nmAdditionRatio, 2);
            this.nmAdditionRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmAdditionRatio.Location = new System.Drawing.Point(145, 328);
            this.nmAdditionRatio.Name = "nmAdditionRatio";
            this.nmAdditionRatio.Size = new System.Drawing.Size(69, 20);
            this.nmAdditionRatio.TabIndex = 8;
            this.nmAdditionRatio.TextChanged += new System.EventHandler(NmAdditionRatio_TextChanged);
            this.nmAdditionRatio.Leave += new System.EventHandler(Edit_Leave);
            // 
            // nmPause
            // 
            this.tlpZapfventileDetails.SetColumnSpan(this.nmPause, 2);
            this.nmPause.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmPause.Location = new System.Drawing.Point(145, 215);
            this.nmPause.Name = "nmPause";
            this.nmPause.Size = new System.Drawing.Size(69, 20);
            this.nmPause.TabIndex = 5;
            this.nmPause.TextChanged += new System.EventHandler(NmPause_TextChanged);
            this.nmPause.Leave += new System.EventHandler(Edit_Leave);
            // 
            // nmValvePulsingAmount
            // 
            this.tlpZapfventileDetails.SetColumnSpan(this.nmValvePulsingAmount, 2);
            this.nmValvePulsingAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmValvePulsingAmount.Location = new System.Drawing.Point(145, 354);
            this.nmValvePulsingAmount.Name = "nmValvePulsingAmount";
            this.nmValvePulsingAmount.Size = new System.Drawing.Size(69, 20);
            this.nmValvePulsingAmount.TabIndex = 9;
            this.nmValvePulsingAmount.TextChanged += new System.EventHandler(NmValvePulsingAmount_TextChanged);
            this.nmValvePulsingAmount.Leave += new System.EventHandler(Edit_Leave);
            // 
            // pnlAdditionInfo
            // 
            this.pnlAdditionInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpZapfventileDetails.SetColumnSpan(this.pnlAdditionInfo, 4);
            this.pnlAdditionInfo.Controls.Add(this.lblAdditionInfo);
            this.pnlAdditionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdditionInfo.Location = new System.Drawing.Point(3, 269);
            this.pnlAdditionInfo.Name = "pnlAdditionInfo";
            this.pnlAdditionInfo.Size = new System.Drawing.Size(310, 22);
            this.pnlAdditionInfo.TabIndex = 77;
            // 
            // lblAdditionInfo
            // 
            this.lblAdditionInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAdditionInfo.AutoSize = true;
            this.lblAdditionInfo.Location = new System.Drawing.Point(128, 3);
            this.lblAdditionInfo.Name = "lblAdditionInfo";
            this.lblAdditionInfo.Size = new System.Drawing.Size(73, 13);
            this.lblAdditionInfo.TabIndex = 0;
            this.lblAdditionInfo.Text = "lblAdditionInfo";
            // 
            // lblPiecesDedicatedArticle
            // 
            this.lblPiecesDedicatedArticle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPiecesDedicatedArticle.AutoSize = true;
            this.lblPiecesDedicatedArticle.Location = new System.Drawing.Point(3, 383);
            this.lblPiecesDedicatedArticle.Name = "lblPiecesDedicatedArticle";
            this.lblPiecesDedicatedArticle.Size = new System.Drawing.Size(127, 13);
            this.lblPiecesDedicatedArticle.TabIndex = 45;
            this.lblPiecesDedicatedArticle.Text = "lblPiecesDedicatedArticle";
            // 
            // lblValvePulsingAmount
            // 
            this.lblValvePulsingAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValvePulsingAmount.AutoSize = true;
            this.lblValvePulsingAmount.Location = new System.Drawing.Point(3, 357);
            this.lblValvePulsingAmount.Name = "lblValvePulsingAmount";
            this.lblValvePulsingAmount.Size = new System.Drawing.Size(114, 13);
            this.lblValvePulsingAmount.TabIndex = 13;
            this.lblValvePulsingAmount.Text = "lblValvePulsingAmount";
            // 
            // lblAdditionRatio
            // 
            this.lblAdditionRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAdditionRatio.AutoSize = true;
            this.lblAdditionRatio.Location = new System.Drawing.Point(3, 331);
            this.lblAdditionRatio.Name = "lblAdditionRatio";
            this.lblAdditionRatio.Size = new System.Drawing.Size(80, 13);
            this.lblAdditionRatio.TabIndex = 13;
            this.lblAdditionRatio.Text = "lblAdditionRatio";
            // 
            // lblValveRatio
            // 
            this.lblValveRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValveRatio.AutoSize = true;
            this.lblValveRatio.Location = new System.Drawing.Point(3, 303);
            this.lblValveRatio.Name = "lblValveRatio";
            this.lblValveRatio.Size = new System.Drawing.Size(69, 13);
            this.lblValveRatio.TabIndex = 42;
            this.lblValveRatio.Text = "lblValveRatio";
            // 
            // btnEditValveRatio
            // 
            this.btnEditValveRatio.Image = global::ObsaTra.Properties.Resources.Edit_On_16px;
            this.btnEditValveRatio.Location = new System.Drawing.Point(319, 297);
            this.btnEditValveRatio.Name = "btnEditValveRatio";
            this.btnEditValveRatio.Size = new System.Drawing.Size(25, 25);
            this.btnEditValveRatio.TabIndex = 1;
            this.btnEditValveRatio.UseVisualStyleBackColor = true;
            this.btnEditValveRatio.Click += new System.EventHandler(BtnEditValveRatio_Click);
            this.btnEditValveRatio.Leave += new System.EventHandler(Edit_Leave);
            // 
            // btnDeleteAddition
            // 
            this.btnDeleteAddition.Image = global::ObsaTra.Properties.Resources.Delete_On_16px;
            this.btnDeleteAddition.Location = new System.Drawing.Point(319, 269);
            this.btnDeleteAddition.Name = "btnDeleteAddition";
            this.btnDeleteAddition.Size = new System.Drawing.Size(24, 22);
            this.btnDeleteAddition.TabIndex = 1;
            this.btnDeleteAddition.UseVisualStyleBackColor = true;
            this.btnDeleteAddition.Click += new System.EventHandler(BtnDeleteAddition_Click);
            this.btnDeleteAddition.Leave += new System.EventHandler(Edit_Leave);
            // 
            // drpTapAddonRatio
            // 
            this.tlpZapfventileDetails.SetColumnSpan(this.drpTapAddonRatio, 3);
            this.drpTapAddonRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpTapAddonRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpTapAddonRatio.FormattingEnabled = true;
            this.drpTapAddonRatio.Location = new System.Drawing.Point(145, 297);
            this.drpTapAddonRatio.Name = "drpTapAddonRatio";
            this.drpTapAddonRatio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.drpTapAddonRatio.Size = new System.Drawing.Size(168, 21);
            this.drpTapAddonRatio.TabIndex = 7;
            this.drpTapAddonRatio.SelectedIndexChanged += new System.EventHandler(DrpTapAddonRatio_SelectedIndexChanged);
            this.drpTapAddonRatio.Leave += new System.EventHandler(Edit_Leave);
            // 
            // chkbxFoamInterval
            // 
            this.chkbxFoamInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkbxFoamInterval.AutoSize = true;
            this.chkbxFoamInterval.Location = new System.Drawing.Point(3, 243);
            this.chkbxFoamInterval.Name = "chkbxFoamInterval";
            this.chkbxFoamInterval.Size = new System.Drawing.Size(116, 17);
            this.chkbxFoamInterval.TabIndex = 79;
            this.chkbxFoamInterval.Text = "chkbxFoamInterval";
            this.chkbxFoamInterval.UseVisualStyleBackColor = true;
            this.chkbxFoamInterval.CheckedChanged += new System.EventHandler(ChkbxFoamInterval_CheckedChanged);
            // 
            // lblPause
            // 
            this.lblPause.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPause.AutoSize = true;
            this.lblPause.Location = new System.Drawing.Point(3, 218);
            this.lblPause.Name = "lblPause";
            this.lblPause.Size = new System.Drawing.Size(47, 13);
            this.lblPause.TabIndex = 13;
            this.lblPause.Text = "lblPause";
            // 
            // lblPumpPowerPercent
            // 
            this.lblPumpPowerPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPumpPowerPercent.AutoSize = true;
            this.lblPumpPowerPercent.Location = new System.Drawing.Point(3, 190);
            this.lblPumpPowerPercent.Name = "lblPumpPowerPercent";
            this.lblPumpPowerPercent.Size = new System.Drawing.Size(111, 13);
            this.lblPumpPowerPercent.TabIndex = 13;
            this.lblPumpPowerPercent.Text = "lblPumpPowerPercent";
            // 
            // lblRinseAmount
            // 
            this.lblRinseAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRinseAmount.AutoSize = true;
            this.lblRinseAmount.Location = new System.Drawing.Point(3, 161);
            this.lblRinseAmount.Name = "lblRinseAmount";
            this.lblRinseAmount.Size = new System.Drawing.Size(80, 13);
            this.lblRinseAmount.TabIndex = 13;
            this.lblRinseAmount.Text = "lblRinseAmount";
            // 
            // lblStepAmount
            // 
            this.lblStepAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStepAmount.AutoSize = true;
            this.lblStepAmount.Location = new System.Drawing.Point(3, 133);
            this.lblStepAmount.Name = "lblStepAmount";
            this.lblStepAmount.Size = new System.Drawing.Size(75, 13);
            this.lblStepAmount.TabIndex = 13;
            this.lblStepAmount.Text = "lblStepAmount";
            // 
            // lblValve
            // 
            this.lblValve.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValve.AutoSize = true;
            this.lblValve.Location = new System.Drawing.Point(3, 102);
            this.lblValve.Name = "lblValve";
            this.lblValve.Size = new System.Drawing.Size(44, 13);
            this.lblValve.TabIndex = 13;
            this.lblValve.Text = "lblValve";
            // 
            // lblMixSequenceType
            // 
            this.lblMixSequenceType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMixSequenceType.AutoSize = true;
            this.lblMixSequenceType.Location = new System.Drawing.Point(3, 73);
            this.lblMixSequenceType.Name = "lblMixSequenceType";
            this.lblMixSequenceType.Size = new System.Drawing.Size(106, 13);
            this.lblMixSequenceType.TabIndex = 13;
            this.lblMixSequenceType.Text = "lblMixSequenceType";
            // 
            // nmFoamInterval
            // 
            this.tlpZapfventileDetails.SetColumnSpan(this.nmFoamInterval, 2);
            this.nmFoamInterval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmFoamInterval.Location = new System.Drawing.Point(145, 241);
            this.nmFoamInterval.Name = "nmFoamInterval";
            this.nmFoamInterval.Size = new System.Drawing.Size(69, 20);
            this.nmFoamInterval.TabIndex = 6;
            this.nmFoamInterval.TextChanged += new System.EventHandler(NmFoamInterval_TextChanged);
            this.nmFoamInterval.Leave += new System.EventHandler(Edit_Leave);
            // 
            // btnEditValve
            // 
            this.btnEditValve.Image = global::ObsaTra.Properties.Resources.Edit_On_16px;
            this.btnEditValve.Location = new System.Drawing.Point(319, 96);
            this.btnEditValve.Name = "btnEditValve";
            this.btnEditValve.Size = new System.Drawing.Size(25, 25);
            this.btnEditValve.TabIndex = 0;
            this.btnEditValve.UseVisualStyleBackColor = true;
            this.btnEditValve.Click += new System.EventHandler(BtnEditValve_Click);
            // 
            // nmPumpPowerPercent
            // 
            this.tlpZapfventileDetails.SetColumnSpan(this.nmPumpPowerPercent, 2);
            this.nmPumpPowerPercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nmPumpPowerPercent.Location = new System.Drawing.Point(145, 184);
            this.nmPumpPowerPercent.Name = "nmPumpPowerPercent";
            this.nmPumpPowerPercent.Size = new System.Drawing.Size(69, 20);
            this.nmPumpPowerPercent.TabIndex = 4;
            this.nmPumpPowerPercent.TextChanged += new System.EventHandler(NmPumpPowerPercent_TextChanged);
            this.nmPumpPowerPercent.Leave += new System.EventHandler(Edit_Leave);
            // 
            // lblRinseAmountInfo
            // 
            this.lblRinseAmountInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRinseAmountInfo.AutoSize = true;
            this.tlpZapfventileDetails.SetColumnSpan(this.lblRinseAmountInfo, 3);
            this.lblRinseAmountInfo.Location = new System.Drawing.Point(220, 161);
            this.lblRinseAmountInfo.Name = "lblRinseAmountInfo";
            this.lblRinseAmountInfo.Size = new System.Drawing.Size(98, 13);
            this.lblRinseAmountInfo.TabIndex = 5;
            this.lblRinseAmountInfo.Text = "lblRinseAmountInfo";
            // 
            // lblFoamIntervalInfo
            // 
            this.lblFoamIntervalInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFoamIntervalInfo.AutoSize = true;
            this.tlpZapfventileDetails.SetColumnSpan(this.lblFoamIntervalInfo, 3);
            this.lblFoamIntervalInfo.Location = new System.Drawing.Point(220, 245);
            this.lblFoamIntervalInfo.Name = "lblFoamIntervalInfo";
            this.lblFoamIntervalInfo.Size = new System.Drawing.Size(96, 13);
            this.lblFoamIntervalInfo.TabIndex = 80;
            this.lblFoamIntervalInfo.Text = "lblFoamIntervalInfo";
            // 
            // lblAdditionRatioInfo
            // 
            this.lblAdditionRatioInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAdditionRatioInfo.AutoSize = true;
            this.tlpZapfventileDetails.SetColumnSpan(this.lblAdditionRatioInfo, 3);
            this.lblAdditionRatioInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdditionRatioInfo.Location = new System.Drawing.Point(220, 331);
            this.lblAdditionRatioInfo.Name = "lblAdditionRatioInfo";
            this.lblAdditionRatioInfo.Size = new System.Drawing.Size(98, 13);
            this.lblAdditionRatioInfo.TabIndex = 12;
            this.lblAdditionRatioInfo.Text = "lblAdditionRatioInfo";
            // 
            // lblValvePulsingAmountInfo
            // 
            this.lblValvePulsingAmountInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValvePulsingAmountInfo.AutoSize = true;
            this.tlpZapfventileDetails.SetColumnSpan(this.lblValvePulsingAmountInfo, 3);
            this.lblValvePulsingAmountInfo.Location = new System.Drawing.Point(220, 357);
            this.lblValvePulsingAmountInfo.Name = "lblValvePulsingAmountInfo";
            this.lblValvePulsingAmountInfo.Size = new System.Drawing.Size(132, 13);
            this.lblValvePulsingAmountInfo.TabIndex = 14;
            this.lblValvePulsingAmountInfo.Text = "lblValvePulsingAmountInfo";
            // 
            // lblPauseInfo
            // 
            this.lblPauseInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPauseInfo.AutoSize = true;
            this.tlpZapfventileDetails.SetColumnSpan(this.lblPauseInfo, 3);
            this.lblPauseInfo.Location = new System.Drawing.Point(220, 218);
            this.lblPauseInfo.Name = "lblPauseInfo";
            this.lblPauseInfo.Size = new System.Drawing.Size(65, 13);
            this.lblPauseInfo.TabIndex = 81;
            this.lblPauseInfo.Text = "lblPauseInfo";
            // 
            // chkPumpPowerPercent2
            // 
            this.chkPumpPowerPercent2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPumpPowerPercent2.AutoSize = true;
            this.chkPumpPowerPercent2.Location = new System.Drawing.Point(3, 407);
            this.chkPumpPowerPercent2.Name = "chkPumpPowerPercent2";
            this.chkPumpPowerPercent2.Size = new System.Drawing.Size(136, 17);
            this.chkPumpPowerPercent2.TabIndex = 82;
            this.chkPumpPowerPercent2.Text = "lblPumpPowerPercent2";
            this.chkPumpPowerPercent2.UseVisualStyleBackColor = true;
            this.chkPumpPowerPercent2.CheckedChanged += new System.EventHandler(ChkPumpPowerPercent2_CheckedChanged);
            this.chkPumpPowerPercent2.Leave += new System.EventHandler(Edit_Leave);
            // 
            // nmPumpPowerPercent2
            // 
            this.tlpZapfventileDetails.SetColumnSpan(this.nmPumpPowerPercent2, 2);
            this.nmPumpPowerPercent2.Location = new System.Drawing.Point(145, 406);
            this.nmPumpPowerPercent2.Name = "nmPumpPowerPercent2";
            this.nmPumpPowerPercent2.Size = new System.Drawing.Size(69, 20);
            this.nmPumpPowerPercent2.TabIndex = 83;
            this.nmPumpPowerPercent2.TextChanged += new System.EventHandler(NmPumpPowerPercent2_TextChanged);
            this.nmPumpPowerPercent2.Leave += new System.EventHandler(Edit_Leave);
            // 
            // lblPumpPowerPercent2Info
            // 
            this.lblPumpPowerPercent2Info.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPumpPowerPercent2Info.AutoSize = true;
            this.tlpZapfventileDetails.SetColumnSpan(this.lblPumpPowerPercent2Info, 3);
            this.lblPumpPowerPercent2Info.Location = new System.Drawing.Point(220, 409);
            this.lblPumpPowerPercent2Info.Name = "lblPumpPowerPercent2Info";
            this.lblPumpPowerPercent2Info.Size = new System.Drawing.Size(135, 13);
            this.lblPumpPowerPercent2Info.TabIndex = 84;
            this.lblPumpPowerPercent2Info.Text = "lblPumpPowerPercent2Info";
            // 
            // pnlMixSequenceDetailsHeader
            // 
            this.pnlMixSequenceDetailsHeader.BackColor = System.Drawing.SystemColors.GrayText;
            this.tlpZapfventileDetails.SetColumnSpan(this.pnlMixSequenceDetailsHeader, 4);
            this.pnlMixSequenceDetailsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMixSequenceDetailsHeader.Location = new System.Drawing.Point(3, 3);
            this.pnlMixSequenceDetailsHeader.MinimumSize = new System.Drawing.Size(20, 50);
            this.pnlMixSequenceDetailsHeader.Name = "pnlMixSequenceDetailsHeader";
            this.pnlMixSequenceDetailsHeader.Size = new System.Drawing.Size(310, 60);
            this.pnlMixSequenceDetailsHeader.TabIndex = 77;
            // 
            // lblSscMessageText
            // 
            this.lblSscMessageText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSscMessageText.AutoSize = true;
            this.tlpZapfventileDetails.SetColumnSpan(this.lblSscMessageText, 5);
            this.lblSscMessageText.Location = new System.Drawing.Point(3, 437);
            this.lblSscMessageText.Name = "lblSscMessageText";
            this.lblSscMessageText.Size = new System.Drawing.Size(99, 13);
            this.lblSscMessageText.TabIndex = 85;
            this.lblSscMessageText.Text = "lblSscMessageText";
            // 
            // lblStepAmountInfo
            // 
            this.lblStepAmountInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStepAmountInfo.AutoSize = true;
            this.lblStepAmountInfo.Location = new System.Drawing.Point(220, 133);
            this.lblStepAmountInfo.Name = "lblStepAmountInfo";
            this.lblStepAmountInfo.Size = new System.Drawing.Size(93, 13);
            this.lblStepAmountInfo.TabIndex = 3;
            this.lblStepAmountInfo.Text = "lblStepAmountInfo";
            // 
            // btnResetStepAmount
            // 
            this.btnResetStepAmount.Image = global::ObsaTra.Properties.Resources.Refresh_16px;
            this.btnResetStepAmount.Location = new System.Drawing.Point(319, 127);
            this.btnResetStepAmount.Name = "btnResetStepAmount";
            this.btnResetStepAmount.Size = new System.Drawing.Size(25, 25);
            this.btnResetStepAmount.TabIndex = 86;
            this.btnResetStepAmount.UseVisualStyleBackColor = true;
            this.btnResetStepAmount.Click += new System.EventHandler(BtnResetStepAmount_Click);
            this.btnResetStepAmount.Leave += new System.EventHandler(Edit_Leave);
            // 
            // UcMixSequenceDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpZapfventileDetails);
            this.Name = "UcMixSequenceDetails";
            this.Size = new System.Drawing.Size(472, 560);
            this.tlpZapfventileDetails.ResumeLayout(false);
            this.tlpZapfventileDetails.PerformLayout();
            this.pnlAdditionInfo.ResumeLayout(false);
            this.pnlAdditionInfo.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion Designer Code
    }
}
