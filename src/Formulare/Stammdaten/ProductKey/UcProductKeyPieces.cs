/*
 * A WinForms user control that edits one product key's settings: article, price or price group,
 * additional text, start key, credit automode, restrictions, staff and breakfast flags and scale.
 * It also shows a grid of additional valid articles, each with a piece count. All values are read
 * from the KeyComponentsAssembly held by a shared ProductKeyHelperUc, and most input events are
 * forwarded to that helper. SetData fills the controls, builds the grid and takes a snapshot of
 * the starting values in a FormComponentTracker before it attaches the helper's handlers.
 * CheckFormComponendTracker later hands the current key values to that tracker so it can compare
 * them with the snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Desktop;
using ObsaTra.Model.Mux;
using ObsaTra.Properties;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
  // Bereich für Key-Einstellungen mit zusätzlich gültigen Artikeln
  public class UcProductKeyPieces : UserControl, IProductKeyStateView
  {
    /// <summary>
    /// Supplies the full article list for the selection dialog and receives MarkAsKnown for each
    /// article picked there.
    /// </summary>
    private DrinkArticleCtl drinkArticleCtl;
    private KeyCtl keyCtl;
    /// <summary>
    /// Stays null until InitFormComponendTracker finds a key, and it is set back to null in
    /// DisposeUc. CheckFormComponendTracker and HighlightInvalidControls return early while it is
    /// null.
    /// </summary>
    private FormComponentTracker formComponentTracker;
    /// <summary>
    /// The helper bound by the latest SetData call. DisposeUc and the next SetData detach this
    /// helper's handlers, so it must always be the helper that was actually attached.
    /// </summary>
    private ProductKeyHelperUc productKeyHelperUc;

    /// <summary>
    /// InitData replaces this with a new list on every SetData call, and InitAdditionalArticlesGrid
    /// then binds the grid to the new list. LoadAdditionalArticles fills it with wrappers around
    /// the assembly's entries.
    /// </summary>
    private BindingList<GridAdditionalValidArticle> additionalArticlesBindingList;

    /// <summary>
    /// Column positions follow the order set in InitAdditionalArticlesGrid: 0 RowID, 1 KeyId, 2
    /// article name, 3 PLU, 4 pieces, 5 delete button. If columns are added or reordered there,
    /// both indexes must change with them, or clicks will trigger the wrong action.
    /// </summary>
    private readonly int indexAdditionalArticleName = 2;
    private readonly int indexAdditionalArticleDelete = 5;

    // Initialisierung der Windows Komponenten
    public UcProductKeyPieces(ProductKeyHelperUc argProductKeyHelperUc)
    {
      // Must run first, because every later step reads or writes the controls it creates.
      InitializeComponent();

      FormUtils.SetMainFrameMidScheme(tlpKeyBaseData);
      FormUtils.SetMainFrameMidColor(this);
      // The helper decides how the price text box and the price group dropdown are arranged in the
      // layout table.
      argProductKeyHelperUc.SwitchPriceAndPriceGroup(tlpKeyBaseData, edtPrice, drpPriceGroup);

      SetData(argProductKeyHelperUc);

      // The label shows the control's own name but starts hidden.
      lblThis.Text = Name;
      lblThis.Visible = false;
    }

    public void SetData(ProductKeyHelperUc productKeyHelperUc)
    {
      // SetData can run again on an existing panel, so the handlers of the helper stored earlier
      // are detached first. Without this, every further call would add the same handler once more
      // and each change would reach the helper several times.
      if (this.productKeyHelperUc != null)
      {
        // Handlers are removed from the previously stored helper, not the one passed in, because
        // only the old one was subscribed.
        DetachEventHandlers(this.productKeyHelperUc);
      }

      // InitData must come first: InitData stores the helper in the field, and FillDrpScale,
      // ApplyStateToView and CrtUcAdditionalData read it from there.
      InitData(productKeyHelperUc);
      InitUc(productKeyHelperUc);

      // The price group dropdown is filled here so that SetAssemblyData can then select the key's
      // current group in it.
      productKeyHelperUc.FillDrpPriceGroup(drpPriceGroup);

      SetAssemblyData(productKeyHelperUc);

      // Runs after SetAssemblyData, because it needs drpStartKey to be filled already before it
      // enables the box and reselects the start key.
      ApplyStateToView();

      // PoolList
      CrtUcAdditionalData();

      // The snapshot is taken once the controls show the key's values, so it holds the starting
      // state that later checks compare against.
      InitFormComponendTracker();
      // Attached last, so the values set in code above do not reach the helper's change handlers.
      AttachEventHandlers(productKeyHelperUc);
      // Labels are set on every call; the button text also includes the helper's current
      // changed-info text.
      TranslateComponent(productKeyHelperUc);
    }

    // ------------------------------
    // ---Additional Articles
    // -----------------------


    private void CrtUcAdditionalData()
    {
      // spaltenuerschriften des grid werden initalisiert !!!
      InitAdditionalArticlesGrid();
      // hier die Verknüpfung der Daten zum DB-Objekt
      LoadAdditionalArticles(productKeyHelperUc.KeyComponentsAssembly);
    }

    /// <summary>
    /// Rebuilds the grid columns from scratch each time. AutoGenerateColumns is off, so only the
    /// six columns added here appear, and Columns.Clear also removes the designer's column1.
    /// </summary>
    private void InitAdditionalArticlesGrid()
    {
      dtgrdAdditionalValidArticles.AutoGenerateColumns = false;
      // The data source is detached before the columns are cleared and is bound again only after
      // the new columns exist.
      dtgrdAdditionalValidArticles.DataSource = null;
      dtgrdAdditionalValidArticles.Columns.Clear();

      // RowId
      dtgrdAdditionalValidArticles.Columns.Add(
          FormUtils.NewTextBox("RowID", "RowID", 50));
      // KeyId
      dtgrdAdditionalValidArticles.Columns.Add(
          FormUtils.NewTextBox("ID", "KeyId", 50));

      dtgrdAdditionalValidArticles.Columns.Add(
          FormUtils.NewTextBox(Ausgabetexte.DrinkArticle, "DrinkArticle_Name", 120));
      // PLU
      dtgrdAdditionalValidArticles.Columns.Add(
      FormUtils.NewTextBox(Ausgabetexte.Plu, "DrinkArticle_Plu", 50));

      // Anzahl
      dtgrdAdditionalValidArticles.Columns.Add(FormUtils.NewComboBox(
          Ausgabetexte.Count, "Pieces", MuxKey.GetCupCountSelection(), 90));

      // Button Löschen
      dtgrdAdditionalValidArticles.Columns.Add(
        FormUtils.NewImageButton(50, Resources.Delete_On_16px, Ausgabetexte.Delete, DataGridViewImageCellLayout.Normal));

      // RowInd und keyInd ausgeblendet
      dtgrdAdditionalValidArticles.Columns[0].Visible = false;
      // RowID and KeyId stay bound but are hidden, so the visible column indexes still count them.
      dtgrdAdditionalValidArticles.Columns[1].Visible = false;

      dtgrdAdditionalValidArticles.DataSource = additionalArticlesBindingList;


      // Removing the handler before adding it means repeated calls through SetData leave exactly
      // one subscription.
      dtgrdAdditionalValidArticles.CurrentCellDirtyStateChanged -=
        DtgrdAdditionalValidArticles_CurrentCellDirtyStateChanged;
      dtgrdAdditionalValidArticles.CurrentCellDirtyStateChanged +=
        DtgrdAdditionalValidArticles_CurrentCellDirtyStateChanged;
    }

    /// <summary>
    /// A combo box cell normally commits its value only when the cell loses focus. Committing while
    /// it is dirty passes the chosen piece count to the bound row as soon as it is selected.
    /// </summary>
    private void DtgrdAdditionalValidArticles_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
      // the right way to handle the Datagridview.columns.ComboBox.SelectedIndex
      if (dtgrdAdditionalValidArticles.IsCurrentCellDirty &&
          (dtgrdAdditionalValidArticles.CurrentCell) is DataGridViewComboBoxCell)
      {
        dtgrdAdditionalValidArticles.CommitEdit(DataGridViewDataErrorContexts.Commit);
      }
    }

    /// <summary>
    /// Clears the list and refills it, skipping entries whose DeleteMeFlag is set. For example,
    /// three assembly entries with one flagged produce two grid rows. Flagged entries stay in the
    /// assembly list.
    /// </summary>
    private void LoadAdditionalArticles(KeyComponentsAssembly keyComponentsAssembly)
    {
      additionalArticlesBindingList.Clear();
      foreach (AdditionalValidArticle someOne in keyComponentsAssembly.AdditionalValidArticles)
      {
        if (!someOne.DeleteMeFlag)
          additionalArticlesBindingList.Add(new GridAdditionalValidArticle(someOne));
      }
    }

    private void BtnAddAdditionalArt_Click(object sender, EventArgs e)
    {
      // A new row starts with a placeholder article; the user replaces it by clicking the article
      // name cell.
      DrinkArticle artPlaceholder = DrinkArticle.CreateNewArticlePlaceholder();

      AdditionalValidArticle newValidArticle =
        new AdditionalValidArticle(productKeyHelperUc.KeyComponentsAssembly.Key.ModuleNr);

      // setze Parent
      newValidArticle.SetKey(productKeyHelperUc.KeyComponentsAssembly.Key);

      newValidArticle.SetDrinkArticle(artPlaceholder);
      // The entry is added to the assembly's list, and the grid is then reloaded from that list,
      // so the new row appears where it sits in the list.
      productKeyHelperUc.KeyComponentsAssembly.AdditionalValidArticles.Add(newValidArticle);

      LoadAdditionalArticles(productKeyHelperUc.KeyComponentsAssembly);
    }

    /// <summary>
    /// A RowIndex of -1 (a header click) is ignored. The action depends on the current cell's
    /// column, not on e.ColumnIndex.
    /// </summary>
    private void DtgrdAdditionalValidArticles_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex >= 0 &&
        dtgrdAdditionalValidArticles.CurrentRow != null &&
        dtgrdAdditionalValidArticles.CurrentCell != null)
      {
        // Button Löschfunktion
        if (dtgrdAdditionalValidArticles.CurrentCell.ColumnIndex == indexAdditionalArticleDelete)
        {
          GridAdditionalValidArticle gridValidArticle =
            (GridAdditionalValidArticle)dtgrdAdditionalValidArticles.CurrentRow.DataBoundItem;

          // Deleting only sets the flag; the entry stays in AdditionalValidArticles, and the
          // reload that follows hides its row.
          gridValidArticle.GetAdditionalArticle().DeleteMeFlag = true;
          LoadAdditionalArticles(productKeyHelperUc.KeyComponentsAssembly);
        }
        else if (dtgrdAdditionalValidArticles.CurrentCell.ColumnIndex == indexAdditionalArticleName)
        {
          // Wenn auf "Articel" geklickt wird öffnet sich ein Dialog zur Articelauswahl
          List<DrinkArticle> skipedDrinkArticles = new List<DrinkArticle>();

          Key key = productKeyHelperUc.KeyComponentsAssembly.Key;
          // The key's own main article is passed as the skip list for the dialog.
          if (key != null) skipedDrinkArticles.Add(key.DrinkArticle);

          FrmSelectArticle frmSelectArticle =
            new FrmSelectArticle(Ausgabetexte.DrinkArticle,
            drinkArticleCtl.GetDrinkArticles(), skipedDrinkArticles,
            SelectArtikelFormParmFactory.Instance.GetArtikelFormParmDevice());

          // Dialog wird angezeigt, der ausgewählte DrinkArticle wird
          // der Zeile zugewiesen

          if (frmSelectArticle.ShowDialog() == DialogResult.OK &&
              frmSelectArticle.GetSelectedDrinkArticle() != null)
          {
            DrinkArticle selectedDrinkArticle =
                DrinkArticle.Clone(frmSelectArticle.GetSelectedDrinkArticle());

            drinkArticleCtl.MarkAsKnown(selectedDrinkArticle);

            GridAdditionalValidArticle gridValidArticle =
              (GridAdditionalValidArticle)
                dtgrdAdditionalValidArticles.CurrentRow.DataBoundItem;
            // The article is set both on the grid wrapper and on the underlying
            // AdditionalValidArticle. InvalidateRow then repaints the row so the name and PLU show
            // the new article.
            gridValidArticle.SetNewDrinkArticle(selectedDrinkArticle);
            gridValidArticle.GetAdditionalArticle().SetDrinkArticle(selectedDrinkArticle);

            dtgrdAdditionalValidArticles.InvalidateRow(
              dtgrdAdditionalValidArticles.CurrentRow.Index);
          }

          // Runs after every dialog result, including cancel.
          frmSelectArticle.Dispose();
        }
      }
    }

    // Initialisierung der Workingdata
    private void InitData(ProductKeyHelperUc argProductKeyHelper)
    {
      productKeyHelperUc = argProductKeyHelper;
      // Both controllers come from the shared data loader on every SetData call.
      drinkArticleCtl = DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl();
      keyCtl = DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl(null);

      // PoolList
      additionalArticlesBindingList = new BindingList<GridAdditionalValidArticle>();
    }

    private void InitUc(ProductKeyHelperUc productKeyHelper)
    {
    }

    // Deinitialisierung Workingdata
    private void DisposeUc()
    {
      // Removes the handlers of the helper that SetData attached last.
      DetachEventHandlers(productKeyHelperUc);

      if (formComponentTracker != null)
      {
        formComponentTracker = null;
      }
    }

    // Verknüpfung Objekt Eignenschaften mitd en Compoenenten
    private void AttachEventHandlers(ProductKeyHelperUc productKeyHelperUc)
    {
      // Every subscription here must have a matching removal in DetachEventHandlers. Otherwise a
      // rerun of SetData would leave that handler attached twice and each change would reach the
      // helper twice.
      btnEditArticle.Click += productKeyHelperUc.BtnEditArticle_Click;
      btnDrinkArticle.Click += productKeyHelperUc.BtnSelectArticle_Click;
      edtPrice.TextChanged += productKeyHelperUc.EdtPrice_TextChange;
      drpPriceGroup.SelectedIndexChanged += productKeyHelperUc.DrpPriceGroup_SelectedIndexChanged;
      edtAdditionalText.TextChanged += productKeyHelperUc.EdtAdditionalText_TextChange;
      drpStartKey.SelectedIndexChanged += productKeyHelperUc.DrpStartKey_SelectedIndexChanged;
      drpCreditAutomode.SelectedIndexChanged += productKeyHelperUc.DrpCreditAutomode_SelectedIndexChanged;
      drpRestrictions.SelectedIndexChanged += productKeyHelperUc.DrpRestrictions_SelectedIndexChanged;
      chkStaffAllowed.CheckedChanged += productKeyHelperUc.ChkStaffAllowed_CheckedChanged;
      chkBreakfastAllowed.CheckedChanged += productKeyHelperUc.ChkBreakfastAllowed_CheckedChanged;
      drpScale.SelectedIndexChanged += productKeyHelperUc.DrpContainer_SelectedIndexChanged;
      btnAdditionalSettings.Click += productKeyHelperUc.BtnAdditionalSettings_Click;
    }

    // Clear der Verbindung von Objekt Eignenschaften mit den Compoenenten
    private void DetachEventHandlers(ProductKeyHelperUc productKeyHelperUc)
    {
      // Must list the same events and handlers as AttachEventHandlers.
      btnEditArticle.Click -= productKeyHelperUc.BtnEditArticle_Click;
      btnDrinkArticle.Click -= productKeyHelperUc.BtnSelectArticle_Click;

      edtPrice.TextChanged -= productKeyHelperUc.EdtPrice_TextChange;
      drpPriceGroup.SelectedIndexChanged -= productKeyHelperUc.DrpPriceGroup_SelectedIndexChanged;
      edtAdditionalText.TextChanged -= productKeyHelperUc.EdtAdditionalText_TextChange;
      drpStartKey.SelectedIndexChanged -= productKeyHelperUc.DrpStartKey_SelectedIndexChanged;
      drpCreditAutomode.SelectedIndexChanged -= productKeyHelperUc.DrpCreditAutomode_SelectedIndexChanged;
      drpRestrictions.SelectedIndexChanged -= productKeyHelperUc.DrpRestrictions_SelectedIndexChanged;
      chkStaffAllowed.CheckedChanged -= productKeyHelperUc.ChkStaffAllowed_CheckedChanged;
      chkBreakfastAllowed.CheckedChanged -= productKeyHelperUc.ChkBreakfastAllowed_CheckedChanged;
      drpScale.SelectedIndexChanged -= productKeyHelperUc.DrpContainer_SelectedIndexChanged;
      btnAdditionalSettings.Click -= productKeyHelperUc.BtnAdditionalSettings_Click;
    }

    // Deklaration der Darstellungen zu den Compoenenten
    private void SetAssemblyData(ProductKeyHelperUc productKeyHelperUc)
    {
      // keyData.Key is dereferenced below without a null check, so a key must be present before
      // this runs.
      KeyComponentsAssembly keyData = productKeyHelperUc.KeyComponentsAssembly;

      productKeyHelperUc.SetDrinkArticle(btnDrinkArticle, null, keyData.Key.DrinkArticle);

      // The integer from GetPrice is formatted by Util.CentToCurrencyString for display.
      edtPrice.Text = Util.CentToCurrencyString(keyData.Key.GetPrice(), true);
      productKeyHelperUc.SetDrpPriceGroup(drpPriceGroup, keyData.Key.PriceGroup);
      productKeyHelperUc.SetAdditionalText(edtAdditionalText, keyData);
      // The start key list is filled for the assembly's ActModuleNr before the current start key
      // is selected in it.
      productKeyHelperUc.FillDrpStartKey(drpStartKey, keyData.ActModuleNr);
      productKeyHelperUc.SettDrpStartKey(drpStartKey, keyData.GetStartKey());

      // Each dropdown is filled before its value is set; restrictions are passed as an int.
      productKeyHelperUc.FillCreditAutomode(drpCreditAutomode);
      productKeyHelperUc.SettCreditAutomode(drpCreditAutomode, keyData.Key.CreditAutomode);

      productKeyHelperUc.FillRestrictions(drpRestrictions);
      productKeyHelperUc.SettRestrictions(drpRestrictions, (int)keyData.Key.Restrictions);

      chkStaffAllowed.Checked = keyData.Key.StaffAllowed;

      chkBreakfastAllowed.Checked = keyData.Key.BreakfastAllowed;

      FillDrpScale(drpScale);
    }

    /// <summary>
    /// The combo ends up with at most one item: the scale the scale controller returns for the key,
    /// if any. If that scale has a door, the door's DisplayMember is appended to the item's name,
    /// so scale "A" with door "B" shows "A B". If no scale is found, the box stays empty with
    /// nothing selected.
    /// </summary>
    internal void FillDrpScale(ComboBox comboBox)
    {
      comboBox.Items.Clear();

      Scale scale = DataLoaderFactory.Instance.GetDataLoader().GetScaleCtl()
          .GetScale(productKeyHelperUc.KeyComponentsAssembly.Key);

      if (scale != null)
      {
        Scale item = Model.Data.Scale.Clone(scale);
        if (scale.ScaleDoor != null)
          item.Name += " " + scale.ScaleDoor.DisplayMember;

        comboBox.Items.Add(item);

        comboBox.SelectedItem = item;
      }
      // Each item is displayed through its DisplayMember property.
      comboBox.DisplayMember = "DisplayMember";
    }

    /// <summary>
    /// Part of IProductKeyStateView. The start key box is enabled only when MuxKey allows it for
    /// the tap key's StartStopBehaviour, and the selection is then set again from the assembly.
    /// </summary>
    public void ApplyStateToView()
    {
      TapKey tapKey = productKeyHelperUc.KeyComponentsAssembly.GetTapKey();
      drpStartKey.Enabled = MuxKey.StartKeyEnabled(tapKey.StartStopBehaviour);

      productKeyHelperUc.SettDrpStartKey(drpStartKey, productKeyHelperUc.KeyComponentsAssembly.GetStartKey());
    }

    private void TranslateComponent(ProductKeyHelperUc productKeyHelperUc)
    {
      lblDrinkArticle.Text = Ausgabetexte.Article;
      lblStartKey.Text = Ausgabetexte.StartKey;
      lblCreditAutomode.Text = Ausgabetexte.CreditAutomode;
      lblStaffAllowed.Text = Ausgabetexte.StaffAllowed;
      lblBreakfastAllowed.Text = Ausgabetexte.BreakfastAllowed;
      lblRestrictions.Text = Ausgabetexte.Restrictions;
      lblPrice.Text = Ausgabetexte.Price;
      lblAdditionalText.Text = Ausgabetexte.AdditionalText;
      // The helper's changed-info text follows the caption after four spaces.
      btnAdditionalSettings.Text = Ausgabetexte.AdditionalSettings + "    " + productKeyHelperUc.GetAdditionalParamsChangedInfo();

      lblAdditionalSettings.Text = Ausgabetexte.AdditionalSettings;

      lblScale.Text = Ausgabetexte.FormConnectorEnum_SCALES;

      // Pool
      btnAddAdditionalArt.Text = Ausgabetexte.AdditionalValidArticles;
    }

    /// <summary>
    /// Does nothing when the key has no scale. Otherwise it opens a dependency dialog for that
    /// scale and disposes it when closed.
    /// </summary>
    private void BtnScaleDependence_Click(object sender, EventArgs e)
    {
      Key key = productKeyHelperUc.KeyComponentsAssembly.Key;
      if (key.Scale != null)
      {
        using (FrmDepenc depForm = new FrmDepenc(Model.Data.Scale.CrtConstructionDependencies(key.Scale)))
        {
          depForm.ShowDialog();
        }
      }
    }

    /// <summary>
    /// Records each tracked control together with its label and the key's current value. Objects go
    /// through ToTechStringOrEmpty so they compare as strings. If there is no assembly or no key,
    /// no tracker is created and later checks do nothing.
    /// </summary>
    public void InitFormComponendTracker()
    {
      KeyComponentsAssembly keyData = productKeyHelperUc.KeyComponentsAssembly;

      if (keyData == null || keyData.Key == null)
      {
        return;
      }

      formComponentTracker = new FormComponentTracker();

      formComponentTracker.InitComponentString(
          btnDrinkArticle,
          lblDrinkArticle,
          Util.ToTechStringOrEmpty(keyData.Key.DrinkArticle));

      formComponentTracker.InitComponentInt(
          edtPrice,
          lblPrice,
          keyData.Key.GetPrice());

      formComponentTracker.InitComponentString(
          edtAdditionalText,
          lblAdditionalText,
          keyData.Key.Description);

      formComponentTracker.InitComponentString(
          drpStartKey,
          lblStartKey,
          Util.ToTechStringOrEmpty(keyData.GetStartKey()));

      formComponentTracker.InitComponentInt(
    drpCreditAutomode,
    lblCreditAutomode,
    (int)keyData.Key.CreditAutomode);

      formComponentTracker.InitComponentInt(
          drpRestrictions,
          lblRestrictions,
          (int)keyData.Key.Restrictions);

      formComponentTracker.InitComponentBool(
          chkStaffAllowed,
          lblStaffAllowed,
          keyData.Key.StaffAllowed);

      formComponentTracker.InitComponentBool(
          chkBreakfastAllowed,
          lblBreakfastAllowed,
          keyData.Key.BreakfastAllowed);

      formComponentTracker.InitComponentString(
          drpScale,
          lblScale,
          Util.ToTechStringOrEmpty(keyData.Key.Scale));

      // The additional settings entry has no control of its own, only its label and the value the
      // helper reports.
      formComponentTracker.InitComponentInt(
          null,
          lblAdditionalSettings,
          productKeyHelperUc.GetAdditionalSettingsValue());
    }

    /// <summary>
    /// Hands the key's current values to the tracker, paired with the same control and label used
    /// when the snapshot was taken. Keep this list in step with InitFormComponendTracker.
    /// </summary>
    public void CheckFormComponendTracker()
    {
      if (formComponentTracker == null)
      {
        return;
      }

      KeyComponentsAssembly keyData = productKeyHelperUc.KeyComponentsAssembly;

      formComponentTracker.SetColorIfChangedString(
          btnDrinkArticle,
          lblDrinkArticle,
          Util.ToTechStringOrEmpty(keyData.Key.DrinkArticle));

      formComponentTracker.SetColorIfChangedString(
          edtAdditionalText,
          lblAdditionalText,
          keyData.Key.Description);

      formComponentTracker.SetColorIfChangedInt(
          edtPrice,
          lblPrice,
          keyData.Key.GetPrice());

      formComponentTracker.SetColorIfChangedString(
          edtAdditionalText,
          lblAdditionalText,
          keyData.Key.Description);

      formComponentTracker.SetColorIfChangedString(
          drpStartKey,
          lblStartKey,
          Util.ToTechStringOrEmpty(keyData.GetStartKey()));

      formComponentTracker.SetColorIfChangedInt(
          drpCreditAutomode,
          lblCreditAutomode,
          (int)keyData.Key.CreditAutomode);

      formComponentTracker.SetColorIfChangedInt(
          drpRestrictions,
          lblRestrictions,
          (int)keyData.Key.Restrictions);

      formComponentTracker.SetColorIfChangedBool(
          chkStaffAllowed,
          lblStaffAllowed,
          keyData.Key.StaffAllowed);

      formComponentTracker.SetColorIfChangedBool(
          chkBreakfastAllowed,
          lblBreakfastAllowed,
          keyData.Key.BreakfastAllowed);

      formComponentTracker.SetColorIfChangedString(
          drpScale,
          lblScale,
          Util.ToTechStringOrEmpty(keyData.Key.Scale));

      // Only the label is given for the additional settings entry, matching the null control
      // recorded at init.
      formComponentTracker.SetColorIfChangedInt(
          lblAdditionalSettings,
          productKeyHelperUc.GetAdditionalSettingsValue());
    }

    /// <summary>
    /// Passes the message container to the tracker; does nothing if no tracker exists.
    /// </summary>
    public void HighlightInvalidControls(SscMessageContainer sscMessageContainer)
    {
      if (formComponentTracker == null)
      {
        return;
      }

      formComponentTracker.HighlightInvalidControls(sscMessageContainer);
    }

    /// <summary>
    /// Stores the split position through FormUtils into Settings.Default.SplitterDistanceContainer
    /// whenever the splitter moves.
    /// </summary>
    private void SplitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
    {
      // Save the multiplier so it can be restored later

      FormUtils.SaveSplitterRatio(
        splitContainer1,
        (value) => Settings.Default.SplitterDistanceContainer = value);
    }

    /// <summary>
    /// Restores the saved split position from the same setting when the control loads.
    /// </summary>
    private void UcProductContainer_Load(object sender, EventArgs e)
    {
      FormUtils.RestoreSplitterDistance(
        splitContainer1,
        () => Settings.Default.SplitterDistanceContainer);
    }

    /// <summary>
    /// Fills the container's own painted area black, which shows as the bar between the two panels.
    /// </summary>
    private void SplitContainer1_Paint(object sender, PaintEventArgs e)
    {
      using (var brush = new SolidBrush(Color.Black))
      {
        e.Graphics.FillRectangle(brush, e.ClipRectangle);
      }
    }

    /// <summary>
    /// Reports success without writing anything here; the grid actions above change the assembly's
    /// objects directly.
    /// </summary>
    bool IProductKeyStateView.SaveData()
    {
      return true;
    }

    /// <summary>
    /// DisposeUc runs whether disposing is true or false, detaching the helper's handlers before
    /// the components are released.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      DisposeUc();
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private IContainer components = null;
    private SplitContainer splitContainer1;
    private TableLayoutPanel tlpKeyBaseData;
    private CheckBox chkStaffAllowed;
    private Label lblStaffAllowed;
    private Label lblRestrictions;
    private Label lblCreditAutomode;
    private ComboBox drpCreditAutomode;
    private ComboBox drpRestrictions;
    private Button btnDrinkArticle;
    private Button btnEditArticle;
    private Label lblDrinkArticle;
    private TextBox edtPrice;
    private TextBox edtAdditionalText;
    private Label lblPrice;
    private Label lblAdditionalText;
    private Label lblStartKey;
    private ComboBox drpStartKey;
    private Label lblScale;
    private ComboBox drpScale;
    private CheckBox chkBreakfastAllowed;
    private Label lblBreakfastAllowed;
    private Button btnScaleDependence;
    private Label lblThis;
    private Panel pnlAdditionalData;
    private Label label1;
    private ComboBox drpPriceGroup;
    private Label lblAdditionalSettings;
    private Button btnAdditionalSettings;
    private DataGridView dtgrdAdditionalValidArticles;
    private DataGridViewTextBoxColumn column1;
    private Panel pnlPoolHeader;
    private Button btnAddAdditionalArt;

    /// <summary>
    /// Designer layout: a horizontal split with the key fields table on top and, below it, a header
    /// holding the add button above the articles grid. Events wired here belong to this control
    /// itself, while the helper's events are wired in AttachEventHandlers. The column1 placeholder
    /// is removed at runtime when InitAdditionalArticlesGrid clears the columns.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(UcProductKeyPieces));
      splitContainer1 = new SplitContainer();
      tlpKeyBaseData = new TableLayoutPanel();
      chkStaffAllowed = new CheckBox();
      lblStaffAllowed = new Label();
      lblRestrictions = new Label();
      lblCreditAutomode = new Label();
      drpCreditAutomode = new ComboBox();
      drpRestrictions = new ComboBox();
      btnDrinkArticle = new Button();
      drpStartKey = new ComboBox();
      lblThis = new Label();
      drpPriceGroup = new ComboBox();
      lblAdditionalSettings = new Label();
      btnAdditionalSettings = new Button();
      lblBreakfastAllowed = new Label();
      chkBreakfastAllowed = new CheckBox();
      lblDrinkArticle = new Label();
      btnEditArticle = new Button();
      lblPrice = new Label();
      edtPrice = new TextBox();
      lblAdditionalText = new Label();
      lblStartKey = new Label();
      edtAdditionalText = new TextBox();
      lblScale = new Label();
      drpScale = new ComboBox();
      btnScaleDependence = new Button();
      pnlAdditionalData = new Panel();
      dtgrdAdditionalValidArticles = new DataGridView();
      column1 = new DataGridViewTextBoxColumn();
      pnlPoolHeader = new Panel();
      btnAddAdditionalArt = new Button();
      label1 = new Label();
      ((ISupportInitialize)splitContainer1).BeginInit();
      splitContainer1.Panel1.SuspendLayout();
      splitContainer1.Panel2.SuspendLayout();
      splitContainer1.SuspendLayout();
      tlpKeyBaseData.SuspendLayout();
      pnlAdditionalData.SuspendLayout();
      ((ISupportInitialize)dtgrdAdditionalValidArticles).BeginInit();
      pnlPoolHeader.SuspendLayout();
      SuspendLayout();
      //
      // splitContainer1
      //
      splitContainer1.Dock = DockStyle.Fill;
      splitContainer1.Location = new Point(0, 0);
      splitContainer1.Name = "splitContainer1";
      splitContainer1.Orientation = Orientation.Horizontal;
      splitContainer1.Panel1.Controls.Add(tlpKeyBaseData);
      splitContainer1.Panel2.Controls.Add(pnlAdditionalData);
      splitContainer1.Size = new Size(1254, 616);
      splitContainer1.SplitterDistance = 216;
      splitContainer1.SplitterWidth = 3;
      splitContainer1.TabIndex = 2;
      splitContainer1.Paint += new PaintEventHandler(SplitContainer1_Paint);
      splitContainer1.SplitterMoved += new SplitterEventHandler(SplitContainer1_SplitterMoved);
      //
      // tlpKeyBaseData
      //
      tlpKeyBaseData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      tlpKeyBaseData.ColumnCount = 15;
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 68F));
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 148F));
      tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 371F));
      tlpKeyBaseData.Controls.Add(chkStaffAllowed, 9, 3);
      tlpKeyBaseData.Controls.Add(lblStaffAllowed, 8, 3);
      tlpKeyBaseData.Controls.Add(lblRestrictions, 8, 1);
      tlpKeyBaseData.Controls.Add(lblCreditAutomode, 8, 0);
      tlpKeyBaseData.Controls.Add(drpCreditAutomode, 9, 0);
      tlpKeyBaseData.Controls.Add(drpRestrictions, 9, 1);
      tlpKeyBaseData.Controls.Add(btnDrinkArticle, 1, 0);
      tlpKeyBaseData.Controls.Add(drpStartKey, 1, 4);
      tlpKeyBaseData.Controls.Add(lblThis, 13, 0);
      tlpKeyBaseData.Controls.Add(drpPriceGroup, 1, 1);
      tlpKeyBaseData.Controls.Add(lblAdditionalSettings, 8, 6);
      tlpKeyBaseData.Controls.Add(btnAdditionalSettings, 9, 6);
      tlpKeyBaseData.Controls.Add(lblBreakfastAllowed, 8, 4);
      tlpKeyBaseData.Controls.Add(chkBreakfastAllowed, 9, 4);
      tlpKeyBaseData.Controls.Add(lblDrinkArticle, 0, 0);
      tlpKeyBaseData.Controls.Add(btnEditArticle, 3, 0);
      tlpKeyBaseData.Controls.Add(lblPrice, 0, 1);
      tlpKeyBaseData.Controls.Add(edtPrice, 2, 1);
      tlpKeyBaseData.Controls.Add(lblAdditionalText, 0, 3);
      tlpKeyBaseData.Controls.Add(lblStartKey, 0, 4);
      tlpKeyBaseData.Controls.Add(edtAdditionalText, 1, 3);
      tlpKeyBaseData.Controls.Add(lblScale, 0, 6);
      tlpKeyBaseData.Controls.Add(drpScale, 1, 6);
      tlpKeyBaseData.Controls.Add(btnScaleDependence, 3, 6);
      tlpKeyBaseData.Dock = DockStyle.Fill;
      tlpKeyBaseData.Location = new Point(0, 0);
      tlpKeyBaseData.Name = "tlpKeyBaseData";
      tlpKeyBaseData.Padding = new Padding(3, 0, 0, 0);
      tlpKeyBaseData.RowCount = 10;
      tlpKeyBaseData.RowStyles.Add(new RowStyle());
      tlpKeyBaseData.RowStyles.Add(new RowStyle());
      tlpKeyBaseData.RowStyles.Add(new RowStyle());
      tlpKeyBaseData.RowStyles.Add(new RowStyle());
      tlpKeyBaseData.RowStyles.Add(new RowStyle());
      tlpKeyBaseData.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      tlpKeyBaseData.RowStyles.Add(new RowStyle());
      tlpKeyBaseData.RowStyles.Add(new RowStyle());
      tlpKeyBaseData.RowStyles.Add(new RowStyle());
      tlpKeyBaseData.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
      tlpKeyBaseData.Size = new Size(1254, 216);
      tlpKeyBaseData.TabIndex = 2;
      //
      // chkStaffAllowed
      //
      chkStaffAllowed.Anchor = AnchorStyles.Left;
      chkStaffAllowed.AutoSize = true;
      chkStaffAllowed.Location = new Point(582, 63);
      chkStaffAllowed.Name = "chkStaffAllowed";
      chkStaffAllowed.Size = new Size(15, 14);
      chkStaffAllowed.TabIndex = 3;
      chkStaffAllowed.UseVisualStyleBackColor = true;
      //
      // lblStaffAllowed
      //
      lblStaffAllowed.Anchor = AnchorStyles.Left;
      lblStaffAllowed.AutoSize = true;
      lblStaffAllowed.Location = new Point(475, 63);
      lblStaffAllowed.Name = "lblStaffAllowed";
      lblStaffAllowed.Size = new Size(76, 13);
      lblStaffAllowed.TabIndex = 89;
      lblStaffAllowed.Text = "lblStaffAllowed";
      //
      // lblRestrictions
      //
      lblRestrictions.Anchor = AnchorStyles.Left;
      lblRestrictions.AutoSize = true;
      lblRestrictions.Location = new Point(475, 37);
      lblRestrictions.Name = "lblRestrictions";
      lblRestrictions.Size = new Size(88, 13);
      lblRestrictions.TabIndex = 32;
      lblRestrictions.Text = "lblTastenfreigabe";
      //
      // lblCreditAutomode
      //
      lblCreditAutomode.Anchor = AnchorStyles.Left;
      lblCreditAutomode.AutoSize = true;
      lblCreditAutomode.Location = new Point(475, 8);
      lblCreditAutomode.Name = "lblCreditAutomode";
      lblCreditAutomode.Size = new Size(92, 13);
      lblCreditAutomode.TabIndex = 86;
      lblCreditAutomode.Text = "lblCreditAutomode";
      //
      // drpCreditAutomode
      //
      tlpKeyBaseData.SetColumnSpan(drpCreditAutomode, 3);
      drpCreditAutomode.Dock = DockStyle.Fill;
      drpCreditAutomode.DropDownStyle = ComboBoxStyle.DropDownList;
      drpCreditAutomode.FormattingEnabled = true;
      drpCreditAutomode.Location = new Point(582, 3);
      drpCreditAutomode.Name = "drpCreditAutomode";
      drpCreditAutomode.Size = new Size(150, 21);
      drpCreditAutomode.TabIndex = 0;
      //
      // drpRestrictions
      //
      tlpKeyBaseData.SetColumnSpan(drpRestrictions, 3);
      drpRestrictions.Dock = DockStyle.Fill;
      drpRestrictions.DropDownStyle = ComboBoxStyle.DropDownList;
      drpRestrictions.FormattingEnabled = true;
      drpRestrictions.Location = new Point(582, 33);
      drpRestrictions.Name = "drpRestrictions";
      drpRestrictions.Size = new Size(150, 21);
      drpRestrictions.TabIndex = 1;
      //
      // btnDrinkArticle
      //
      tlpKeyBaseData.SetColumnSpan(btnDrinkArticle, 2);
      btnDrinkArticle.Dock = DockStyle.Fill;
      btnDrinkArticle.Image = (Image)resources.GetObject("btnDrinkArticle.Image");
      btnDrinkArticle.ImageAlign = ContentAlignment.MiddleRight;
      btnDrinkArticle.Location = new Point(96, 3);
      btnDrinkArticle.Name = "btnDrinkArticle";
      btnDrinkArticle.Size = new Size(245, 24);
      btnDrinkArticle.TabIndex = 3;
      btnDrinkArticle.TextAlign = ContentAlignment.MiddleLeft;
      btnDrinkArticle.UseVisualStyleBackColor = true;
      //
      // drpStartKey
      //
      tlpKeyBaseData.SetColumnSpan(drpStartKey, 2);
      drpStartKey.Dock = DockStyle.Fill;
      drpStartKey.DropDownStyle = ComboBoxStyle.DropDownList;
      drpStartKey.FormattingEnabled = true;
      drpStartKey.Location = new Point(96, 86);
      drpStartKey.Name = "drpStartKey";
      drpStartKey.Size = new Size(245, 21);
      drpStartKey.TabIndex = 29;
      //
      // lblThis
      //
      lblThis.Anchor = AnchorStyles.Left;
      lblThis.AutoSize = true;
      tlpKeyBaseData.SetColumnSpan(lblThis, 2);
      lblThis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      lblThis.Location = new Point(738, 7);
      lblThis.Name = "lblThis";
      lblThis.Size = new Size(54, 16);
      lblThis.TabIndex = 117;
      lblThis.Text = "lblThis";
      //
      // drpPriceGroup
      //
      drpPriceGroup.Dock = DockStyle.Fill;
      drpPriceGroup.DropDownStyle = ComboBoxStyle.DropDownList;
      drpPriceGroup.FormattingEnabled = true;
      drpPriceGroup.Location = new Point(96, 33);
      drpPriceGroup.Name = "drpPriceGroup";
      drpPriceGroup.Size = new Size(62, 21);
      drpPriceGroup.TabIndex = 122;
      //
      // lblAdditionalSettings
      //
      lblAdditionalSettings.Anchor = AnchorStyles.Left;
      lblAdditionalSettings.AutoSize = true;
      lblAdditionalSettings.Location = new Point(475, 139);
      lblAdditionalSettings.Name = "lblAdditionalSettings";
      lblAdditionalSettings.Size = new Size(101, 13);
      lblAdditionalSettings.TabIndex = 123;
      lblAdditionalSettings.Text = "lblAdditionalSettings";
      //
      // btnAdditionalSettings
      //
      btnAdditionalSettings.AutoSize = true;
      tlpKeyBaseData.SetColumnSpan(btnAdditionalSettings, 5);
      btnAdditionalSettings.Image = Resources.Edit_On_16px;
      btnAdditionalSettings.ImageAlign = ContentAlignment.MiddleLeft;
      btnAdditionalSettings.Location = new Point(582, 133);
      btnAdditionalSettings.Name = "btnAdditionalSettings";
      btnAdditionalSettings.Size = new Size(132, 23);
      btnAdditionalSettings.TabIndex = 124;
      btnAdditionalSettings.Text = "btnAdditionalSettings";
      btnAdditionalSettings.TextAlign = ContentAlignment.MiddleRight;
      btnAdditionalSettings.TextImageRelation = TextImageRelation.ImageBeforeText;
      btnAdditionalSettings.UseVisualStyleBackColor = true;
      //
      // lblBreakfastAllowed
      //
      lblBreakfastAllowed.Anchor = AnchorStyles.Left;
      lblBreakfastAllowed.AutoSize = true;
      lblBreakfastAllowed.Location = new Point(475, 90);
      lblBreakfastAllowed.Name = "lblBreakfastAllowed";
      lblBreakfastAllowed.Size = new Size(99, 13);
      lblBreakfastAllowed.TabIndex = 95;
      lblBreakfastAllowed.Text = "lblBreakfastAllowed";
      //
      // chkBreakfastAllowed
      //
      chkBreakfastAllowed.Anchor = AnchorStyles.Left;
      chkBreakfastAllowed.AutoSize = true;
      chkBreakfastAllowed.Location = new Point(582, 89);
      chkBreakfastAllowed.Name = "chkBreakfastAllowed";
      chkBreakfastAllowed.RightToLeft = RightToLeft.Yes;
      chkBreakfastAllowed.Size = new Size(15, 14);
      chkBreakfastAllowed.TabIndex = 4;
      chkBreakfastAllowed.UseVisualStyleBackColor = true;
      //
      // lblDrinkArticle
      //
      lblDrinkArticle.Anchor = AnchorStyles.Left;
      lblDrinkArticle.AutoSize = true;
      lblDrinkArticle.Location = new Point(6, 8);
      lblDrinkArticle.Name = "lblDrinkArticle";
      lblDrinkArticle.Size = new Size(71, 13);
      lblDrinkArticle.TabIndex = 34;
      lblDrinkArticle.Text = "lblDrinkArticle";
      //
      // btnEditArticle
      //
      btnEditArticle.Image = (Image)resources.GetObject("btnEditArticle.Image");
      btnEditArticle.Location = new Point(347, 3);
      btnEditArticle.Name = "btnEditArticle";
      btnEditArticle.Size = new Size(25, 24);
      btnEditArticle.TabIndex = 3;
      btnEditArticle.UseVisualStyleBackColor = true;
      //
      // lblPrice
      //
      lblPrice.Anchor = AnchorStyles.Left;
      lblPrice.AutoSize = true;
      lblPrice.Location = new Point(6, 37);
      lblPrice.Name = "lblPrice";
      lblPrice.Size = new Size(41, 13);
      lblPrice.TabIndex = 65;
      lblPrice.Text = "lblPrice";
      //
      // edtPrice
      //
      edtPrice.Location = new Point(164, 33);
      edtPrice.Name = "edtPrice";
      edtPrice.Size = new Size(62, 20);
      edtPrice.TabIndex = 64;
      //
      // lblAdditionalText
      //
      lblAdditionalText.Anchor = AnchorStyles.Left;
      lblAdditionalText.AutoSize = true;
      lblAdditionalText.Location = new Point(6, 63);
      lblAdditionalText.Name = "lblAdditionalText";
      lblAdditionalText.Size = new Size(84, 13);
      lblAdditionalText.TabIndex = 106;
      lblAdditionalText.Text = "lblAdditionalText";
      //
      // lblStartKey
      //
      lblStartKey.Anchor = AnchorStyles.Left;
      lblStartKey.AutoSize = true;
      lblStartKey.Location = new Point(6, 90);
      lblStartKey.Name = "lblStartKey";
      lblStartKey.Size = new Size(57, 13);
      lblStartKey.TabIndex = 30;
      lblStartKey.Text = "lblStartKey";
      //
      // edtAdditionalText
      //
      tlpKeyBaseData.SetColumnSpan(edtAdditionalText, 2);
      edtAdditionalText.Dock = DockStyle.Fill;
      edtAdditionalText.Location = new Point(96, 60);
      edtAdditionalText.Name = "edtAdditionalText";
      edtAdditionalText.Size = new Size(245, 20);
      edtAdditionalText.TabIndex = 5;
      //
      // lblScale
      //
      lblScale.Anchor = AnchorStyles.Left;
      lblScale.AutoSize = true;
      lblScale.Location = new Point(6, 139);
      lblScale.Name = "lblScale";
      lblScale.Size = new Size(44, 13);
      lblScale.TabIndex = 110;
      lblScale.Text = "lblScale";
      //
      // drpScale
      //
      tlpKeyBaseData.SetColumnSpan(drpScale, 2);
      drpScale.Dock = DockStyle.Fill;
      drpScale.DropDownStyle = ComboBoxStyle.DropDownList;
      drpScale.FormattingEnabled = true;
      drpScale.Location = new Point(96, 133);
      drpScale.Name = "drpScale";
      drpScale.Size = new Size(245, 21);
      drpScale.TabIndex = 111;
      //
      // btnScaleDependence
      //
      btnScaleDependence.Image = Resources.Info_On_16px;
      btnScaleDependence.Location = new Point(347, 133);
      btnScaleDependence.Name = "btnScaleDependence";
      btnScaleDependence.Size = new Size(25, 25);
      btnScaleDependence.TabIndex = 114;
      btnScaleDependence.UseVisualStyleBackColor = true;
      btnScaleDependence.Click += new EventHandler(BtnScaleDependence_Click);
      //
      // pnlAdditionalData
      //
      pnlAdditionalData.BackColor = SystemColors.ActiveCaption;
      pnlAdditionalData.Controls.Add(dtgrdAdditionalValidArticles);
      pnlAdditionalData.Controls.Add(pnlPoolHeader);
      pnlAdditionalData.Controls.Add(label1);
      pnlAdditionalData.Dock = DockStyle.Fill;
      pnlAdditionalData.Location = new Point(0, 0);
      pnlAdditionalData.Name = "pnlAdditionalData";
      pnlAdditionalData.Size = new Size(1254, 397);
      pnlAdditionalData.TabIndex = 2;
      //
      // dtgrdAdditionalValidArticles
      //
      dtgrdAdditionalValidArticles.AllowUserToResizeColumns = false;
      dtgrdAdditionalValidArticles.AllowUserToResizeRows = false;
      dtgrdAdditionalValidArticles.BackgroundColor = SystemColors.Control;
      dtgrdAdditionalValidArticles.BorderStyle = BorderStyle.None;
      dtgrdAdditionalValidArticles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      dtgrdAdditionalValidArticles.Columns.AddRange(new DataGridViewColumn[] { column1 });
      dtgrdAdditionalValidArticles.Dock = DockStyle.Fill;
      dtgrdAdditionalValidArticles.Location = new Point(0, 35);
      dtgrdAdditionalValidArticles.MultiSelect = false;
      dtgrdAdditionalValidArticles.Name = "dtgrdAdditionalValidArticles";
      dtgrdAdditionalValidArticles.ScrollBars = ScrollBars.Vertical;
      dtgrdAdditionalValidArticles.Size = new Size(1254, 362);
      dtgrdAdditionalValidArticles.TabIndex = 2;
      dtgrdAdditionalValidArticles.CellClick += new DataGridViewCellEventHandler(DtgrdAdditionalValidArticles_CellClick);
      //
      // column1
      //
      column1.HeaderText = "Column1";
      column1.Name = "column1";
      //
      // pnlPoolHeader
      //
      pnlPoolHeader.AutoScroll = true;
      pnlPoolHeader.BackColor = SystemColors.Control;
      pnlPoolHeader.Controls.Add(btnAddAdditionalArt);
      pnlPoolHeader.Dock = DockStyle.Top;
      pnlPoolHeader.Location = new Point(0, 0);
      pnlPoolHeader.Name = "pnlPoolHeader";
      pnlPoolHeader.Padding = new Padding(3);
      pnlPoolHeader.Size = new Size(1254, 35);
      pnlPoolHeader.TabIndex = 73;
      //
      // btnAddAdditionalArt
      //
      btnAddAdditionalArt.AutoSize = true;
      btnAddAdditionalArt.Dock = DockStyle.Left;
      btnAddAdditionalArt.Image = Resources.Add_On_16px;
      btnAddAdditionalArt.ImageAlign = ContentAlignment.MiddleLeft;
      btnAddAdditionalArt.Location = new Point(3, 3);
      btnAddAdditionalArt.Name = "btnAddAdditionalArt";
      btnAddAdditionalArt.Size = new Size(126, 29);
      btnAddAdditionalArt.TabIndex = 2;
      btnAddAdditionalArt.Text = "btnAddAdditArt";
      btnAddAdditionalArt.TextImageRelation = TextImageRelation.ImageBeforeText;
      btnAddAdditionalArt.UseVisualStyleBackColor = true;
      btnAddAdditionalArt.Click += new EventHandler(BtnAddAdditionalArt_Click);
      //
      // label1
      //
      label1.AutoSize = true;
      label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      label1.Location = new Point(356, 119);
      label1.Name = "label1";
      label1.Size = new Size(306, 16);
      label1.TabIndex = 0;
      label1.Text = "pnlAdditionalData mit UcListPoolAndFollow";
      //
      // UcProductKeyPieces
      //
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(splitContainer1);
      Name = "UcProductKeyPieces";
      Size = new Size(1254, 616);
      Load += new EventHandler(UcProductContainer_Load);
      splitContainer1.Panel1.ResumeLayout(false);
      splitContainer1.Panel2.ResumeLayout(false);
      ((ISupportInitialize)splitContainer1).EndInit();
      splitContainer1.ResumeLayout(false);
      tlpKeyBaseData.ResumeLayout(false);
      tlpKeyBaseData.PerformLayout();
      pnlAdditionalData.ResumeLayout(false);
      pnlAdditionalData.PerformLayout();
      ((ISupportInitialize)dtgrdAdditionalValidArticles).EndInit();
      pnlPoolHeader.ResumeLayout(false);
      pnlPoolHeader.PerformLayout();
      ResumeLayout(false);
    }
  }
}
