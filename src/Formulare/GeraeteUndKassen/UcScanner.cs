/*
 * Edits one scanner configuration in a Windows Forms user control, either embedded beside a button
 * menu or as a popup for creating a new entry. LoadData puts a working copy into cloneScanner
 * (fresh defaults for new entries, otherwise a clone of the stored product), DisplayData pushes it
 * into the controls, and UpdateData pulls the controls back into the copy before DataChanged,
 * DataValid or SaveData use it. The interface drop-down decides whether the copy carries a
 * SerialInterface with baud, parity, data and stop bits; choosing a non-serial port marks it for
 * deletion. A FormComponentTracker keeps the loaded values so changed fields can be coloured, and
 * a missing product key can be created and bound to a drink article.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.UtilFormXX;
using ObsaTra.Model.Validater;
using ObsaTra.Model.InitData;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model.Data.ModelData;

namespace ObsaTra.Formulare.GeraeteUndKassen
{
  public class UcScanner : SmartUserControl
  {
    #region Fields
    /// <summary>
    /// These four selectors supply the items for the serial setting drop-downs in DisplayData and
    /// map a stored value back to its item in SetSerialInterfaceFields, so each drop-down must be
    /// filled from the same selector that later looks its value up.
    /// </summary>
    private SelectorBaudrate selBaudrate = new SelectorBaudrate();
    private SelectorDatabits selDatabits = new SelectorDatabits();
    private SelectorParity selParity = new SelectorParity();
    private SelectorStopBits selStepBits = new SelectorStopBits();

    private UcHeader ucHeader = null;
    private ScannerCtl scannerCtl = null;
    /// <summary>
    /// Working copy that every edit goes into; null means nothing is loaded, and most handlers
    /// return early or do nothing in that case. LoadData sets it,
    /// DrpScannerTyp_SelectedIndexChanged replaces it for new entries, and a successful new save or
    /// a delete sets it back to null.
    /// </summary>
    private Scanner cloneScanner = null;
    private SerialInterfaceCtl serialInterfaceCtl = null;

    private UcSaveCancelDelete ucSaveCancelDelete = null;

    /// <summary>
    /// Validator used by SetPrefixVisible and EdtPrefixKeyNr_TextChanged to enable the create-key
    /// button only while no key exists for the scanner.
    /// </summary>
    private ScannerValidator ScannerValidator = null;


    #endregion

    #region BaseFunctions
    /// <summary>
    /// Embedded variant: builds the save/cancel/delete/new footer and the header, wires the footer
    /// buttons to this control's handlers, then loads the scanner addressed by the given connector.
    /// </summary>
    public UcScanner(FormConnector formConnector) : base()
    {
      InitializeComponent();
      ucSaveCancelDelete = new UcSaveCancelDelete(false);
      ucSaveCancelDelete.btnSave.Click += new EventHandler(this.SaveData);
      ucSaveCancelDelete.btnCancel.Click += new EventHandler(this.Cancel);
      ucSaveCancelDelete.btnDelete.Click += new EventHandler(this.DeleteData);
      ucSaveCancelDelete.btnNewEntry.Click += new EventHandler(this.AddNewEntry);
      ucSaveCancelDelete.Dock = DockStyle.Top;
      this.SetButtomControl(ucSaveCancelDelete);

      ucHeader = new UcHeader(formConnector);
      ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
      ucHeader.Dock = DockStyle.Top;
      this.SetTopControl(ucHeader);

      // The table is taken out of fill docking and given a fixed top offset, so it keeps its own
      // size while the header and footer controls are docked at the top.
      tlpGlobal.Dock = DockStyle.None;
      tlpGlobal.Top = 2;

      ScannerValidator = GetScannerValidator(formConnector);

      this.InitForm(formConnector);
    }


    /// <summary>
    /// Popup variant for a new scanner of one given type; after the normal load, the type drop-down
    /// is replaced by a list that holds only that one type.
    /// </summary>
    public UcScanner(ScannerTypeEnum scannerTypeEnum) : base()
    {
      InitializeComponent();
      this.InitFirstFocused(this.edtDescription);
      NewEntryMode = true;
      PopupMode = true;

      FormConnector formConnector = new FormConnector(FormConnectorEnum.SCANNER);
      // This temporary scanner, built with int.MinValue as its second argument, is only used to
      // give the connector a DBKey before InitForm runs.
      Scanner cloneScannerSet = new ObsaTra.Model.Data.Scanner(this.GetActModuleNr(), int.MinValue);
      formConnector.DBKey = cloneScannerSet.DBKey;

      ScannerValidator = GetScannerValidator(formConnector);

      this.InitForm(formConnector);

      Selector selScannerTypeEnum = new Selector();
      selScannerTypeEnum.Add(new SelectorItem(Util.EnumTranslate(scannerTypeEnum), (int)scannerTypeEnum, null));
      this.drpScannerTyp.Items.Clear();
      this.drpScannerTyp.Items.AddRange(selScannerTypeEnum.GetSelectors());

      this.drpScannerTyp.DisplayMember = selScannerTypeEnum.DisplayMember;
      this.drpScannerTyp.SelectedItem = selScannerTypeEnum.GetSelectorItem((int)this.cloneScanner.Type);
    }

    /// <summary>
    /// Popup variant for a new scanner of any type; no header or footer control is created, so
    /// every ucHeader and ucSaveCancelDelete use below is guarded against null.
    /// </summary>
    public UcScanner() : base()
    {
      InitializeComponent();
      this.InitFirstFocused(this.edtDescription);
      NewEntryMode = true;
      PopupMode = true;

      FormConnector formConnector = new FormConnector(FormConnectorEnum.SCANNER);
      Scanner cloneScanner = new ObsaTra.Model.Data.Scanner(this.GetActModuleNr(), int.MinValue);
      formConnector.DBKey = cloneScanner.DBKey;

      ScannerValidator = GetScannerValidator(formConnector);

      this.InitForm(formConnector);
    }



    /// <summary>
    /// Takes the connector's validator only when a header exists and the base connector is already
    /// set, and falls back to a new ScannerValidator in every other case, so the result is never
    /// null.
    /// </summary>
    private ScannerValidator GetScannerValidator(FormConnector formConnector)
    {
      if(ucHeader != null)
      {
        if(base.FormConnector != null)
        {
          this.ScannerValidator = formConnector.SscValidator as ScannerValidator;
        }
      }

      if(this.ScannerValidator == null)
      {
        this.ScannerValidator = new ScannerValidator();
      }

      return this.ScannerValidator;
    }

    /// <summary>
    /// Order matters here: the connector must be set before the controllers are fetched and before
    /// LoadData reads its DBKey, and LoadData must run before DisplayData, which reads
    /// cloneScanner.
    /// </summary>
    private void InitForm(FormConnector formConnector)
    {
      this.SetFormConnector(formConnector);
      this.scannerCtl = GetDataLoader().GetScannerCtl();
      this.serialInterfaceCtl = GetDataLoader().GetSerialInterfaceCtl();

      edtDescription.MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;

      this.TranslateComponent();
      
      this.SetEditable(this.LoadData());
      this.DisplayData();
      this.SetPrefixInfo();
    }

    /// <summary>
    /// Switches to new-entry mode, so LoadData creates a fresh default scanner instead of cloning
    /// the selected one, then redraws and focuses the description.
    /// </summary>
    internal override void AddNewEntry(object sender, EventArgs e)
    {
      this.SetNewEditMode(true);
      this.SetEditable(this.LoadData());
      this.DisplayData();
      this.SetFirstFocused(this.edtDescription);
      this.SetButtons();
    }

    internal override void SetNewEditMode(bool state)
    {
      this.NewEntryMode = state;
    }

    /// <summary>
    /// Footer buttons depend on whether a scanner is loaded and on the new-entry mode; the header
    /// only needs the mode.
    /// </summary>
    private void SetButtons()
    {
      ucHeader?.SetNewEditMode(this.NewEntryMode); 

      if(this.ucSaveCancelDelete != null)
      {
        this.ucSaveCancelDelete.SetButtonFooter((this.cloneScanner != null), NewEntryMode);
      }
    }

    /// <summary>
    /// Returns true only when an existing scanner was saved successfully through the second
    /// SaveWithSerialInterface call; a new scanner, a failed save or invalid data return false, and
    /// a popup closes with OK on any valid save.
    /// </summary>
    public override bool SaveData()
    {
      if(cloneScanner == null)
      {
        return false;
      }

      bool showHardWarePopup = false;

      this.UpdateData();

      // Once the interface is no longer serial, an attached serial interface is flagged for
      // deletion before validation, so the save also removes it.
      if(!MuxScanner.IsSerial(this.cloneScanner.InterfaceBaseType)
        && this.cloneScanner.SerialInterface != null)
      {
        this.cloneScanner.SerialInterface.DeleteMeFlag = true;
      }

      if(this.DataValid())
      {
        // Keeps the reference because the new-entry branch clears cloneScanner before
        // CheckKeyNodeNr needs the scanner.
        Scanner savedScanner = this.cloneScanner;

        // A new scanner that saves gets its own button in the connector's menu, which is then
        // sorted and focused; the just-saved product becomes SmartProductCompare.
        if(this.NewEntryMode && this.scannerCtl.SaveWithSerialInterface(this.cloneScanner, true))
        {
          this.SmartProductCompare = this.scannerCtl.GetReservoir().GetSmartProduct(this.cloneScanner.DBKey, true);

          this.cloneScanner = null;

          SscButton sscButton = this.FormConnector.AddNewSscButton(this.FormConnector.GetParent(), this.SmartProductCompare);

          this.FormConnector.SortAndDisplayButtonMenue();

          this.FormConnector.SetFocusedButton(sscButton);
        }
        else
        {

          // Reached for existing scanners and also when a new-entry save returned false; after a
          // successful save the serial drop-downs are refreshed from the stored interface and the
          // connector's button is updated from the reservoir.
          if(this.scannerCtl.SaveWithSerialInterface(this.cloneScanner, false))
          {
            this.SetSerialInterfaceFields(this.cloneScanner.SerialInterface);
            showHardWarePopup = true;
          }

          this.FormConnector.Update(scannerCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey,true));
          this.FormConnector.SortAndDisplayButtonMenue();
        }

        this.CheckKeyNodeNr(savedScanner);

        if(this.PopupMode)
        {
          MyForm.DialogResult = DialogResult.OK;
          MyForm.Close();
          return showHardWarePopup;
        }

        this.ResetData();
      }

      return showHardWarePopup;
    }

    /// <summary>
    /// Besides the base reset, the footer and the cut-prefix checkbox are refreshed, since both
    /// depend on cloneScanner.
    /// </summary>
    internal override void ResetData()
    {
      base.ResetData();
      this.SetButtons();
      this.SetPrefixInfo();
    }

    #endregion

    #region Functions

    /// <summary>
    /// Copies every control into cloneScanner; with no scanner loaded it logs a warning and changes
    /// nothing.
    /// </summary>
    protected override void UpdateData()
    {
      if(cloneScanner == null)
      {
        LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneScanner == null wurde versucht.");
        return;
      }

      this.cloneScanner.Description = this.edtDescription.Text;
      this.cloneScanner.Type = (ScannerTypeEnum)FormUtils.GetDrpValue(this.drpScannerTyp, (int)this.cloneScanner.Type);


      this.cloneScanner.ScannerParameter.PinLength = Convert.ToInt32(this.nmPinLength.Value);
      this.cloneScanner.ScannerParameter.CutPrefix = this.chkbxCutPrefix.Checked;

      // If both prefix kinds apply, the key-number text wins because it is written second; for
      // example edtPrefix "AB" and edtPrefixKeyNr "12" leave Prefix as "12".
      if(MuxScanner.SupportParameterPrefix(this.cloneScanner.InterfaceBaseType))
      {
        this.cloneScanner.ScannerParameter.Prefix = this.edtPrefix.Text;
      }

      if(MuxScanner.SupportParameterPrefixKey(this.cloneScanner.Type))
      {
        this.cloneScanner.ScannerParameter.Prefix = this.edtPrefixKeyNr.Text;
      }

      // With neither prefix kind supported the prefix is cleared, so a stale value from another
      // type is not saved.
      if(!MuxScanner.SupportParameterPrefix(this.cloneScanner.InterfaceBaseType) && 
          !MuxScanner.SupportParameterPrefixKey(this.cloneScanner.Type))
      {
        this.cloneScanner.ScannerParameter.Prefix = String.Empty;
      }

      this.SetPrefixInfo();

      // -1 is the fallback when nothing is selected in the interface drop-down.
      SerialInterfacePortEnum serialInterfaceport = (SerialInterfacePortEnum)FormUtils.GetDrpValue(this.drpSerialInterface, -1);

      // NONE, USB and HTTP carry no serial settings: an existing serial interface is flagged for
      // deletion, while any other port creates one if missing and copies the drop-down settings
      // into it.
      if(serialInterfaceport == SerialInterfacePortEnum.NONE
        || serialInterfaceport == SerialInterfacePortEnum.USB
        || serialInterfaceport == SerialInterfacePortEnum.HTTP)
      {
        if(this.cloneScanner.SerialInterface != null)
        {
          this.cloneScanner.SerialInterface.DeleteMeFlag = true;
          this.SetSerialInterface();
        }
      }
      else
      {
        if(this.cloneScanner.SerialInterface == null)
        {
          this.cloneScanner.SetSerialInterface(this.NewSerialInterface(FormUtils.GetDrpValue(this.drpSerialInterface, -1)), this.cloneScanner.InterfaceBaseType);
        }

        this.SetSerialInterface();
      }

      // The checkbox has the inverted meaning: checked stores ProductPreselectionEnabled as false,
      // matching the inversion in DisplayData.
      this.cloneScanner.ScannerParameter.ProductPreselectionEnabled = !this.chkbxProductPreselectionEnabled.Checked;

      this.cloneScanner.ScannerParameter.ScannerTypeEnum = this.cloneScanner.Type;     

      // Runs after the copy is updated so each changed field is compared against the values
      // recorded when the form was loaded.
      this.CheckFormComponendTracker();
    }

    /// <summary>
    /// Only touches the cut-prefix checkbox when the interface supports a prefix: it is shown if
    /// cutting is supported and the prefix is not empty, otherwise hidden.
    /// </summary>
    private void SetPrefixInfo()
    {
      if(this.cloneScanner != null && MuxScanner.SupportParameterPrefix(this.cloneScanner.InterfaceBaseType))
      {
        if(MuxScanner.SupportParameterCutPrefix(this.cloneScanner.InterfaceBaseType)
            && this.cloneScanner.ScannerParameter.Prefix.Length > 0)
        {
          this.chkbxCutPrefix.Visible = true;
        }
        else
        {
          this.chkbxCutPrefix.Visible = false;
        }
      }

    }

    /// <summary>
    /// Requires cloneScanner.SerialInterface to be set; each drop-down keeps the interface's
    /// current value when nothing is selected.
    /// </summary>
    private void SetSerialInterface()
    {
      int serialInterfacePortInt = FormUtils.GetDrpValue(this.drpSerialInterface, -1);
      InterfaceBaseTypeEnum ifBaseType = MuxScanner.GetSerialInterfaceBaseType((SerialInterfacePortEnum)serialInterfacePortInt);
      cloneScanner.SerialInterface.SetTypeAndPort(ifBaseType, serialInterfacePortInt);
      this.cloneScanner.SerialInterface.Baud = FormUtils.GetDrpValue(this.drpBaudrate, cloneScanner.SerialInterface.Baud);
      this.cloneScanner.SerialInterface.Parity = FormUtils.GetDrpValue(this.drpParity, cloneScanner.SerialInterface.Parity);
      this.cloneScanner.SerialInterface.Bits = FormUtils.GetDrpValue(this.drpDatenbits, cloneScanner.SerialInterface.Bits);
      this.cloneScanner.SerialInterface.Stop = FormUtils.GetDrpValue(this.drpStopbits, cloneScanner.SerialInterface.Stop);
    }

    /// <summary>
    /// Returns true only when a scanner is loaded and, after UpdateData, differs by Equals from the
    /// stored product; a missing connector is logged as a serious error and counts as unchanged, as
    /// does a missing key outside new-entry mode.
    /// </summary>
    internal override bool DataChanged()
    {
      if(base.FormConnector == null)
      {
        LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
        LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + this.ToString());
        return false;
      }

      if(base.FormConnector.DBKey == null
        && !this.NewEntryMode)
      {
        return false;
      }

      if(this.cloneScanner == null)
      {
        return false;
      }

      this.UpdateData();

      if(!this.cloneScanner.Equals(scannerCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true)))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Returns null and hides the whole table when an existing entry is expected but the connector
    /// has no key; otherwise the returned product drives SetEditable and the tracker is reset to
    /// the loaded values.
    /// </summary>
    protected override SmartProduct LoadData()
    {
      if(this.NewEntryMode)
      {
        cloneScanner = ObsaTra.Model.InitData.InitDataManager.Instance.InitScanner(this.GetActModuleNr());
      }
      else
      {
        if(base.FormConnector.DBKeyIsEmpty())
        {
          this.cloneScanner = null;
          this.tlpGlobal.Visible = false;

          if(this.ucSaveCancelDelete != null)
          {
            this.ucSaveCancelDelete.SetButtonFooter(false, false);
          }

          return null;
        }

        // A clone is edited so the stored product stays untouched until SaveData, and DataChanged
        // can compare the two.
        this.cloneScanner = ObsaTra.Model.Data.Scanner.Clone(this.scannerCtl.GetReservoir().GetSmartProduct(base.FormConnector.DBKey, true));
      }

      if(this.cloneScanner == null)
      {
        return null;
      }

      this.SetHeaderInfos(cloneScanner,this.ucHeader, true);

      this.HighlightInvalidControls(this.SscMessageContainer);
      this.InitFormComponendTracker();
      return this.cloneScanner;
    }

    /// <summary>
    /// With no scanner loaded it only logs a warning when a key was given, because an empty key is
    /// the normal empty state.
    /// </summary>
    protected override void DisplayData()
    {
      if(this.cloneScanner == null)
      {
        if(!base.FormConnector.DBKeyIsEmpty())
        {
          LogWriter.Instance.Log(MessageType.WARNING, "Keinen Scanner gefunden für " + base.FormConnector.ToString());
        }
        return;
      }

      // The selectable interfaces are built from the ones already used elsewhere, together with
      // this scanner, by DropDownUtils.
      List<SerialInterface> usedInterfaces = DropDownUtils.GetUsedInterfaces();
      Selector selInterface = DropDownUtils.GetSelectorSerialInterface(this.cloneScanner, usedInterfaces);

      // Selecting the interface item can raise DrpSerialInterface_SelectedIndexChanged, which sets
      // InterfaceBaseType and shows or hides the serial panel.
      this.SetDrpInterface(selInterface, this.cloneScanner);

      this.SetVisible(true);

      this.edtDescription.Text = this.cloneScanner.Description;

      this.nmPinLength.Value = this.cloneScanner.GetPinLength();
      this.edtPrefix.Text = this.cloneScanner.ScannerParameter.Prefix;
      // Both prefix boxes show the same stored Prefix, since the scanner keeps only one prefix
      // value.
      this.edtPrefixKeyNr.Text = this.cloneScanner.ScannerParameter.Prefix;
      this.chkbxCutPrefix.Checked = this.cloneScanner.ScannerParameter.CutPrefix;

      // The serial drop-downs are refilled on every display, so SetSerialInterfaceFields must run
      // after this to select the stored values.
      this.drpBaudrate.Items.Clear();
      this.drpBaudrate.Items.AddRange(selBaudrate.GetSelectors());
      this.drpBaudrate.DisplayMember = this.selBaudrate.DisplayMember;
      this.drpDatenbits.Items.Clear();
      this.drpDatenbits.Items.AddRange(selDatabits.GetSelectors());
      this.drpDatenbits.DisplayMember = this.selDatabits.DisplayMember;
      this.drpParity.Items.Clear();
      this.drpParity.Items.AddRange(selParity.GetSelectors());
      this.drpParity.DisplayMember = this.selParity.DisplayMember;
      this.drpStopbits.Items.Clear();
      this.drpStopbits.Items.AddRange(selStepBits.GetSelectors());
      this.drpStopbits.DisplayMember = this.selStepBits.DisplayMember;

      // Setting the selected type can raise DrpScannerTyp_SelectedIndexChanged, which in new-entry
      // mode replaces cloneScanner with fresh defaults for that type.
      FillDrpTyp();

      this.SetSerialInterfaceFields(this.cloneScanner.SerialInterface);

      // Header validation messages are only shown for existing entries in the embedded variant.
      if(this.ucHeader != null && !this.NewEntryMode)
      {
        SscMessageContainer sscMessageContainer = new SscMessageContainer("Scanner");
        this.FormConnector.SscValidator?.Validate(this.cloneScanner, sscMessageContainer);
        this.ucHeader.SetHeaderInfo(sscMessageContainer, this.cloneScanner, true);
      }

      // Inverted again: preselection enabled shows the checkbox unchecked, and the checkbox text
      // is set to match.
      this.chkbxProductPreselectionEnabled.Checked = !this.cloneScanner.ScannerParameter.ProductPreselectionEnabled;
      SetProductSelectionInfo(cloneScanner.ScannerParameter.ProductPreselectionEnabled);
    }

    /// <summary>
    /// Shows the table, then adjusts the footer and which parameter fields apply to the current
    /// type and interface; with no scanner loaded only the table visibility changes.
    /// </summary>
    private void SetVisible(bool visible)
    {
      this.tlpGlobal.Visible = visible;

      if(this.cloneScanner == null)
      {
        return;
      }

      if(this.ucSaveCancelDelete != null)
      {
        this.ucSaveCancelDelete.SetButtonFooter(this.cloneScanner != null, NewEntryMode);
      }

      bool supportPinLength = MuxScanner.SupportParameterPinLength(this.cloneScanner.Type);
      this.lblPinLength.Visible = supportPinLength;
      this.nmPinLength.Visible = supportPinLength;
      this.lblPinLengthInfo.Visible = supportPinLength;

      SetPrefixVisible(this.cloneScanner);

      this.TranslateComponent();

      bool supportPreselectionEnabled = MuxScanner.SupportParameterProductPreselection(this.cloneScanner.Type);
      this.lblProductPreselectionEnabled.Visible = (supportPreselectionEnabled);
      this.chkbxProductPreselectionEnabled.Visible = (supportPreselectionEnabled);

      this.SetComponentVisible(false);
    }

    /// <summary>
    /// Prefix fields follow the interface base type, while key-number fields and the create-key
    /// button follow the scanner type.
    /// </summary>
    private void SetPrefixVisible(Scanner cloneScanner)
    {
      this.lblPrefix.Visible = MuxScanner.SupportParameterPrefix(cloneScanner.InterfaceBaseType);
      this.edtPrefix.Visible = MuxScanner.SupportParameterPrefix(cloneScanner.InterfaceBaseType);
      this.chkbxCutPrefix.Visible = MuxScanner.SupportParameterCutPrefix(cloneScanner.InterfaceBaseType);

      this.lblPrefixKeyNr.Visible = MuxScanner.SupportParameterPrefixKey(cloneScanner.Type);
      this.edtPrefixKeyNr.Visible = MuxScanner.SupportParameterPrefixKey(cloneScanner.Type);
      this.btnCrtKeyNr.Visible = MuxScanner.SupportParameterPrefixKey(cloneScanner.Type);
      this.btnCrtKeyNr.Enabled = !ScannerValidator.DoesKeyExists(cloneScanner);
    }

    /// <summary>
    /// Does nothing for an undefined connector or an empty form; after a confirmed, successful
    /// delete the button is removed and the next or previous one is selected, and if none is left
    /// the form is hidden.
    /// </summary>
    internal override void DeleteData(object sender, EventArgs e)
    {
      if(base.FormConnector.FormConnectorEnum == FormConnectorEnum.UNDEFINDED
        || this.cloneScanner == null)
      {
        return;
      }

      if(FormUtils.AskDelete(Ausgabetexte.Scanner, this.scannerCtl, this.cloneScanner))
      {
        if(this.scannerCtl.Delete(this.cloneScanner,null))
        {
          this.cloneScanner = null;

          FormConnector.RemoveSscButton(FormConnector.SscButton);

          if(!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
          {
            SetVisible(false);
          }
        }
      }
    }

    /// <summary>
    /// Lists every ScannerTypeEnum value and selects the current type.
    /// </summary>
    private void FillDrpTyp()
    {
      Selector selTyp = new Selector(typeof(ScannerTypeEnum));
      this.drpScannerTyp.Items.Clear();
      this.drpScannerTyp.Items.AddRange(selTyp.GetSelectors());
      this.drpScannerTyp.DisplayMember = selTyp.DisplayMember;
      this.drpScannerTyp.SelectedItem = selTyp.GetSelectorItem((int)this.cloneScanner.Type);
    }

    /// <summary>
    /// A null interface leaves the drop-downs untouched, which is the case for non-serial scanners.
    /// </summary>
    private void SetSerialInterfaceFields(SerialInterface serialInterface)
    {
      if(serialInterface != null)
      {
        this.drpBaudrate.SelectedItem = selBaudrate.GetSelectorItem(serialInterface.Baud);
        this.drpDatenbits.SelectedItem = selDatabits.GetSelectorItem(serialInterface.Bits);
        this.drpParity.SelectedItem = selParity.GetSelectorItem(serialInterface.Parity);
        this.drpStopbits.SelectedItem = selStepBits.GetSelectorItem(serialInterface.Stop);
      }
    }

    /// <summary>
    /// Labels are refreshed after type or interface changes because the prefix label depends on the
    /// scanner type.
    /// </summary>
    private void TranslateComponent()
    {
      this.lblDescription.Text = Ausgabetexte.Description;
      this.lblInterface.Text = Ausgabetexte.Interface;
      this.lblBaudrate.Text = Ausgabetexte.Baudrate;
      this.lblParity.Text = Ausgabetexte.Parität;
      this.lblDatabits.Text = Ausgabetexte.Databits;
      this.lblStopbits.Text = Ausgabetexte.Stoppbits;
      this.lblTyp.Text = Ausgabetexte.Typ;

      this.lblPinLength.Text = Ausgabetexte.PinLength;
      this.lblPrefix.Text = Ausgabetexte.Prefix;
      this.lblPrefixKeyNr.Text = Ausgabetexte.ProductKey;
      this.btnCrtKeyNr.Text = Ausgabetexte.ProductKey + " " + Ausgabetexte.Create;
      this.chkbxCutPrefix.Text = Ausgabetexte.CutPrefix;
      // The numbers are concatenated into the label, giving the text "(0, 4 - 25 )".
      this.lblPinLengthInfo.Text = "(" + 0 + ", " + (Int16)4 + " - " + (Int16)25 + " )";
      this.lblProductPreselectionEnabled.Text = Ausgabetexte.ProductPreselectionEnabled;

      if(this.cloneScanner != null)
      {
        this.lblPrefix.Text = MuxScanner.GetPrefixLabel(this.cloneScanner.Type);
      }
    }

    /// <summary>
    /// Changing the interface updates the base type first, because the serial panel, prefix
    /// visibility and labels below all read it.
    /// </summary>
    private void DrpSerialInterface_SelectedIndexChanged(object sender, EventArgs e)
    {
      SerialInterfacePortEnum serialInterfacePort = (SerialInterfacePortEnum)FormUtils.GetDrpValue(sender, -1);
      this.cloneScanner.InterfaceBaseType = MuxScanner.GetSerialInterfaceBaseType(serialInterfacePort);

      if(!MuxScanner.IsSerial(this.cloneScanner.InterfaceBaseType))
      {
        this.tlpIngterface.Visible = false;
      }
      else
      {
        this.SetSerialInterfaceFields(this.cloneScanner.SerialInterface);
        this.tlpIngterface.Visible = true;
      }

      this.SetPrefixVisible(this.cloneScanner);
      this.chkbxCutPrefix.Checked = cloneScanner.ScannerParameter.CutPrefix;

      this.TranslateComponent();
    }

    /// <summary>
    /// Serial scanners are matched by the port of their serial interface, all others by their
    /// interface base type, so the item values in selInterface mix both kinds.
    /// </summary>
    private void SetDrpInterface(Selector selInterface, Scanner scanner)
    {
      if(MuxScanner.IsSerial(scanner.InterfaceBaseType))
      {
        this.drpSerialInterface.SelectedItem = selInterface.GetSelectorItem((int)scanner.SerialInterface.GetSerialInterfacePortEnum());
      }
      else
      {
        this.drpSerialInterface.SelectedItem = selInterface.GetSelectorItem((int)scanner.InterfaceBaseType);
      }
    }

    /// <summary>
    /// Gets an existing or default serial interface for the scanner's module and the base type
    /// derived from the port.
    /// </summary>
    private SerialInterface NewSerialInterface(int port)
    {
      InterfaceBaseTypeEnum ifBaseType = MuxScanner.GetSerialInterfaceBaseType((SerialInterfacePortEnum)port);
      return this.serialInterfaceCtl.GetOrCreateDefault(cloneScanner.ModuleNr, ifBaseType, port);
    }

    /// <summary>
    /// An empty form counts as valid, so SaveData's own null check decides for that case.
    /// </summary>
    protected override bool DataValid()
    {
      if(this.cloneScanner == null)
      {
        return true;
      }
      return this.DataValid(this.cloneScanner, this.ucHeader, true, false, false);
    }

    /// <summary>
    /// For a new entry a type change rebuilds the whole default scanner and refreshes the
    /// description, PIN length and prefix fields; for an existing entry only the type changes and
    /// other values stay.
    /// </summary>
    private void DrpScannerTyp_SelectedIndexChanged(object sender, EventArgs e)
    {
      ScannerTypeEnum scannerType = (ScannerTypeEnum)FormUtils.GetDrpValue(this.drpScannerTyp, (int)cloneScanner.Type);

      if(this.NewEntryMode)
      {
        this.cloneScanner = ObsaTra.Model.InitData.InitDataManager.Instance.InitScanner(cloneScanner.ModuleNr, scannerType);
        this.edtDescription.Text = this.cloneScanner.Description;
        this.nmPinLength.Value = this.cloneScanner.GetPinLength();
        this.edtPrefix.Text = this.cloneScanner.ScannerParameter.Prefix;
        this.edtPrefixKeyNr.Text = this.cloneScanner.ScannerParameter.Prefix;
        this.chkbxCutPrefix.Checked = this.cloneScanner.ScannerParameter.CutPrefix;
      }
      else
      {
        this.cloneScanner.Type = scannerType;
      }
      // The interface choices depend on the scanner type, so the list is rebuilt after each type
      // change.
      DropDownUtils.FillDrpSerialInterface(this.drpSerialInterface, this.cloneScanner);

      this.SetVisible(true);

      // A fresh default scanner becomes the new baseline, so its values are not marked as changed.
      if(this.NewEntryMode)
      {
        this.InitFormComponendTracker();
      }
    }

    /// <summary>
    /// Records the loaded value per control; without a serial interface the serial fields are
    /// recorded as -1 or an empty parity string.
    /// </summary>
    private void InitFormComponendTracker()
    {
      formComponentTracker = new FormComponentTracker();
      formComponentTracker.InitComponentInt(this.drpScannerTyp, this.lblTyp, (int)cloneScanner.Type);
      formComponentTracker.InitComponentString(this.edtDescription, this.lblDescription, cloneScanner.Description);
      formComponentTracker.InitComponentString(this.drpSerialInterface, this.lblInterface, cloneScanner.SerialInterface.ToTechStringOrEmpty());
      formComponentTracker.InitComponentInt(this.nmPinLength, this.lblPinLength, cloneScanner.GetPinLength());
      formComponentTracker.InitComponentString(this.edtPrefix, this.lblPrefix, cloneScanner.ScannerParameter.Prefix);

      formComponentTracker.InitComponentInt(this.drpDatenbits, this.lblDatabits, (cloneScanner.SerialInterface != null) ? cloneScanner.SerialInterface.Bits : -1);
      formComponentTracker.InitComponentInt(this.drpStopbits, this.lblStopbits,(cloneScanner.SerialInterface != null) ? cloneScanner.SerialInterface.Stop : -1);
      formComponentTracker.InitComponentString(this.drpParity, this.lblParity, (cloneScanner.SerialInterface != null) ? cloneScanner.SerialInterface.Parity : "");
      formComponentTracker.InitComponentInt(this.drpBaudrate, this.lblBaudrate, (cloneScanner.SerialInterface != null) ? cloneScanner.SerialInterface.Baud : -1);
    }

    /// <summary>
    /// Does nothing before the tracker exists; otherwise uses the same fallbacks as
    /// InitFormComponendTracker so unchanged fields compare equal.
    /// </summary>
    private void CheckFormComponendTracker()
    {
      if(formComponentTracker == null)
      {
        return;
      }

      this.formComponentTracker.SetColorIfChangedInt(this.drpScannerTyp, this.lblTyp, (int)cloneScanner.Type);
      this.formComponentTracker.SetColorIfChangedString(this.edtDescription, this.lblDescription, cloneScanner.Description);
      this.formComponentTracker.SetColorIfChangedString(this.drpSerialInterface, this.lblInterface, cloneScanner.SerialInterface.ToTechStringOrEmpty());
      this.formComponentTracker.SetColorIfChangedInt(this.nmPinLength, this.lblPinLength, cloneScanner.GetPinLength());
      this.formComponentTracker.SetColorIfChangedString(this.edtPrefix, this.lblPrefix, cloneScanner.ScannerParameter.Prefix);

      this.formComponentTracker.SetColorIfChangedInt(this.drpDatenbits, this.lblDatabits, (cloneScanner.SerialInterface != null) ? cloneScanner.SerialInterface.Bits : -1);
      this.formComponentTracker.SetColorIfChangedInt(this.drpStopbits, this.lblStopbits, (cloneScanner.SerialInterface != null) ? cloneScanner.SerialInterface.Stop : -1);
      this.formComponentTracker.SetColorIfChangedString(this.drpParity, this.lblParity, (cloneScanner.SerialInterface != null) ? cloneScanner.SerialInterface.Parity : "");
      this.formComponentTracker.SetColorIfChangedInt(this.drpBaudrate, this.lblBaudrate, (cloneScanner.SerialInterface != null) ? cloneScanner.SerialInterface.Baud : -1);

    }

    private void BtnCrtKeyNr_Click(object sender, EventArgs e)
    {
      this.CheckKeyNodeNr(cloneScanner);
    }

    /// <summary>
    /// The controller returns null when no key has to be created; otherwise the user picks a drink
    /// article, the key is bound to it and persisted, and the scanner is validated again so the
    /// header shows the new state.
    /// </summary>
    private void CheckKeyNodeNr(Scanner cloneScanner)
    {
      Key buttonInputKey = this.scannerCtl.CreateMissingButtonInputKey(cloneScanner);

      if(buttonInputKey == null)
      {
        return;
      }

      DrinkArticleCtl drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();

      using(FrmSelectArticle frmselectArticle = new FrmSelectArticle(
          Ausgabetexte.DrinkArticle, drinkArticleCtl.GetDrinkArticles(),
          null,
          SelectArtikelFormParmFactory.Instance.GetArtikelFormParmProductKey(drinkArticleCtl.GetDrinkArticlesUnknownOrNotAssigned().Count)))
      {
        // Cancelling or choosing no article leaves the key unsaved.
        if(frmselectArticle.ShowDialog() != DialogResult.OK || frmselectArticle.GetSelectedDrinkArticle() == null)
        {
          return;
        }

        buttonInputKey.SetDrinkArticle(frmselectArticle.GetSelectedDrinkArticle());
        this.SscMessageContainer.Clear();

        if(this.scannerCtl.PersistButtonInputKey(buttonInputKey, this.SscMessageContainer))
        {
          MessageBox.Show(Ausgabetexte.Created.Replace("{0}", Ausgabetexte.ProductKey));
        }

        this.FormConnector.SscValidator.Validate(cloneScanner, this.SscMessageContainer);
        SetHeaderInfos(cloneScanner, this.ucHeader, true);
      }
    }

    /// <summary>
    /// Re-evaluates the create-key button whenever the key-number text changes.
    /// </summary>
    private void EdtPrefixKeyNr_TextChanged(object sender, EventArgs e)
    {
      this.btnCrtKeyNr.Visible = MuxScanner.SupportParameterPrefixKey(cloneScanner.Type);
      this.btnCrtKeyNr.Enabled = !ScannerValidator.DoesKeyExists(cloneScanner);
    }

    private void ChkbxProductPreselectionEnabled_CheckedChanged(object sender, EventArgs e)
    {
      SetProductSelectionInfo(!this.chkbxProductPreselectionEnabled.Checked);
    }

    /// <summary>
    /// The checkbox text shows "No" when preselection is enabled and "Yes" when it is disabled,
    /// matching the inverted checkbox.
    /// </summary>
    private void SetProductSelectionInfo(bool productPreselectionEnabled)
    {
      if(productPreselectionEnabled)
      {
        this.chkbxProductPreselectionEnabled.Text = Ausgabetexte.No;
      }
      else
      {
        this.chkbxProductPreselectionEnabled.Text = Ausgabetexte.Yes;
      }
    }

    #endregion

    #region CodeIsGenerated

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer's component container before the base control releases its own
      // resources.
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.drpScannerTyp = new System.Windows.Forms.ComboBox();
      this.lblTyp = new System.Windows.Forms.Label();
      this.lblDescription = new System.Windows.Forms.Label();
      this.drpSerialInterface = new System.Windows.Forms.ComboBox();
      this.lblInterface = new System.Windows.Forms.Label();
      this.edtDescription = new System.Windows.Forms.TextBox();
      this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
      this.tlpIngterface = new System.Windows.Forms.TableLayoutPanel();
      this.lblBaudrate = new System.Windows.Forms.Label();
      this.lblParity = new System.Windows.Forms.Label();
      this.lblDatabits = new System.Windows.Forms.Label();
      this.lblStopbits = new System.Windows.Forms.Label();
      this.drpBaudrate = new System.Windows.Forms.ComboBox();
      this.drpParity = new System.Windows.Forms.ComboBox();
      this.drpDatenbits = new System.Windows.Forms.ComboBox();
      this.drpStopbits = new System.Windows.Forms.ComboBox();
      this.lblPinLength = new System.Windows.Forms.Label();
      this.nmPinLength = new System.Windows.Forms.NumericUpDown();
      this.lblPinLengthInfo = new System.Windows.Forms.Label();
      this.edtPrefix = new System.Windows.Forms.TextBox();
      this.lblPrefix = new System.Windows.Forms.Label();
      this.chkbxCutPrefix = new System.Windows.Forms.CheckBox();
      this.lblPrefixKeyNr = new System.Windows.Forms.Label();
      this.edtPrefixKeyNr = new System.Windows.Forms.TextBox();
      this.btnCrtKeyNr = new System.Windows.Forms.Button();
      this.lblProductPreselectionEnabled = new System.Windows.Forms.Label();
      this.chkbxProductPreselectionEnabled = new System.Windows.Forms.CheckBox();
      this.tlpGlobal.SuspendLayout();
      this.tlpIngterface.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmPinLength)).BeginInit();
      this.SuspendLayout();
      // 
      // drpScannerTyp
      // 
      this.tlpGlobal.SetColumnSpan(this.drpScannerTyp, 2);
      this.drpScannerTyp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.drpScannerTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.drpScannerTyp.FormattingEnabled = true;
      this.drpScannerTyp.Location = new System.Drawing.Point(123, 3);
      this.drpScannerTyp.Name = "drpScannerTyp";
      this.drpScannerTyp.Size = new System.Drawing.Size(276, 21);
      this.drpScannerTyp.TabIndex = 0;
      this.drpScannerTyp.SelectedIndexChanged += DrpScannerTyp_SelectedIndexChanged;
      // 
      // lblTyp
      // 
      this.lblTyp.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblTyp.AutoSize = true;
      this.lblTyp.Location = new System.Drawing.Point(3, 7);
      this.lblTyp.Name = "lblTyp";
      this.lblTyp.Size = new System.Drawing.Size(35, 13);
      this.lblTyp.TabIndex = 3;
      this.lblTyp.Text = "lblTyp";
      // 
      // lblDescription
      // 
      this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblDescription.AutoSize = true;
      this.lblDescription.Location = new System.Drawing.Point(3, 33);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new System.Drawing.Size(70, 13);
      this.lblDescription.TabIndex = 0;
      this.lblDescription.Text = "lblDescription";
      // 
      // drpSerialInterface
      // 
      this.tlpGlobal.SetColumnSpan(this.drpSerialInterface, 2);
      this.drpSerialInterface.Dock = System.Windows.Forms.DockStyle.Fill;
      this.drpSerialInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.drpSerialInterface.FormattingEnabled = true;
      this.drpSerialInterface.Location = new System.Drawing.Point(123, 82);
      this.drpSerialInterface.Name = "drpSerialInterface";
      this.drpSerialInterface.Size = new System.Drawing.Size(276, 21);
      this.drpSerialInterface.TabIndex = 3;
      this.drpSerialInterface.SelectedIndexChanged += DrpSerialInterface_SelectedIndexChanged;
      // 
      // lblInterface
      // 
      this.lblInterface.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblInterface.AutoSize = true;
      this.lblInterface.Location = new System.Drawing.Point(3, 86);
      this.lblInterface.Name = "lblInterface";
      this.lblInterface.Size = new System.Drawing.Size(59, 13);
      this.lblInterface.TabIndex = 0;
      this.lblInterface.Text = "lblInterface";
      // 
      // edtDescription
      // 
      this.tlpGlobal.SetColumnSpan(this.edtDescription, 2);
      this.edtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
      this.edtDescription.Location = new System.Drawing.Point(123, 30);
      this.edtDescription.Name = "edtDescription";
      this.edtDescription.Size = new System.Drawing.Size(276, 20);
      this.edtDescription.TabIndex = 1;
      // 
      // tlpGlobal
      // 
      this.tlpGlobal.AutoSize = true;
      this.tlpGlobal.ColumnCount = 5;
      this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
      this.tlpGlobal.Controls.Add(this.edtDescription, 1, 1);
      this.tlpGlobal.Controls.Add(this.lblInterface, 0, 4);
      this.tlpGlobal.Controls.Add(this.drpSerialInterface, 1, 4);
      this.tlpGlobal.Controls.Add(this.lblDescription, 0, 1);
      this.tlpGlobal.Controls.Add(this.lblTyp, 0, 0);
      this.tlpGlobal.Controls.Add(this.drpScannerTyp, 1, 0);
      this.tlpGlobal.Controls.Add(this.tlpIngterface, 1, 6);
      this.tlpGlobal.Controls.Add(this.lblPinLength, 0, 2);
      this.tlpGlobal.Controls.Add(this.nmPinLength, 1, 2);
      this.tlpGlobal.Controls.Add(this.lblPinLengthInfo, 2, 2);
      this.tlpGlobal.Controls.Add(this.edtPrefix, 1, 7);
      this.tlpGlobal.Controls.Add(this.lblPrefix, 0, 7);
      this.tlpGlobal.Controls.Add(this.chkbxCutPrefix, 2, 7);
      this.tlpGlobal.Controls.Add(this.lblPrefixKeyNr, 0, 8);
      this.tlpGlobal.Controls.Add(this.edtPrefixKeyNr, 1, 8);
      this.tlpGlobal.Controls.Add(this.btnCrtKeyNr, 2, 8);
      this.tlpGlobal.Controls.Add(this.lblProductPreselectionEnabled, 0, 9);
      this.tlpGlobal.Controls.Add(this.chkbxProductPreselectionEnabled, 1, 9);
      this.tlpGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
      this.tlpGlobal.Name = "tlpGlobal";
      this.tlpGlobal.RowCount = 11;
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpGlobal.Size = new System.Drawing.Size(474, 344);
      this.tlpGlobal.TabIndex = 0;
      // 
      // tlpIngterface
      // 
      this.tlpIngterface.ColumnCount = 2;
      this.tlpGlobal.SetColumnSpan(this.tlpIngterface, 2);
      this.tlpIngterface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
      this.tlpIngterface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tlpIngterface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpIngterface.Controls.Add(this.lblBaudrate, 0, 0);
      this.tlpIngterface.Controls.Add(this.lblParity, 0, 1);
      this.tlpIngterface.Controls.Add(this.lblDatabits, 0, 2);
      this.tlpIngterface.Controls.Add(this.lblStopbits, 0, 3);
      this.tlpIngterface.Controls.Add(this.drpBaudrate, 1, 0);
      this.tlpIngterface.Controls.Add(this.drpParity, 1, 1);
      this.tlpIngterface.Controls.Add(this.drpDatenbits, 1, 2);
      this.tlpIngterface.Controls.Add(this.drpStopbits, 1, 3);
      this.tlpIngterface.Location = new System.Drawing.Point(123, 109);
      this.tlpIngterface.Name = "tlpIngterface";
      this.tlpIngterface.RowCount = 5;
      this.tlpIngterface.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpIngterface.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpIngterface.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpIngterface.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpIngterface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpIngterface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpIngterface.Size = new System.Drawing.Size(276, 121);
      this.tlpIngterface.TabIndex = 6;
      // 
      // lblBaudrate
      // 
      this.lblBaudrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblBaudrate.AutoSize = true;
      this.lblBaudrate.Location = new System.Drawing.Point(3, 7);
      this.lblBaudrate.Name = "lblBaudrate";
      this.lblBaudrate.Size = new System.Drawing.Size(65, 13);
      this.lblBaudrate.TabIndex = 0;
      this.lblBaudrate.Text = "lblBaudRate";
      // 
      // lblParity
      // 
      this.lblParity.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblParity.AutoSize = true;
      this.lblParity.Location = new System.Drawing.Point(3, 34);
      this.lblParity.Name = "lblParity";
      this.lblParity.Size = new System.Drawing.Size(43, 13);
      this.lblParity.TabIndex = 0;
      this.lblParity.Text = "lblParity";
      // 
      // lblDatabits
      // 
      this.lblDatabits.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblDatabits.AutoSize = true;
      this.lblDatabits.Location = new System.Drawing.Point(3, 61);
      this.lblDatabits.Name = "lblDatabits";
      this.lblDatabits.Size = new System.Drawing.Size(57, 13);
      this.lblDatabits.TabIndex = 0;
      this.lblDatabits.Text = "lblDataBits";
      // 
      // lblStopbits
      // 
      this.lblStopbits.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblStopbits.AutoSize = true;
      this.lblStopbits.Location = new System.Drawing.Point(3, 88);
      this.lblStopbits.Name = "lblStopbits";
      this.lblStopbits.Size = new System.Drawing.Size(56, 13);
      this.lblStopbits.TabIndex = 0;
      this.lblStopbits.Text = "lblStopBits";
      // 
      // drpBaudrate
      // 
      this.drpBaudrate.Dock = System.Windows.Forms.DockStyle.Fill;
      this.drpBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.drpBaudrate.DropDownWidth = 100;
      this.drpBaudrate.FormattingEnabled = true;
      this.drpBaudrate.Location = new System.Drawing.Point(98, 3);
      this.drpBaudrate.Name = "drpBaudrate";
      this.drpBaudrate.Size = new System.Drawing.Size(175, 21);
      this.drpBaudrate.TabIndex = 0;
      // 
      // drpParity
      // 
      this.drpParity.Dock = System.Windows.Forms.DockStyle.Fill;
      this.drpParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.drpParity.DropDownWidth = 100;
      this.drpParity.FormattingEnabled = true;
      this.drpParity.Location = new System.Drawing.Point(98, 30);
      this.drpParity.Name = "drpParity";
      this.drpParity.Size = new System.Drawing.Size(175, 21);
      this.drpParity.TabIndex = 1;
      // 
      // drpDatenbits
      // 
      this.drpDatenbits.Dock = System.Windows.Forms.DockStyle.Fill;
      this.drpDatenbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.drpDatenbits.DropDownWidth = 100;
      this.drpDatenbits.FormattingEnabled = true;
      this.drpDatenbits.Location = new System.Drawing.Point(98, 57);
      this.drpDatenbits.Name = "drpDatenbits";
      this.drpDatenbits.Size = new System.Drawing.Size(175, 21);
      this.drpDatenbits.TabIndex = 2;
      // 
      // drpStopbits
      // 
      this.drpStopbits.Dock = System.Windows.Forms.DockStyle.Fill;
      this.drpStopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.drpStopbits.DropDownWidth = 100;
      this.drpStopbits.FormattingEnabled = true;
      this.drpStopbits.Location = new System.Drawing.Point(98, 84);
      this.drpStopbits.Name = "drpStopbits";
      this.drpStopbits.Size = new System.Drawing.Size(175, 21);
      this.drpStopbits.TabIndex = 3;
      // 
      // lblPinLength
      // 
      this.lblPinLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblPinLength.AutoSize = true;
      this.lblPinLength.Location = new System.Drawing.Point(3, 59);
      this.lblPinLength.Name = "lblPinLength";
      this.lblPinLength.Size = new System.Drawing.Size(65, 13);
      this.lblPinLength.TabIndex = 7;
      this.lblPinLength.Text = "lblPinLength";
      // 
      // nmPinLength
      // 
      this.nmPinLength.Location = new System.Drawing.Point(123, 56);
      this.nmPinLength.Name = "nmPinLength";
      this.nmPinLength.Size = new System.Drawing.Size(99, 20);
      this.nmPinLength.TabIndex = 2;
      // 
      // lblPinLengthInfo
      // 
      this.lblPinLengthInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblPinLengthInfo.AutoSize = true;
      this.lblPinLengthInfo.Location = new System.Drawing.Point(228, 59);
      this.lblPinLengthInfo.Name = "lblPinLengthInfo";
      this.lblPinLengthInfo.Size = new System.Drawing.Size(83, 13);
      this.lblPinLengthInfo.TabIndex = 8;
      this.lblPinLengthInfo.Text = "lblPinLengthInfo";
      // 
      // edtPrefix
      // 
      this.edtPrefix.Dock = System.Windows.Forms.DockStyle.Fill;
      this.edtPrefix.Location = new System.Drawing.Point(123, 236);
      this.edtPrefix.MaxLength = 10;
      this.edtPrefix.Name = "edtPrefix";
      this.edtPrefix.Size = new System.Drawing.Size(99, 20);
      this.edtPrefix.TabIndex = 10;
      // 
      // lblPrefix
      // 
      this.lblPrefix.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblPrefix.AutoSize = true;
      this.lblPrefix.Location = new System.Drawing.Point(3, 239);
      this.lblPrefix.Name = "lblPrefix";
      this.lblPrefix.Size = new System.Drawing.Size(83, 13);
      this.lblPrefix.TabIndex = 9;
      this.lblPrefix.Text = "lblPrefixOrKeyNr";
      // 
      // chkbxCutPrefix
      // 
      this.chkbxCutPrefix.AutoSize = true;
      this.chkbxCutPrefix.Dock = System.Windows.Forms.DockStyle.Left;
      this.chkbxCutPrefix.Location = new System.Drawing.Point(228, 236);
      this.chkbxCutPrefix.Name = "chkbxCutPrefix";
      this.chkbxCutPrefix.Size = new System.Drawing.Size(97, 20);
      this.chkbxCutPrefix.TabIndex = 13;
      this.chkbxCutPrefix.Text = "chkbxCutPrefix";
      this.chkbxCutPrefix.UseVisualStyleBackColor = true;
      // 
      // lblPrefixKeyNr
      // 
      this.lblPrefixKeyNr.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblPrefixKeyNr.AutoSize = true;
      this.lblPrefixKeyNr.Location = new System.Drawing.Point(3, 269);
      this.lblPrefixKeyNr.Name = "lblPrefixKeyNr";
      this.lblPrefixKeyNr.Size = new System.Drawing.Size(72, 13);
      this.lblPrefixKeyNr.TabIndex = 14;
      this.lblPrefixKeyNr.Text = "lblPrefixKeyNr";
      // 
      // edtPrefixKeyNr
      // 
      this.edtPrefixKeyNr.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.edtPrefixKeyNr.Location = new System.Drawing.Point(123, 266);
      this.edtPrefixKeyNr.MaxLength = 10;
      this.edtPrefixKeyNr.Name = "edtPrefixKeyNr";
      this.edtPrefixKeyNr.Size = new System.Drawing.Size(99, 20);
      this.edtPrefixKeyNr.TabIndex = 15;
      this.edtPrefixKeyNr.TextChanged += new System.EventHandler(this.EdtPrefixKeyNr_TextChanged);
      // 
      // btnCrtKeyNr
      // 
      this.btnCrtKeyNr.Image = ObsaTra.Properties.Resources.Add_On_16px;
      this.btnCrtKeyNr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCrtKeyNr.Location = new System.Drawing.Point(228, 262);
      this.btnCrtKeyNr.Name = "btnCrtKeyNr";
      this.btnCrtKeyNr.Size = new System.Drawing.Size(154, 28);
      this.btnCrtKeyNr.TabIndex = 16;
      this.btnCrtKeyNr.Text = "btnCrtKeyNr";
      this.btnCrtKeyNr.UseVisualStyleBackColor = true;
      this.btnCrtKeyNr.Click += new System.EventHandler(this.BtnCrtKeyNr_Click);
      // 
      // lblProductPreselectionEnabled
      // 
      this.lblProductPreselectionEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblProductPreselectionEnabled.AutoSize = true;
      this.lblProductPreselectionEnabled.Location = new System.Drawing.Point(3, 296);
      this.lblProductPreselectionEnabled.Name = "lblProductPreselectionEnabled";
      this.lblProductPreselectionEnabled.Size = new System.Drawing.Size(114, 13);
      this.lblProductPreselectionEnabled.TabIndex = 17;
      this.lblProductPreselectionEnabled.Text = "lblPreselectionEnabled";
      // 
      // chkbxProductPreselectionEnabled
      // 
      this.chkbxProductPreselectionEnabled.AutoSize = true;
      this.chkbxProductPreselectionEnabled.Dock = System.Windows.Forms.DockStyle.Left;
      this.chkbxProductPreselectionEnabled.Location = new System.Drawing.Point(123, 296);
      this.chkbxProductPreselectionEnabled.Name = "chkbxProductPreselectionEnabled";
      this.chkbxProductPreselectionEnabled.Size = new System.Drawing.Size(15, 14);
      this.chkbxProductPreselectionEnabled.TabIndex = 18;
      this.chkbxProductPreselectionEnabled.UseVisualStyleBackColor = true;
      this.chkbxProductPreselectionEnabled.CheckedChanged += new System.EventHandler(this.ChkbxProductPreselectionEnabled_CheckedChanged);
      // 
      // UcScanner
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this.tlpGlobal);
      this.Name = "UcScanner";
      this.Size = new System.Drawing.Size(474, 344);
      this.tlpGlobal.ResumeLayout(false);
      this.tlpGlobal.PerformLayout();
      this.tlpIngterface.ResumeLayout(false);
      this.tlpIngterface.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmPinLength)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// Designer container released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ComboBox drpScannerTyp;
    private System.Windows.Forms.Label lblTyp;
    private System.Windows.Forms.Label lblDescription;
    private System.Windows.Forms.ComboBox drpSerialInterface;
    private System.Windows.Forms.Label lblInterface;
    private System.Windows.Forms.TextBox edtDescription;
    private System.Windows.Forms.TableLayoutPanel tlpGlobal;
    /// <summary>
    /// Serial settings panel, shown only while the chosen interface is serial.
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel tlpIngterface;
    private System.Windows.Forms.Label lblBaudrate;
    private System.Windows.Forms.Label lblParity;
    private System.Windows.Forms.Label lblDatabits;
    private System.Windows.Forms.Label lblStopbits;
    private System.Windows.Forms.ComboBox drpBaudrate;
    private System.Windows.Forms.ComboBox drpParity;
    private System.Windows.Forms.ComboBox drpDatenbits;
    private System.Windows.Forms.ComboBox drpStopbits;
    private System.Windows.Forms.Label lblPinLength;
    private System.Windows.Forms.NumericUpDown nmPinLength;
    private System.Windows.Forms.Label lblPinLengthInfo;
    private System.Windows.Forms.Label lblPrefix;
    private System.Windows.Forms.TextBox edtPrefix;
    private System.Windows.Forms.CheckBox chkbxCutPrefix;
    private System.Windows.Forms.Label lblPrefixKeyNr;
    private System.Windows.Forms.TextBox edtPrefixKeyNr;
    private System.Windows.Forms.Button btnCrtKeyNr;
    private System.Windows.Forms.Label lblProductPreselectionEnabled;
    /// <summary>
    /// Checked means product preselection is disabled.
    /// </summary>
    private System.Windows.Forms.CheckBox chkbxProductPreselectionEnabled;
    #endregion
  }
}
