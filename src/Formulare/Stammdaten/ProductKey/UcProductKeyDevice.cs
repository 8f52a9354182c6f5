/*
 * Edits one product key of a device, read from and written to
 * ProductKeyHelperUc.KeyComponentsAssembly: sequence number, drink article, price or price group,
 * restrictions, staff and breakfast flags, cup count and a grid of additional valid articles.
 * SetData fills every control from the assembly's Key and only then attaches the control events to
 * handler methods on the helper, so loading values does not go through those handlers. A
 * FormComponentTracker stores the loaded values so that CheckFormComponendTracker can later colour
 * the labels of controls that differ. The cup count and the additional articles are written into
 * the assembly by this control's own handlers, which is why SaveData has nothing left to do. The
 * split position is kept as a ratio in the application settings.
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
using ObsaTra.Model.Mux;
using ObsaTra.Properties;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    public partial class UcProductKeyDevice : UserControl, IProductKeyStateView
    {
        /// <summary>
        /// Supplies the article list for the selection dialog in the grid and records chosen
        /// articles through MarkAsKnown.
        /// </summary>
        private DrinkArticleCtl drinkArticleCtl;
        private KeyCtl keyCtl;

        private FormComponentTracker formComponentTracker;
        private ProductKeyHelperUc productKeyHelperUc;
        private BindingList<GridAdditionalValidArticle> additionalArticlesBindingList;
        private DeviceCtl deviceCtl;
        /// <summary>
        /// Column positions as added in InitAdditionalArticlesGrid: 0 RowID, 1 KeyId, 2 article
        /// name, 3 PLU, 4 pieces combo, 5 delete button; reordering those columns means updating
        /// these two indices.
        /// </summary>
        private readonly int indexAdditionalArticleName = 2;
        private readonly int indexAdditionalArticleDelete = 5;

        /// <summary>
        /// The price/price-group switch runs once here, before SetData, so a later SetData with
        /// another helper does not repeat it; lblThis shows the control's name and starts hidden.
        /// </summary>
        public UcProductKeyDevice(ProductKeyHelperUc argProductKeyHelperUc)
        {
            this.InitializeComponent();
            FormUtils.SetMainFrameMidScheme(this.tlpKeyBaseData, null);
            FormUtils.SetMainFrameMidColor(this, null);
            argProductKeyHelperUc.SwitchPriceAndPriceGroup(this.tlpKeyBaseData, this.edtPrice, this.drpPriceGroup);
            this.SetData(argProductKeyHelperUc);
            this.lblThis.Text = this.Name;
            this.lblThis.Visible = false;
        }

        /// <summary>
        /// Order matters: the old helper's handlers are removed through the still-stored field
        /// before InitData replaces it; the price-group list is filled before SetAssemblyData
        /// selects in it; the grid is rebuilt because InitData made a new binding list; the tracker
        /// snapshot is taken after values are loaded; handlers come last.
        /// </summary>
        public void SetData(ProductKeyHelperUc productKeyHelperUc)
        {
            if (this.productKeyHelperUc != null)
            {
                this.DetachEventHandlers(this.productKeyHelperUc);
            }
            this.InitData(productKeyHelperUc);
            this.InitUc(productKeyHelperUc);
            productKeyHelperUc.FillDrpPriceGroup(this.drpPriceGroup);
            this.SetAssemblyData(productKeyHelperUc);
            this.ApplyStateToView();

            this.CrtUcAdditionalData();
            this.InitFormComponendTracker();
            this.AttachEventHandlers(productKeyHelperUc);
            this.TranslateComponent(productKeyHelperUc);
        }

        private void CrtUcAdditionalData()
        {
            this.InitAdditionalArticlesGrid();
            this.LoadAdditionalArticles(this.productKeyHelperUc.KeyComponentsAssembly);
        }

        private void InitAdditionalArticlesGrid()
        {
            // Without AutoGenerateColumns off, binding would add a column per property of
            // GridAdditionalValidArticle next to the six defined here; the DataSource is dropped
            // before Columns.Clear so the columns are rebuilt unbound.
            this.dtgrdAdditionalValidArticles.AutoGenerateColumns = false;
            this.dtgrdAdditionalValidArticles.DataSource = null;
            this.dtgrdAdditionalValidArticles.Columns.Clear();
            this.dtgrdAdditionalValidArticles.Columns.Add(FormUtils.NewTextBox("RowID", "RowID", 50, int.MinValue));
            this.dtgrdAdditionalValidArticles.Columns.Add(FormUtils.NewTextBox("ID", "KeyId", 50, int.MinValue));
            this.dtgrdAdditionalValidArticles.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.DrinkArticle, "DrinkArticle_Name", 120, int.MinValue));
            this.dtgrdAdditionalValidArticles.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Plu, "DrinkArticle_Plu", 50, int.MinValue));
            this.dtgrdAdditionalValidArticles.Columns.Add(FormUtils.NewComboBox(Ausgabetexte.Count, "Pieces", MuxKey.GetCupCountSelection(), 90));
            this.dtgrdAdditionalValidArticles.Columns.Add(FormUtils.NewImageButton(50, Resources.Delete_On_16px, Ausgabetexte.Delete, DataGridViewImageCellLayout.Normal));

            // RowID and KeyId stay bound but are hidden from the user.
            this.dtgrdAdditionalValidArticles.Columns[0].Visible = false;
            this.dtgrdAdditionalValidArticles.Columns[1].Visible = false;
            this.dtgrdAdditionalValidArticles.DataSource = this.additionalArticlesBindingList;

            // Removing before adding keeps exactly one subscription even when SetData runs several
            // times on the same control.
            this.dtgrdAdditionalValidArticles.CurrentCellDirtyStateChanged -= this.DtgrdAdditionalValidArticles_CurrentCellDirtyStateChanged;
            this.dtgrdAdditionalValidArticles.CurrentCellDirtyStateChanged += this.DtgrdAdditionalValidArticles_CurrentCellDirtyStateChanged;
        }

        /// <summary>
        /// A combo cell normally commits only when it loses focus; committing as soon as it is
        /// dirty writes the chosen pieces value into the bound row right away.
        /// </summary>
        private void DtgrdAdditionalValidArticles_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dtgrdAdditionalValidArticles.IsCurrentCellDirty && this.dtgrdAdditionalValidArticles.CurrentCell is DataGridViewComboBoxCell)
            {
                this.dtgrdAdditionalValidArticles.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Rebuilds the grid rows from scratch; articles with DeleteMeFlag stay in the assembly's
        /// list but get no row, and each row wraps its model object so edits reach the assembly.
        /// </summary>
        private void LoadAdditionalArticles(KeyComponentsAssembly keyComponentsAssembly)
        {
            this.additionalArticlesBindingList.Clear();
            foreach (AdditionalValidArticle additionalValidArticle in keyComponentsAssembly.AdditionalValidArticles)
            {
                if (!additionalValidArticle.DeleteMeFlag)
                {
                    this.additionalArticlesBindingList.Add(new GridAdditionalValidArticle(additionalValidArticle));
                }
            }
        }

        /// <summary>
        /// Adds a row with a placeholder article, the current key's module number and the key
        /// itself to the assembly's list, then reloads so the new entry appears as the last row.
        /// </summary>
        private void BtnAddAdditionalArt_Click(object sender, EventArgs e)
        {
            DrinkArticle drinkArticle = DrinkArticle.CreateNewArticlePlaceholder();
            AdditionalValidArticle newArticle = new AdditionalValidArticle(this.productKeyHelperUc.KeyComponentsAssembly.Key.ModuleNr);
            newArticle.SetKey(this.productKeyHelperUc.KeyComponentsAssembly.Key);
            newArticle.SetDrinkArticle(drinkArticle);
            this.productKeyHelperUc.KeyComponentsAssembly.AdditionalValidArticles.Add(newArticle);
            this.LoadAdditionalArticles(this.productKeyHelperUc.KeyComponentsAssembly);
        }

        private void DtgrdAdditionalValidArticles_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex below zero is a header click; the column is then read from CurrentCell, not
            // from e.ColumnIndex.
            if (e.RowIndex >= 0 && this.dtgrdAdditionalValidArticles.CurrentRow != null && this.dtgrdAdditionalValidArticles.CurrentCell != null)
            {
                if (this.dtgrdAdditionalValidArticles.CurrentCell.ColumnIndex == this.indexAdditionalArticleDelete)
                {
                    // Deletion only sets the flag; the object stays in AdditionalValidArticles and
                    // the reload below hides its row.
                    AdditionalValidArticle additionalValidArticle = (this.dtgrdAdditionalValidArticles.CurrentRow.DataBoundItem as GridAdditionalValidArticle).GetAdditionalArticle();
                    additionalValidArticle.DeleteMeFlag = true;
                    this.LoadAdditionalArticles(this.productKeyHelperUc.KeyComponentsAssembly);
                }
                else if (this.dtgrdAdditionalValidArticles.CurrentCell.ColumnIndex == this.indexAdditionalArticleName)
                {
                    // The dialog marks the key's main drink article, not the article currently in
                    // this row.
                    List<DrinkArticle> markedItems = new List<DrinkArticle>();
                    Key key = this.productKeyHelperUc.KeyComponentsAssembly.Key;
                    if (key != null)
                    {
                        markedItems.Add(key.DrinkArticle);
                    }

                    FrmSelectArticle frmArticle = new FrmSelectArticle(Ausgabetexte.DrinkArticle, this.drinkArticleCtl.GetDrinkArticles(), markedItems, SelectArtikelFormParmFactory.Instance.GetArtikelFormParmDevice());
                    if (frmArticle.ShowDialog() == DialogResult.OK && frmArticle.GetSelectedDrinkArticle() != null)
                    {
                        // The clone from DrinkArticle.Clone, not the dialog's instance, is what
                        // gets stored in both the grid wrapper and the underlying
                        // AdditionalValidArticle.
                        DrinkArticle articleSelected = DrinkArticle.Clone(frmArticle.GetSelectedDrinkArticle());
                        this.drinkArticleCtl.MarkAsKnown(articleSelected);

                        GridAdditionalValidArticle gridAdditionalValidArticle = this.dtgrdAdditionalValidArticles.CurrentRow.DataBoundItem as GridAdditionalValidArticle;
                        gridAdditionalValidArticle.SetNewDrinkArticle(articleSelected);
                        gridAdditionalValidArticle.GetAdditionalArticle().SetDrinkArticle(articleSelected);

                        // Repaints the row so the new name and PLU are shown.
                        this.dtgrdAdditionalValidArticles.InvalidateRow(this.dtgrdAdditionalValidArticles.CurrentRow.Index);
                    }

                    // The dialog is disposed whether or not the user confirmed.
                    frmArticle.Dispose();
                }
            }
        }

        /// <summary>
        /// Each call creates a new binding list, so any grid bound to the previous one must be
        /// rebound, which SetData does through CrtUcAdditionalData.
        /// </summary>
        private void InitData(ProductKeyHelperUc argProductKeyHelper)
        {
            this.productKeyHelperUc = argProductKeyHelper;
            this.drinkArticleCtl = DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl();
            this.keyCtl = DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl(null);
            this.additionalArticlesBindingList = new BindingList<GridAdditionalValidArticle>();
            this.deviceCtl = DataLoaderFactory.Instance.GetDataLoader().GetDeviceCtl();
        }

        private void InitUc(ProductKeyHelperUc productKeyHelper)
        {
            // Overrides the designer's splitter width of 3.
            this.splitContainer1.SplitterWidth = 5;
            this.InitSequenceRange(this.productKeyHelperUc);

            this.cmbxCount.Items.Clear();
            // Items follow the order of GetCupCountSelection; item index i stands for CupCount i +
            // 1, e.g. index 1 for CupCount 2, as used in ApplyStateToView and
            // CmbxCount_SelectedIndexChanged.
            foreach (KeyValuePair<int, string> countSelection in MuxKey.GetCupCountSelection())
            {
                this.cmbxCount.Items.Add(countSelection.Value);
            }
        }

        /// <summary>
        /// Key numbers run from 1 to the maximum keyCtl reports for this key.
        /// </summary>
        private void InitSequenceRange(ProductKeyHelperUc productKeyHelperUc)
        {
            this.nmSequenceNumber.Minimum = 1;
            this.nmSequenceNumber.Maximum = this.keyCtl.GetMaxSequence(productKeyHelperUc.KeyComponentsAssembly.Key);
        }

        /// <summary>
        /// Runs at the start of Dispose, removing the subscriptions to the helper's handlers before
        /// the controls are torn down.
        /// </summary>
        private void DisposeUc()
        {
            this.DetachEventHandlers(this.productKeyHelperUc);
            if (this.formComponentTracker != null)
            {
                this.formComponentTracker = null;
            }
        }

        /// <summary>
        /// All of these events are handled by the helper, not by this control; DetachEventHandlers
        /// must list the same pairs so a helper swap in SetData leaves no stale subscription.
        /// </summary>
        private void AttachEventHandlers(ProductKeyHelperUc productKeyHelperUc)
        {
            this.nmSequenceNumber.ValueChanged += productKeyHelperUc.NmSequenceNummer_ValueChanged;
            this.btnEditArticle.Click += productKeyHelperUc.BtnEditArticle_Click;
            this.btnDrinkArticle.Click += productKeyHelperUc.BtnSelectArticle_Click;
            this.edtPrice.TextChanged += productKeyHelperUc.EdtPrice_TextChange;
            this.drpPriceGroup.SelectedIndexChanged += productKeyHelperUc.DrpPriceGroup_SelectedIndexChanged;

            this.drpRestrictions.SelectedIndexChanged += productKeyHelperUc.DrpRestrictions_SelectedIndexChanged;
            this.chkStaffAllowed.CheckedChanged += productKeyHelperUc.ChkStaffAllowed_CheckedChanged;

            this.chkBreakfastAllowed.CheckedChanged += productKeyHelperUc.ChkBreakfastAllowed_CheckedChanged;

            this.btnAdditionalSettings.Click += productKeyHelperUc.BtnAdditionalSettings_Click;
        }

        private void DetachEventHandlers(ProductKeyHelperUc productKeyHelperUc)
        {
            this.nmSequenceNumber.ValueChanged -= productKeyHelperUc.NmSequenceNummer_ValueChanged;
            this.btnEditArticle.Click -= productKeyHelperUc.BtnEditArticle_Click;
            this.btnDrinkArticle.Click -= productKeyHelperUc.BtnSelectArticle_Click;
            this.edtPrice.TextChanged -= productKeyHelperUc.EdtPrice_TextChange;
            this.drpPriceGroup.SelectedIndexChanged -= productKeyHelperUc.DrpPriceGroup_SelectedIndexChanged;

            this.drpRestrictions.SelectedIndexChanged -= productKeyHelperUc.DrpRestrictions_SelectedIndexChanged;
            this.chkStaffAllowed.CheckedChanged -= productKeyHelperUc.ChkStaffAllowed_CheckedChanged;

            this.chkBreakfastAllowed.CheckedChanged -= productKeyHelperUc.ChkBreakfastAllowed_CheckedChanged;

            this.btnAdditionalSettings.Click -= productKeyHelperUc.BtnAdditionalSettings_Click;
        }

        /// <summary>
        /// The price is stored in cents and shown as a currency string; restrictions are filled
        /// before one is selected by the key's numeric Restrictions value.
        /// </summary>
        private void SetAssemblyData(ProductKeyHelperUc productKeyHelperUc)
        {
            KeyComponentsAssembly keyComponentsAssembly = productKeyHelperUc.KeyComponentsAssembly;

            FormUtils.SetNmValue(this.nmSequenceNumber, keyComponentsAssembly.Key.SequenceNumber);

            // A null filter is passed, so the article button is set without any filter.
            productKeyHelperUc.SetDrinkArticle(this.btnDrinkArticle, null, keyComponentsAssembly.Key.DrinkArticle); // kein filter wegen device
            this.edtPrice.Text = Util.CentToCurrencyString(keyComponentsAssembly.Key.GetPrice(), true);

            productKeyHelperUc.SetDrpPriceGroup(this.drpPriceGroup, keyComponentsAssembly.Key.PriceGroup);
            productKeyHelperUc.FillRestrictions(this.drpRestrictions);
            productKeyHelperUc.SettRestrictions(this.drpRestrictions, (int)keyComponentsAssembly.Key.Restrictions);
            this.chkStaffAllowed.Checked = keyComponentsAssembly.Key.StaffAllowed;
            this.chkBreakfastAllowed.Checked = keyComponentsAssembly.Key.BreakfastAllowed;
        }

        #region IProductKeyStateView

        /// <summary>
        /// Refreshes the page label, sequence number and cup count from the key; the restriction
        /// list is enabled only when a device is found and its mode supports restrictions, and is
        /// left as it was when no device is found.
        /// </summary>
        public void ApplyStateToView()
        {
            KeyComponentsAssembly keyComponentsAssemblyOriginal = this.productKeyHelperUc.KeyComponentsAssembly;
            TapKey tapKeyOriginal = keyComponentsAssemblyOriginal.GetTapKey();
            Key key = keyComponentsAssemblyOriginal.Key;

            // The page number is computed by the helper from the key's sequence number.
            this.lblPageNumber.Text = Ausgabetexte.Page + " " + this.productKeyHelperUc.GetPageNumber(key.SequenceNumber).ToString();
            FormUtils.SetNmValue(this.nmSequenceNumber, key.SequenceNumber);

            // CupCount 1 selects item 0, CupCount 3 selects item 2; setting SelectedIndex also
            // fires CmbxCount_SelectedIndexChanged, which writes the same CupCount back.
            this.cmbxCount.SelectedIndex = (int)key.CupCount - 1;
            Device device = this.deviceCtl.GetDevice(this.productKeyHelperUc.KeyComponentsAssembly.Key);
            if (device != null)
            {
                this.drpRestrictions.Enabled = MuxDevice.SupportsKeyRestrictions(device.Mode);
            }
        }

        /// <summary>
        /// The settings button shows the label text plus the helper's change info, separated by
        /// four spaces.
        /// </summary>
        private void TranslateComponent(ProductKeyHelperUc productKeyHelperUc)
        {
            this.lblSequenceNumber.Text = Ausgabetexte.Keynumber;
            this.lblDrinkArticle.Text = Ausgabetexte.Article;
            this.lblStaffAllowed.Text = Ausgabetexte.StaffAllowed;
            this.lblBreakfastAllowed.Text = Ausgabetexte.BreakfastAllowed;
            this.lblRestrictions.Text = Ausgabetexte.Restrictions;
            this.lblCount.Text = Ausgabetexte.Count;
            this.lblPrice.Text = Ausgabetexte.Price;
            this.btnAdditionalSettings.Text = Ausgabetexte.AdditionalSettings + "    " + productKeyHelperUc.GetAdditionalParamsChangedInfo();
            this.lblAdditionalSettings.Text = Ausgabetexte.AdditionalSettings;
            this.btnAddAdditionalArt.Text = Ausgabetexte.AdditionalValidArticles;
        }

        #endregion

        #region IProductKeyStateView: Damit nicht alles neu gezeichnet werden muss wenn Key gespeichert worden ist.

        /// <summary>
        /// Snapshots the key's current values against each control and its label; with no assembly
        /// or key the tracker stays null and both CheckFormComponendTracker and
        /// HighlightInvalidControls do nothing.
        /// </summary>
        public void InitFormComponendTracker()
        {
            KeyComponentsAssembly keyComponentsAssemblyOriginal = this.productKeyHelperUc.KeyComponentsAssembly;
            if (keyComponentsAssemblyOriginal == null || keyComponentsAssemblyOriginal.Key == null)
            {
                return;
            }

            this.formComponentTracker = new FormComponentTracker();
            this.formComponentTracker.InitComponentInt(this.nmSequenceNumber, this.lblSequenceNumber, keyComponentsAssemblyOriginal.Key.SequenceNumber);
            this.formComponentTracker.InitComponentString(this.btnDrinkArticle, this.lblDrinkArticle, keyComponentsAssemblyOriginal.Key.DrinkArticle.ToTechStringOrEmpty());
            this.formComponentTracker.InitComponentInt(this.edtPrice, this.lblPrice, keyComponentsAssemblyOriginal.Key.GetPrice());
            this.formComponentTracker.InitComponentInt(this.drpRestrictions, this.lblRestrictions, (int)keyComponentsAssemblyOriginal.Key.Restrictions);
            this.formComponentTracker.InitComponentBool(this.chkStaffAllowed, this.lblStaffAllowed, keyComponentsAssemblyOriginal.Key.StaffAllowed);
            this.formComponentTracker.InitComponentBool(this.chkBreakfastAllowed, this.lblBreakfastAllowed, keyComponentsAssemblyOriginal.Key.BreakfastAllowed);
            // Additional settings have no single control, so only the label is tracked against the
            // helper's value.
            this.formComponentTracker.InitComponentInt(null, this.lblAdditionalSettings, this.productKeyHelperUc.GetAdditionalSettingsValue());
            this.formComponentTracker.InitComponentInt(this.cmbxCount, this.lblCount, keyComponentsAssemblyOriginal.Key.Pieces);
        }

        /// <summary>
        /// Compares each control's present state with the key's values at the time of the call and
        /// colours the matching label when they differ.
        /// </summary>
        public void CheckFormComponendTracker()
        {
            if (this.formComponentTracker == null)
            {
                return;
            }
            KeyComponentsAssembly keyComponentsAssemblyOriginal = this.productKeyHelperUc.KeyComponentsAssembly;
            this.formComponentTracker.SetColorIfChangedInt(this.nmSequenceNumber, this.lblSequenceNumber, keyComponentsAssemblyOriginal.Key.SequenceNumber);
            this.formComponentTracker.SetColorIfChangedString(this.btnDrinkArticle, this.lblDrinkArticle, keyComponentsAssemblyOriginal.Key.DrinkArticle.ToTechStringOrEmpty());
            this.formComponentTracker.SetColorIfChangedInt(this.edtPrice, this.lblPrice, keyComponentsAssemblyOriginal.Key.GetPrice());
            this.formComponentTracker.SetColorIfChangedInt(this.drpRestrictions, this.lblRestrictions, (int)keyComponentsAssemblyOriginal.Key.Restrictions);
            this.formComponentTracker.SetColorIfChangedBool(this.chkStaffAllowed, this.lblStaffAllowed, keyComponentsAssemblyOriginal.Key.StaffAllowed);
            this.formComponentTracker.SetColorIfChangedBool(this.chkBreakfastAllowed, this.lblBreakfastAllowed, keyComponentsAssemblyOriginal.Key.BreakfastAllowed);

            this.formComponentTracker.SetColorIfChangedInt(this.lblAdditionalSettings, this.productKeyHelperUc.GetAdditionalSettingsValue());
            this.formComponentTracker.SetColorIfChangedInt(this.cmbxCount, this.lblCount, keyComponentsAssemblyOriginal.Key.Pieces);
        }

        /// <summary>
        /// Passes the message container to the tracker, which marks the controls it registered in
        /// InitFormComponendTracker.
        /// </summary>
        public void HighlightInvalidControls(SscMessageContainer sscMessageContainer)
        {
            if (this.formComponentTracker == null)
            {
                return;
            }
            this.formComponentTracker.HighlightInvalidControls(sscMessageContainer);
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Stores the split position as a ratio through the setter lambda; UcProductContainer_Load
        /// restores it from the same setting.
        /// </summary>
        private void SplitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            FormUtils.SaveSplitterRatio(this.splitContainer1, value => Settings.Default.SplitterDistanceContainer = value);
        }

        private void UcProductContainer_Load(object sender, EventArgs e)
        {
            FormUtils.RestoreSplitterDistance(this.splitContainer1, () => Settings.Default.SplitterDistanceContainer);
        }

        #endregion

        /// <summary>
        /// The panels cover the rest of the split container, so this black fill is seen mainly on
        /// the splitter bar.
        /// </summary>
        private void SplitContainer1_Paint(object sender, PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }
        }

        #region IProductKeyStateView Members

        /// <summary>
        /// Explicit implementation, reachable only through an IProductKeyStateView reference.
        /// </summary>
        bool IProductKeyStateView.SaveData()
        {
            return true; // Bei Device muss nichts gespeichert werden. Artikleauswahl o.ä. wird direkt gesetzt.
        }

        #endregion

        /// <summary>
        /// Index 0 gives CupCount 1 and index 2 gives CupCount 3, the reverse of the mapping in
        /// ApplyStateToView.
        /// </summary>
        private void CmbxCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.productKeyHelperUc.KeyComponentsAssembly.Key.CupCount = (CupCountEnum)(1 + this.cmbxCount.SelectedIndex);
        }
    }
}
