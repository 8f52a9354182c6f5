/*
 * Edits one auto-cleaning program in a form, working on a copy (cloneProgramm) while the stored
 * record is kept in SmartProductCompare for change detection. Loading runs LoadData, then
 * DisplayData, which fills the fields and the tapline sub-control. Saving runs UpdateData to copy
 * the fields back, DataValid, then Insert or Update on the program control object, after which the
 * navigation buttons are updated through FormConnector and the form is reloaded. NewEntryMode
 * decides whether a new program is built or an existing one is cloned. The selected master module
 * drives both the allowed flush media and the computed volume labels.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare.SystemComponents
{
public partial class UcAutoCleaningProgram : SmartUserControl
{
  private readonly UcHeader ucHeader;
  /// <summary>
  /// Working copy edited by the form; null means nothing is loaded. Most methods return early on
  /// null, and DisplayData then hides the layout table.
  /// </summary>
  private AutoCleaningProgram cloneProgramm;
  private readonly AutoCleaningProgramCtl autoCleaningProgramCtl;
  private readonly AutoCleanerConfigCtl autoCleanerConfigCtl;
  private readonly UcSaveCancelDelete ucSaveCancelDelete;
  /// <summary>
  /// Stays null when no tapline control object exists, so every use goes through a null-conditional
  /// call and counts as zero volume.
  /// </summary>
  private UcAutoCleaningProgramTaplines ucTaplines;

  /// <summary>
  /// The control objects are assigned before InitForm because LoadData and GetCleaningConfig read
  /// them there. The tapline control is created before InitForm so that the first DisplayData can
  /// pass the program to it and include its volumes in the labels.
  /// </summary>
  public UcAutoCleaningProgram(FormConnector formConnector)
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
    ucHeader.SetHeaderText(Util.EnumTranslate(FormConnectorEnum.AUTOCLEANING_PROGRAM));
    ucHeader.Dock = DockStyle.Top;
    SetTopControl(ucHeader);
    tlpGlobal.Dock = DockStyle.Fill;
    tlpGlobal.Padding = new Padding(0, 2, 0, 0);
    PopupMode = false;

    autoCleaningProgramCtl = GetDataLoader().GetAutoCleaningProgramCtl();
    autoCleanerConfigCtl = GetDataLoader().GetAutoCleanerConfigCtl();

    // Clears new-entry mode before the first load so LoadData fetches the record the connector
    // points to instead of building a new one.
    SetNewEditMode(false);
    CreateTaplinesControl();
    edtId.DoubleClick += EdtId_DoubleClick;
    InitForm(formConnector);
  }

  private void CreateTaplinesControl()
  {
    // Without a tapline control object the panel stays empty.
    if (GetDataLoader().GetAutoCleaningProgramTaplinesCtl() == null)
      return;

    ucTaplines = new UcAutoCleaningProgramTaplines();
    ucTaplines.Dock = DockStyle.Fill;
    pnlCleaningTaplines.Controls.Add(ucTaplines);
  }

  private void InitForm(FormConnector formConnector)
  {
    // The connector is set first because LoadData reads its DBKey.
    SetFormConnector(formConnector);
    TranslateComponent();
    SetEditable(LoadData());
    DisplayData();
    SetFooterButton();
  }

  /// <summary>
  /// For an existing entry DisplayData makes the program number read-only. A double-click unlocks
  /// it so the program can be renumbered. This is ignored when nothing is loaded or when the field
  /// is already editable.
  /// </summary>
  private void EdtId_DoubleClick(object sender, EventArgs e)
  {
    if (cloneProgramm == null || !edtId.ReadOnly)
      return;

    edtId.ReadOnly = false;
    edtId.SelectAll();
  }

  internal override void AddNewEntry(object sender, EventArgs e)
  {
    // New-entry mode must be set before LoadData so that a fresh program with a suggested number
    // is created.
    SetNewEditMode(true);
    SetVisible(true);
    SetEditable(LoadData());
    DisplayData();
    SetFooterButton();
    SetFirstFocused(edtName);
  }

  internal override void SetNewEditMode(bool state)
  {
    NewEntryMode = state;
    ucHeader?.SetNewEditMode(state);
  }

  private void SetVisible(bool visible)
  {
    tlpGlobal.Visible = visible;
    SetComponentVisible(false);
  }

  private void SetFooterButton()
  {
    // Footer buttons depend on whether a program is loaded and whether it is new.
    ucSaveCancelDelete?.SetButtonFooter(cloneProgramm != null, NewEntryMode);
  }

  /// <summary>
  /// Discards unsaved edits by leaving new-entry mode and reloading the record the connector points
  /// to.
  /// </summary>
  internal override void ResetData()
  {
    SetNewEditMode(false);
    SetEditable(LoadData());
    DisplayData();
    SetFooterButton();
  }

  internal override void DeleteData(object sender, EventArgs e)
  {
    // Nothing happens without a valid connector or a loaded program; the record is deleted only
    // after the user confirms.
    if (FormConnector.FormConnectorEnum == FormConnectorEnum.INVALID || cloneProgramm == null)
      return;

    var deleted = false;
    if (FormUtils.AskDelete(Util.EnumTranslate(FormConnectorEnum.AUTOCLEANING_PROGRAM), autoCleaningProgramCtl,
      cloneProgramm))
      deleted = autoCleaningProgramCtl.Delete(cloneProgramm, null);

    if (!deleted)
      return;

    cloneProgramm = null;
    FormConnector.RemoveSscButton(FormConnector.SscButton);

    // If another entry can be selected after the button is removed, that entry is shown. Otherwise
    // the form hides itself and the footer buttons are switched off.
    if (FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
      return;

    SetVisible(false);
    ucSaveCancelDelete?.SetButtonFooter(false, false);
  }

  /// <summary>
  /// Returns false when nothing is loaded, validation fails or the store call fails; in those cases
  /// the edits stay in the form.
  /// </summary>
  public override bool SaveData()
  {
    if (cloneProgramm == null)
      return false;

    UpdateData();
    var saved = false;
    if (DataValid())
    {
      // Must be computed before storing. It is true only when an existing program's number differs
      // from its stored key, e.g. stored 5 and edited to 7, and only then is the button menu
      // re-sorted.
      var update = !NewEntryMode && cloneProgramm.Id != SmartProductCompare.DBKey.Key1.KeyInt32;
      if (NewEntryMode)
        saved = autoCleaningProgramCtl.Insert(cloneProgramm);
      else
        saved = autoCleaningProgramCtl.Update(cloneProgramm, SmartProductCompare.DBKey);

      if (!saved)
        return false;

      // The program is re-read by its key so that the connector and the new button get the stored
      // object rather than the working copy.
      var savedProgram =
        autoCleaningProgramCtl.GetReservoir().GetSmartProduct(cloneProgramm.DBKey, true);
      FormConnector.SetSmartProductPreset(savedProgram);

      if (NewEntryMode)
      {
        cloneProgramm = null;
        var newBtn = FormConnector.AddNewSscButton(FormConnector.GetParent(), savedProgram);
        FormConnector.SortAndDisplayButtonMenue();
        FormConnector.SetFocusedButton(newBtn);
      }
      else
      {
        FormConnector.Update(savedProgram);
        FormConnector.DBKey = savedProgram.DBKey;
        if (update)
        {
          FormConnector.SortAndDisplayButtonMenue();
          FormConnector.SetFocusedButton(FormConnector.SscButton);
        }
      }

      // Taplines are saved only after the program itself was stored, and before ResetData reloads
      // the form.
      ucTaplines?.SaveData();
      ResetData();
    }

    return saved;
  }

  /// <summary>
  /// Runs the common validation, then checks the program number text. Input such as "abc", "0" or
  /// "-3" is rejected as invalid. A positive number must also be free; outside new-entry mode the
  /// stored key is passed, so the record's own number does not count as taken.
  /// </summary>
  protected override bool DataValid()
  {
    if (cloneProgramm == null)
      return true;

    var valid = DataValid(cloneProgramm, ucHeader, true, false, false);

    if (!int.TryParse(edtId.Text.Trim(), out var programId) || programId <= 0)
      SscMessageContainer.Add(new SscMessage(MessageType.ERROR, cloneProgramm.GetTechnicalDescription(),
        Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.ProgramNumber + " '" + edtId.Text + "'"), edtId.Name));
    else if (!autoCleaningProgramCtl.IsProgramNumberFree(programId, NewEntryMode ? null : SmartProductCompare?.DBKey))
    {
      SscMessageContainer.Add(new SscMessage(MessageType.ERROR, cloneProgramm.GetTechnicalDescription(),
        Ausgabetexte.ProgramNumber + " " + programId + " " + Ausgabetexte.IsAlreadyUsed, edtId.Name));
    }

    HighlightInvalidControls(SscMessageContainer);
    CheckFormComponendTracker();

    // Any error in the container, from either check, shows the messages in the header and fails
    // the save.
    if (SscMessageContainer.HasError())
    {
      ucHeader?.SetHeaderInfo(SscMessageContainer, cloneProgramm, true);
      return false;
    }

    return valid;
  }

  protected override SmartProduct LoadData()
  {
    if (NewEntryMode)
    {
      cloneProgramm = (AutoCleaningProgram)autoCleaningProgramCtl.InitNewSmartProduct();
      // suggest next free program number for new entry
      cloneProgramm.Id = autoCleaningProgramCtl.GetNextProgramNumber();
    }
    else
    {
      // With no key to load, the form is cleared and hidden and null is returned.
      if (FormConnector.DBKeyIsEmpty())
      {
        cloneProgramm = null;
        SetVisible(false);
        return null;
      }

      var found = autoCleaningProgramCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
      // The stored object is kept unchanged for comparison, and only its clone is edited, so
      // DataChanged can detect edits by equality.
      SmartProductCompare = found;
      cloneProgramm = AutoCleaningProgram.Clone(found);
    }

    return cloneProgramm;
  }

  protected override void DisplayData()
  {
    if (cloneProgramm == null)
    {
      tlpGlobal.Visible = false;
      SetComponentVisible(false);
      ucTaplines?.SetProgram(null);
      return;
    }

    tlpGlobal.Visible = true;
    SetComponentVisible(false);

    // int.MinValue is treated as no number and shown as an empty field.
    edtId.Text = cloneProgramm.Id == int.MinValue ? string.Empty : cloneProgramm.Id.ToString();
    edtId.ReadOnly = !NewEntryMode;
    edtName.Text = cloneProgramm.Name;
    edtDescription.Text = cloneProgramm.Description;
    // The wait time is stored in seconds and shown in minutes with one decimal. UpdateData
    // converts it back with ParseMinutesToSeconds.
    edtWaitTimeSec.Text = UnitConversion.SecondsToMinutes(cloneProgramm.WaitTimeSec).ToString("0.0");
    // The master module list must be filled first, because FillFlushMedium reads the chosen module
    // from this dropdown to find the lye type.
    FillCleaningMasterModuleId();
    FillFlushMedium();
    FillRinseMedium();

    // A new program has no taplines yet, so the sub-control gets null.
    ucTaplines?.SetProgram(NewEntryMode ? null : cloneProgramm);
    UpdateComputedLabels();

    // Records the just-displayed values so later edits can be marked on their labels.
    InitFormComponendTracker();
    // Existing entries are validated right away so stored problems show in the header before any
    // edit.
    if (ucHeader != null && !NewEntryMode)
    {
      var container = new SscMessageContainer(nameof(AutoCleaningProgram));
      FormConnector.Validate(cloneProgramm, container);
      ucHeader.SetHeaderInfo(container, cloneProgramm, true);
      HighlightInvalidControls(container);
      CheckFormComponendTracker();
    }
  }

  private void InitFormComponendTracker()
  {
    formComponentTracker = new FormComponentTracker();
    formComponentTracker.InitComponentInt(edtId, lblId, cloneProgramm.Id);
    formComponentTracker.InitComponentString(edtName, lblName, cloneProgramm.Name);
    formComponentTracker.InitComponentString(edtDescription, lblDescription, cloneProgramm.Description);
    formComponentTracker.InitComponentInt(edtWaitTimeSec, lblWaitTimeSec, cloneProgramm.WaitTimeSec);
    formComponentTracker.InitComponentInt(drpCleaningMasterModuleId, lblCleaningMasterModuleId,
      cloneProgramm.CleaningMasterModuleId);
    formComponentTracker.InitComponentInt(drpFlushMedium, lblFlushMedium, (int)cloneProgramm.FlushMedium);
    formComponentTracker.InitComponentInt(drpRinseMedium, lblRinseMedium, (int)cloneProgramm.RinseMedium);
    formComponentTracker.InitComponentString(null, lblMaximaleLaugenmenge, string.Empty);
  }

  /// <summary>
  /// Compares the working copy's current values against those recorded at display time. UpdateData
  /// refreshes the copy before calling this.
  /// </summary>
  private void CheckFormComponendTracker()
  {
    if (formComponentTracker == null || cloneProgramm == null)
      return;

    formComponentTracker.SetColorIfChangedInt(edtId, lblId, cloneProgramm.Id);
    formComponentTracker.SetColorIfChangedString(edtName, lblName, cloneProgramm.Name);
    formComponentTracker.SetColorIfChangedString(edtDescription, lblDescription, cloneProgramm.Description);
    formComponentTracker.SetColorIfChangedInt(edtWaitTimeSec, lblWaitTimeSec, cloneProgramm.WaitTimeSec);
    formComponentTracker.SetColorIfChangedInt(drpCleaningMasterModuleId, lblCleaningMasterModuleId,
      cloneProgramm.CleaningMasterModuleId);
    formComponentTracker.SetColorIfChangedInt(drpFlushMedium, lblFlushMedium, (int)cloneProgramm.FlushMedium);
    formComponentTracker.SetColorIfChangedInt(drpRinseMedium, lblRinseMedium, (int)cloneProgramm.RinseMedium);
    formComponentTracker.SetColorIfChangedString(null, lblMaximaleLaugenmenge, string.Empty);
  }

  /// <summary>
  /// The inflow rate comes from the configuration of the selected master module, converted from L10
  /// to liters, and is 0 when no configuration exists. Volumes from the tapline control are 0
  /// without it. Both results are shown with two decimals.
  /// </summary>
  private void UpdateComputedLabels()
  {
    var config = GetCleaningConfig();
    var inflowRateLiter = config != null ? UnitConversion.L10ToLiters(config.InflowRateL10) : 0d;

    var totalLines = ucTaplines?.GetTotalVolumeLiter() ?? 0d;
    var minOutput = MuxAutoCleaning.GetTotalLineVolumeLiter(totalLines, inflowRateLiter);
    lblLeitungsgesamtinhalt.Text = string.Format(Ausgabetexte.TotalLineVolume, minOutput.ToString("0.00"));

    var lyeNeeded = MuxAutoCleaning.GetMinLyeDemandLiter(ucTaplines?.GetTotalMaxLyeAmountLiter() ?? 0d, inflowRateLiter);
    lblMaximaleLaugenmenge.Text = string.Format(Ausgabetexte.MaxLyeAmount, lyeNeeded.ToString("0.00"));
  }

  protected override void UpdateData()
  {
    if (cloneProgramm == null)
      return;

    // The number is only overwritten when the text parses; otherwise the old Id stays and
    // DataValid reports the bad text.
    if (int.TryParse(edtId.Text.Trim(), out var id))
      cloneProgramm.Id = id;
    cloneProgramm.Name = edtName.Text;
    cloneProgramm.Description = edtDescription.Text;
    cloneProgramm.WaitTimeSec = UnitConversion.ParseMinutesToSeconds(edtWaitTimeSec.Text);
    // Each dropdown falls back to the copy's current value when no selection yields one.
    cloneProgramm.CleaningMasterModuleId = FormUtils.GetDrpValue(drpCleaningMasterModuleId, cloneProgramm.CleaningMasterModuleId);
    cloneProgramm.FlushMedium = FormUtils.GetDrpValueEnum<CleaningMediumEnum>(drpFlushMedium, cloneProgramm.FlushMedium);
    cloneProgramm.RinseMedium = FormUtils.GetDrpValueEnum<CleaningMediumEnum>(drpRinseMedium, cloneProgramm.RinseMedium);
    CheckFormComponendTracker();
  }

  internal override bool DataChanged()
  {
    // Nothing counts as changed without a loaded program, or without a key outside new-entry mode.
    if (FormConnector == null || cloneProgramm == null)
      return false;
    if (FormConnector.DBKey == null && !NewEntryMode)
      return false;

    // The working copy is refreshed from the fields before comparing, then tapline changes are
    // checked separately.
    UpdateData();
    if (!cloneProgramm.Equals(SmartProductCompare))
      return true;

    if (ucTaplines != null && ucTaplines.DataChanged())
      return true;

    return false;
  }

  private void TranslateComponent()
  {
    lblId.Text = Ausgabetexte.ProgramNumber;
    lblName.Text = @"Name";
    lblDescription.Text = Ausgabetexte.Description;
    lblWaitTimeSec.Text = Ausgabetexte.WaitTimeSec;
    lblCleaningMasterModuleId.Text = Ausgabetexte.CleaningMasterModuleId;
    lblFlushMedium.Text = Ausgabetexte.FlushMedium;
    lblRinseMedium.Text = Ausgabetexte.RinseMedium;
    lblWaitTimeSecMe.Text = Ausgabetexte.Minutes;
  }

  private void FillRinseMedium()
  {
    // Only water and soda are offered as rinse media.
    FillCleaningMedium(drpRinseMedium, cloneProgramm.RinseMedium, CleaningMediumEnum.WATER, CleaningMediumEnum.SODA);
  }

  private void FillFlushMedium()
  {
    // flush medium must be compatible with the lye type of the selected master module
    var allowedFlushMediums = MuxAutoCleaning.GetValidFlushMediums(GetCleaningConfig()?.LyeType).ToArray();
    // With no configuration for the module, null is passed as the lye type.
    FillCleaningMedium(drpFlushMedium, cloneProgramm.FlushMedium, allowedFlushMediums);
  }

  /// <summary>
  /// Fills a medium dropdown from the allowed values. Outside new-entry mode, a defined current
  /// value that is not allowed is appended so an existing program still shows it.
  /// </summary>
  private void FillCleaningMedium(ComboBox drp, CleaningMediumEnum value, params CleaningMediumEnum[] allowed)
  {
    drp.Items.Clear();
    var selector = new Selector();
    foreach (var medium in allowed)
    {
      selector.Add(new SelectorItem(typeof(CleaningMediumEnum).Name + "_" + medium,
        (int)medium, null));
    }

    // keep an existing (legacy/incompatible) value selectable
    if (!NewEntryMode && Enum.IsDefined(typeof(CleaningMediumEnum), value) && !allowed.Contains(value))
    {
      selector.Add(new SelectorItem(typeof(CleaningMediumEnum).Name + "_" + value,
        (int)value, null));
    }

    drp.Items.AddRange(selector.GetSelectors());
    drp.DisplayMember = selector.DisplayMember;
    // If the current value is not in the list, the first entry is selected, and the next
    // UpdateData writes that medium into the copy.
    drp.SelectedItem = selector.GetSelectorItem((int)value) ?? selector.GetSelectors().FirstOrDefault();
  }

  /// <summary>
  /// Reads the unsaved dropdown selection, falling back to the copy's module id, or 0 with no copy,
  /// so the labels follow the user's choice immediately.
  /// </summary>
  private AutoCleanerConfig GetCleaningConfig()
  {
    // read the master module id directly from the dropdown
    var masterModuleId = FormUtils.GetDrpValue(drpCleaningMasterModuleId, cloneProgramm?.CleaningMasterModuleId ?? 0);
    return autoCleanerConfigCtl?.GetCleaningConfig(masterModuleId);
  }

  private void FillCleaningMasterModuleId()
  {
    // The handler is detached during refilling so that clearing and selecting do not trigger
    // FillFlushMedium halfway. Detaching first also keeps repeated DisplayData calls from
    // attaching it twice.
    drpCleaningMasterModuleId.SelectedIndexChanged -= DrpCleaningMasterModuleId_SelectedIndexChanged;
    drpCleaningMasterModuleId.Items.Clear();
    var selector = new Selector();
    // Value 0 stands for the local entry and is also the fallback when the program's module is not
    // in the list.
    selector.Add(new SelectorItem(Ausgabetexte.Local, 0, Ausgabetexte.Local));
    foreach (var ssModule in DataLoaderFactory.Instance.GetModuls().OrderBy(m => m.Number))
    {
      selector.Add(new SelectorItem(ssModule.ToString(), ssModule.Number,
        ssModule.ToString()));
    }

    drpCleaningMasterModuleId.Items.AddRange(selector.GetSelectors());
    drpCleaningMasterModuleId.DisplayMember = selector.DisplayMember;
    drpCleaningMasterModuleId.SelectedItem = selector.GetSelectorItem(cloneProgramm.CleaningMasterModuleId) ?? selector.GetSelectorItem(0);
    drpCleaningMasterModuleId.SelectedIndexChanged += DrpCleaningMasterModuleId_SelectedIndexChanged;
  }

  /// <summary>
  /// A new master module can change the lye type and inflow rate, so the flush media and computed
  /// labels are rebuilt.
  /// </summary>
  private void DrpCleaningMasterModuleId_SelectedIndexChanged(object sender, EventArgs e)
  {
    // flush medium compatibility depends on the selected master module
    FillFlushMedium();
    UpdateComputedLabels();
  }
}
}
