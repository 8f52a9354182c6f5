/*
 * Edits the single key of a general-cargo scale. The key holds the main drink article, the price
 * (a price group from major version 65 on, a typed cent amount before), the restrictions, the time
 * window, the breakfast and staff flags, and a grid of additional valid articles. LoadData reads
 * the scale and its key into working clones plus reference copies, and DisplayData copies the
 * clones into the controls. UpdateData pulls the control values back into cloneKey and refreshes
 * change highlighting. DataChanged compares the clones with the references, and SaveData writes
 * the scale, then the key and the grid list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Formulare.SmartButton;
using System.ComponentModel;
using ObsaTra.Model.Validater;
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Components;

namespace ObsaTra.Formulare.Stammdaten.Scales
{
    public partial class UcScaleGeneralCargo : SmartUserControl
    {
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        private readonly ScaleDoorCtl scaleDoorCtl;
        private readonly CanNodeCtl canNodeCtl;
        private readonly CircuitBoardCtl circuitBoardCtl;
        private Model.DataCtl.ScaleCtl scaleCtl;
        /// <summary>
        /// Working copy of the scale being edited; null when no scale is selected. SaveData and
        /// DisplayData test it before acting.
        /// </summary>
        private Scale cloneScale;
        /// <summary>
        /// Reference copy, loaded separately from the reservoir, that DataChanged compares
        /// cloneScale against.
        /// </summary>
        private Scale oldScale;

        /// <summary>
        /// Working copy of the general-cargo key; every control edit lands here through UpdateData
        /// or the article buttons.
        /// </summary>
        private Key cloneKey;
        /// <summary>
        /// Clone of cloneKey taken right after loading. It is the baseline for DataChanged and is
        /// passed alongside cloneKey to SaveGeneralCargoKey.
        /// </summary>
        private Key oldKey;

        private readonly DrinkArticleCtl drinkArticleCtl;

        /// <summary>
        /// Backing list of the grid. FillAdditionalArticlesGrid wraps it in a BindingList, so adds
        /// and removes through the grid's data source change this same list.
        /// </summary>
        private List<GridAdditionalValidArticle> cloneAdditionalValidArticls;
        private readonly AdditionalValidArticleCtl additionalValidArticleCtl;

        private readonly UcHeader ucHeader;
        private readonly ToolStripMenuItem tsmiAddKey = new ToolStripMenuItem();
        private readonly ToolStripMenuItem tsmiDeleteKey = new ToolStripMenuItem();
        private readonly ToolStripMenuItem tsmiAddArticle = new ToolStripMenuItem();
        private readonly ToolStripMenuItem tsmiDeleteArticle = new ToolStripMenuItem();
        /// <summary>
        /// Cell the mouse last entered in the grid. The context menu handlers act on this row,
        /// which need not be the selected row.
        /// </summary>
        private DataGridViewCellEventArgs mouseLocation;
        /// <summary>
        /// Set by any grid add or delete, because Key.Equals in DataChanged does not see the
        /// additional-article list. LoadData resets it.
        /// </summary>
        private bool additionalArticleChanged = false;
        /// <summary>
        /// Column index of the delete image button. It must match the third column added in
        /// FillAdditionalArticlesGrid (name 0, PLU 1, delete 2).
        /// </summary>
        private const int indexAdditionalArticleDelete = 2;

        public UcScaleGeneralCargo(FormConnector formConnector)
        {
            // The price group combo is bound here, before cloneKey exists.
            // DrpPriceGroup_SelectedIndexChanged therefore has to tolerate a null key.
            InitializeComponent();
            drpPriceGroup.DisplayMember = "Value";
            drpPriceGroup.ValueMember = "Key";
            drpPriceGroup.DataSource = FormUtils.GetPriceGroupItems();

            //Buttoms
            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            ucSaveCancelDelete.SetDeleteVisible(false);
            SetButtomControl(ucSaveCancelDelete);

            //Header
            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);
            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            // The form connector is set before any data-loader call, since LoadData and DataValid
            // read FormConnector.
            SetFormConnector(formConnector);
            GetDataLoader();

            circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();
            scaleCtl = GetDataLoader().GetScaleCtl();
            scaleDoorCtl = GetDataLoader().GetScaleDoorCtl();
            canNodeCtl = GetDataLoader().GetCanNodeCtl();
            drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            additionalValidArticleCtl = GetDataLoader().GetAdditionalValidArticleCtl();

            // Order matters: captions first, then LoadData fills the clones that DisplayData needs
            // (it returns early on nulls). SetVisible then fixes the price controls and time
            // fields, and DataValid fills the header.
            TranslateComponent();
            InitMenueAdditionalArticle();
            SetEditable(LoadData());
            DisplayData();
            SetVisible();
            DataValid();
        }

        internal override void AddNewEntry(object sender, EventArgs e)
        {
            // Opens a scale picker popup. Only a chosen scale in GENERAL_CARGO mode becomes the
            // current entry; otherwise the current scale is reloaded unchanged.
            NewEntryMode = false;
            using (SmartUserControl test = new UcScales())
            {
                using (SscPopupForm newDialog = new SscPopupForm(MyForm.Icon, Ausgabetexte.Scales, test))
                {
                    if (newDialog.ShowDialog(this) == DialogResult.OK && test.SmartProductCompare != null)
                    {
                        Scale scale = test.SmartProductCompare as Scale;

                        if (scale != null && scale.Mode == ScaleModeEnum.GENERAL_CARGO)
                        {
                            // The connector switches to the new scale's DBKey, and the reload
                            // below then fills fresh clones for it.
                            cloneScale = null; //otherwise cloneScale will be saved, when Save is pressed for new new entry
                            SscButton newSscButton = FormConnector.AddNewSscButton(FormConnector, scale);
                            FormConnector.SortAndDisplayButtonMenue();
                            FormConnector.SetFocusedButton(newSscButton);
                            FormConnector.DBKey = scale.DBKey;
                        }
                    }
                }
            }

            // Runs whether or not the dialog picked a scale, so the view always reflects
            // FormConnector.DBKey.
            SetEditable(LoadData());
            DisplayData();
            SetFirstFocused();
        }

        internal override void SetNewEditMode(bool state)
        {
            // New-entry mode is not offered by this control, so any request just clears it (see
            // also LoadData).
            NewEntryMode = false;
        }

        public override bool SaveData()
        {
            bool resultState = false;
            // Pulls the control values into cloneKey first, so that validation and saving see what
            // is on screen.
            UpdateData();
            
            if (DataValid())
            {
                // The key and the additional-article list are saved only if the scale update
                // succeeded. The result reflects the key save, and it stays false when validation
                // fails.
                if (scaleCtl.Update(cloneScale, cloneScale.DBKey))
                {
                    resultState = scaleCtl.SaveGeneralCargoKey(cloneKey, oldKey, GetBindingListAdditionalArticle());
                }

                // Called after any valid save attempt, including one where the scale update
                // returned false.
                ResetData();
            }
            return resultState;
        }

        internal override bool DataChanged()
        {
            // Nothing loaded means nothing to save, e.g. when no scale is selected.
            if (cloneKey == null || cloneScale == null)
            {
                return false;
            }

            // UpdateData also recolours changed fields, so asking whether data changed refreshes
            // the highlighting too.
            UpdateData();
            if (!cloneScale.Equals(oldScale) || !cloneKey.Equals(oldKey))
            {
                // Both deltas are logged whenever either object differs, even if only one of them
                // changed.
                LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(oldScale, cloneScale, true, true));
                LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(oldKey, cloneKey, true, true));
                return true;
            }
            // Grid edits count only when scale and key are otherwise unchanged, because the Equals
            // checks above return first.
            return additionalArticleChanged;
        }

        protected override void UpdateData()
        {
            if (DataLoaderFactory.Instance.GetMajorVersion() >= 65)
            {
                // SelectedValue is only applied when it is an int. With nothing selected,
                // cloneKey.PriceGroup keeps its previous value.
                object sltValue = drpPriceGroup.SelectedValue;

                if (sltValue is int)
                {
                    int priceGroup = (int)sltValue;
                    cloneKey.PriceGroup = priceGroup;
                }
            }
            else
            {
                // Older data versions store a typed price in cents. The current cent price is
                // passed along to the conversion with the text.
                cloneKey.Price_Obsolte = Util.CurrencyStringToCent(edtPrice.Text, cloneKey.GetPrice());
            }

            // An empty text box is stored as an empty string.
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
            // The combo holds Selector items for TastenfreigabeEnum; GetDrpValue returns the
            // numeric value that is cast back here.
            cloneKey.Restrictions = (TastenfreigabeEnum)FormUtils.GetDrpValue(drpRestrictions);
            // Recolours labels of fields whose clone values now differ from the tracker baseline
            // set in LoadData.
            CheckFormComponendTracker();
        }

        protected override SmartProduct LoadData()
        {
            // The grid starts unchanged for every (re)load.
            additionalArticleChanged = false;
            if (NewEntryMode == true)
            {
                MessageBox.Show("UcScaleGeneralCargo dont support NewEntryMode");
                NewEntryMode = false;
            }

            // With no scale selected, the editor is hidden, the save footer is disabled and the
            // info panel fills the control. The null clones then make DisplayData and DataChanged
            // do nothing.
            if (FormConnector.DBKeyIsEmpty())
            {
                tlpGlobal.Visible = false;
                cloneScale = null;
                ucSaveCancelDelete.SetButtonFooter(false, false);
                pnlNoData.Visible = true;
                pnlNoData.Dock = DockStyle.Fill;
                lblNoData.Text = Ausgabetexte.ScaleGeneralCargoInfo;

                return null;
            }
            // Two separate Clone calls give two independent objects, so edits to cloneScale do not
            // show up in oldScale.
            cloneScale = (Scale)Model.Data.Scale.Clone(scaleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
            oldScale = (Scale)Model.Data.Scale.Clone(scaleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));

            // A DBKey that the reservoir cannot resolve leaves the editor hidden and is only
            // logged.
            if (cloneScale == null)
            {
                tlpGlobal.Visible = false;
                LogWriter.Instance.Log(MessageType.ERROR, "Keine Scale gefunden für " + FormConnector.ToString());
                return null;
            }

            // The key is obtained from the scale. oldKey is a clone of it, so the baseline is the
            // key as loaded.
            cloneKey = scaleCtl.GetOrCreateGeneralCargoKey(cloneScale);
            oldKey = (Key)Key.Clone(cloneKey);

            //AdditionalValidArticles
            cloneAdditionalValidArticls = new List<GridAdditionalValidArticle>();
            
            // Each stored additional article is cloned before being wrapped for the grid, so grid
            // edits work on copies until SaveData.
            foreach (AdditionalValidArticle additionalArticle in additionalValidArticleCtl.GetAdditionalValidArticles(cloneKey))
            {
                cloneAdditionalValidArticls.Add(new GridAdditionalValidArticle((AdditionalValidArticle)AdditionalValidArticle.Clone(additionalArticle)));
            }

            //initalize formcomponendtracker
            InitFormComponendTracker();
            return null;
        }

        protected override void DisplayData()
        {
            if (cloneScale == null || cloneKey == null)
            {
                return;
            }

            //first initalize positions
            tlpGlobal.Visible = true;
            // The footer is enabled because cloneScale is known to be non-null here.
            ucSaveCancelDelete.SetButtonFooter(cloneScale != null, NewEntryMode);
            ucSaveCancelDelete.SetDeleteVisible(false);
            lblScaleDescription.Text = cloneScale.Name;

            if (DataLoaderFactory.Instance.GetMajorVersion() >= 65)
            {
                // Selecting the group fires DrpPriceGroup_SelectedIndexChanged, which also
                // refreshes the price label. The explicit assignment below covers the case where
                // the selection did not change.
                drpPriceGroup.SelectedValue = cloneKey.PriceGroup;
                lblPriceValue.Text = Util.CentToCurrencyString(cloneKey.GetPrice(), true);
            }
            else
            {
                edtPrice.Text = Util.CentToCurrencyString(cloneKey.GetPrice(), true);
            }

            edtDescription.Text = cloneKey.Description;
            edtTimeEnabled.Text = cloneKey.TimeEnabled;
            edtTimeDisabled.Text = cloneKey.TimeDisabled;
            chkBreakfastAllowed.Checked = cloneKey.BreakfastAllowed;
            chkStaffAllowed.Checked = cloneKey.StaffAllowed;
            chkTimeLimitationActive.Checked = cloneKey.TimeLimitationActive;
            // The article button, the restrictions combo and the grid are all rebuilt from
            // cloneKey and the cloned list on every display.
            ShowSelectedtArticle();
            FillDrpTastenfreigabe();
            FillAdditionalArticlesGrid();
        }

        private void ShowSelectedtArticle()
        {
            // The button text shows the main article, or the "not set" text when there is none.
            if (cloneKey.DrinkArticle != null)
            {
                cmdSelectDrinkArticle.Text = cloneKey.DrinkArticle.DisplayMember;
            }
            else
            {
                cmdSelectDrinkArticle.Text = Ausgabetexte.NotSet;
            }

            // Additional articles can only be added, and the main article only removed, while a
            // main article is set.
            cmdAddAdditionalArticle.Enabled = cloneKey.DrinkArticle != null;
            btnRemoveArtikel.Enabled = cloneKey.DrinkArticle != null;
        }

        private void FillDrpTastenfreigabe()
        {
            // Items are cleared first because DisplayData runs again after each scale switch;
            // without this, the entries would pile up.
            drpRestrictions.Items.Clear();
            Selector drpSelector = new Selector(typeof(TastenfreigabeEnum));
            this.drpRestrictions.Items.AddRange(drpSelector.GetSelectors());
            // Picks the Selector item matching the key's stored restriction value.
            this.drpRestrictions.SelectedItem = drpSelector.GetSelectorItem((int)cloneKey.Restrictions);
            drpRestrictions.DisplayMember = drpSelector.DisplayMember;
        }

        private void DgvAdditionalArticle_CellMouseEnter(object sender, DataGridViewCellEventArgs location)
        {
            mouseLocation = location;
        }

        private void MenueClickDeleteAdditionalArticle(object sender, EventArgs args)
        {
            // RowIndex is -1 for header cells, and a stale location can point past the end after
            // deletions. Both are rejected here.
            if (mouseLocation != null && mouseLocation.RowIndex >= 0 && mouseLocation.RowIndex < dgvAdditionalArticle.Rows.Count)
            {
                DataGridViewRow selectedRow = dgvAdditionalArticle.Rows[mouseLocation.RowIndex];
                if (selectedRow != null)
                {
                    DeleteAdditionalArticle(selectedRow);
                }
            }
        }

        /// <summary>
        /// Keyboard deletion of rows is allowed. The row then leaves the bound list and
        /// additionalArticleChanged is set.
        /// </summary>
        private void DgvAdditionalArticle_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Keeps the grid's default removal, so the row leaves the bound list before SaveData.
            e.Cancel = false;
            additionalArticleChanged = true;
        }

        private void MenueClickInsertAdditionalArticle(object sender, EventArgs args)
        {
            // Insert works only while the pointer last rested on a data row. It then opens the
            // same dialog as the add button.
            if (mouseLocation != null && mouseLocation.RowIndex >= 0 && mouseLocation.RowIndex < dgvAdditionalArticle.Rows.Count)
            {
                DataGridViewRow selectedRow = dgvAdditionalArticle.Rows[mouseLocation.RowIndex];
                if (selectedRow != null)
                {
                    CmdAddAdditionalArticle_Click(null, null);
                }
            }
        }

        private void InitMenueAdditionalArticle()
        {
            // Handlers are attached once from the constructor. The menu items themselves are
            // reused by every context menu built later.
            tsmiDeleteArticle.Text = Ausgabetexte.Delete;
            tsmiDeleteArticle.Click += MenueClickDeleteAdditionalArticle;
            tsmiAddArticle.Text = Ausgabetexte.Insert;
            tsmiAddArticle.Click += MenueClickInsertAdditionalArticle;
        }

        private void FillAdditionalArticlesGrid()
        {
            //AdditionalArticles
            dgvAdditionalArticle.AutoGenerateColumns = false;
            // Wrapping the list (not copying it) means Add and Remove on the BindingList also
            // change cloneAdditionalValidArticls, and the grid updates at once.
            dgvAdditionalArticle.DataSource = new BindingList<GridAdditionalValidArticle>(cloneAdditionalValidArticls);
            dgvAdditionalArticle.Columns.Clear();
            dgvAdditionalArticle.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.DrinkArticle, "DrinkArticle_Name", 200));
            dgvAdditionalArticle.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Plu, "DrinkArticle_Plu", 50));
            // The delete button column is third, at index 2, which is what
            // indexAdditionalArticleDelete and DgvAdditionalArticle_CellClick rely on.
            dgvAdditionalArticle.Columns.Add(FormUtils.NewImageButton(50, Properties.Resources.Delete_On_16px, Ausgabetexte.Delete, DataGridViewImageCellLayout.Normal));
            AddContextMenuAdditionalArticle(this.dgvAdditionalArticle);
        }

        private void DeleteAdditionalArticle(DataGridViewRow selectedRow)
        {
            additionalArticleChanged = true;
            // Removes by the bound object, not by index. A row with no GridAdditionalValidArticle
            // behind it is passed as null.
            GetBindingListAdditionalArticle().Remove(selectedRow.DataBoundItem as GridAdditionalValidArticle);
        }

        private void AddAdditionalArticle(GridAdditionalValidArticle additionalValidArticle)
        {
            additionalArticleChanged = true;
            GetBindingListAdditionalArticle().Add(additionalValidArticle);
        }

        private BindingList<GridAdditionalValidArticle> GetBindingListAdditionalArticle()
        {
            // Returns null until FillAdditionalArticlesGrid has bound a BindingList.
            return dgvAdditionalArticle.DataSource as BindingList<GridAdditionalValidArticle>;
        }

        private void AddContextMenuAdditionalArticle(DataGridView actGrid)
        {
            // One strip is shared by all columns. Clearing and re-adding per column leaves it with
            // just the insert and delete items, which move to this new strip on each rebuild.
            ContextMenuStrip contextMenuStripAdditionalArticle = new ContextMenuStrip();
            foreach (DataGridViewColumn actDataGridColums in actGrid.Columns)
            {
                actDataGridColums.ContextMenuStrip = contextMenuStripAdditionalArticle;
                actDataGridColums.ContextMenuStrip.Items.Clear();
                actDataGridColums.ContextMenuStrip.Items.Add(tsmiAddArticle);
                actDataGridColums.ContextMenuStrip.Items.Add(tsmiDeleteArticle);
            }
        }



        private void DrpPriceGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards the early SelectedIndexChanged raised by binding in the constructor, before
            // any key is loaded.
            if (cloneKey != null)
            {
                object sltValue = drpPriceGroup.SelectedValue;

                if (sltValue is int)
                {
                    int priceGroup = (int)sltValue;
                    cloneKey.PriceGroup = priceGroup;
                    // Shows the price for the newly chosen group right away. UpdateData applies
                    // the same group again later.
                    lblPriceValue.Text = Util.CentToCurrencyString(cloneKey.GetPrice(), true);
                }
            }
        }

        private void SetVisible()
        {
            // Shows the editor only when both the scale and its key are loaded.
            tlpGlobal.Visible = cloneScale != null && cloneKey != null;
            // Called directly so the enabled state of the time fields matches the loaded checkbox,
            // since setting Checked in DisplayData may not raise CheckedChanged.
            ChkZeitbegrenzung_CheckedChanged(null, null); //Update Edittetxtbox Time

            // The same version test picks which price control is visible, which one UpdateData
            // reads and which one the tracker watches; these places must stay in step.
            if (DataLoaderFactory.Instance.GetMajorVersion() >= 65)
            {
                edtPrice.Visible = false;
                drpPriceGroup.Visible = true;
                lblPriceValue.Visible = true;
            }
            else
            {
                edtPrice.Visible = true;
                drpPriceGroup.Visible = false;
                lblPriceValue.Visible = false;
            }
            SetComponentVisible(false);
        }

        private void TranslateComponent()
        {
            this.grbTasteneinstellungen.Text = Ausgabetexte.Keysettings;
            this.lblAdditionalArticle.Text = Ausgabetexte.AdditionalValidArticles;
            this.lblWaage.Text = Ausgabetexte.FormConnectorEnum_SCALES;
            this.lblSelectDrinkArticle.Text = Ausgabetexte.Article;
            this.lblPrice.Text = Ausgabetexte.Price;
            this.lblDescription.Text = Ausgabetexte.AdditionalText;
            this.lblRestrictions.Text = Ausgabetexte.Restrictions;
            this.lblTimeLimitationActive.Text = Ausgabetexte.Timelimit;
            this.lblTimeEnabled.Text = Ausgabetexte.FreeFrom + "(HH:MM)";
            this.lblTimeDisabled.Text = Ausgabetexte.LockedAfter + "(HH:MM)";
            // Placeholder only: DisplayData replaces it with the scale name, and LoadData replaces
            // lblNoData when no scale is selected.
            this.lblScaleDescription.Text = Ausgabetexte.Description;
            this.lblNoData.Text = Ausgabetexte.NoDataFound;
            this.lblBreakfastAllowed.Text = Ausgabetexte.BreakfastAllowed;
            this.lblStaffAllowed.Text = Ausgabetexte.StaffAllowed;
        }

        protected override bool DataValid()
        {
            // Without a header or a loaded scale there is nothing to validate, and the method
            // reports valid.
            if (ucHeader != null && cloneScale != null)
            {
                // The connector gets the edited clone before validation, so its button reflects
                // the current state.
                FormConnector.Update(cloneScale);
                ucHeader.SetHeaderInfo(new ScaleValidatorGeneralCargo().Validate(cloneScale), cloneScale, true);

                // The key shown in the tooltip is looked up through the key controller by scale,
                // not taken from cloneKey.
                Key key = GetDataLoader().GetKeyCtl(null).GetKey(cloneScale);
                if (key != null)
                {
                    ucHeader.SetToolTipText(ucHeader.GetToolTipText() + " Key: " + key.DisplayMember);
                }

                if (cloneScale.SscMessageContainer != null)
                {
                    // Validity is decided only by error messages. A scale with no message
                    // container counts as valid.
                    return !cloneScale.SscMessageContainer.HasError();
                }
            }
            return true;
        }

        private void CmdSelectDrinkArticle_Click(object sender, EventArgs e)
        {
            // Null is passed where the additional-article dialog passes the articles already in
            // the grid.
            FrmSelectArticle frmSelectArticle = new FrmSelectArticle(Ausgabetexte.DrinkArticle, drinkArticleCtl.GetReservoir().GetSmartProducts(), null, SelectArtikelFormParmFactory.Instance.GetArtikelFormParmDefault());
            if (frmSelectArticle.ShowDialog() == DialogResult.OK)
            {
                // Cancel or an empty selection leaves the key's article untouched.
                if (frmSelectArticle.GetSelectedDrinkArticle() != null)
                {
                    cloneKey.SetDrinkArticle(frmSelectArticle.GetSelectedDrinkArticle());
                    ShowSelectedtArticle();
                }
            }
            // Disposed explicitly, since a form shown with ShowDialog is not disposed when it
            // closes.
            frmSelectArticle.Dispose();
        }

        private void CmdArtikelRemove_Click(object sender, EventArgs e)
        {
            cloneKey.SetDrinkArticle(null);
            ShowSelectedtArticle();
        }

        private void CmdAddAdditionalArticle_Click(object sender, EventArgs e)
        {
            FrmSelectArticle frmSelectArticle = new FrmSelectArticle(Ausgabetexte.DrinkArticle, drinkArticleCtl.GetReservoir().GetSmartProducts(), GetDrinkArticles(GetBindingListAdditionalArticle()), SelectArtikelFormParmFactory.Instance.GetArtikelFormParmDefault());

            if (frmSelectArticle.ShowDialog() == DialogResult.OK)
            {
                if (frmSelectArticle.GetSelectedDrinkArticle() != null)
                {
                    //Add Article
                    AdditionalValidArticle additionalValidArticle = new AdditionalValidArticle(cloneScale.ModuleNr);
                    additionalValidArticle.SetKey(cloneKey);
                    additionalValidArticle.SetDrinkArticle(frmSelectArticle.GetSelectedDrinkArticle());
                    AddAdditionalArticle(new GridAdditionalValidArticle((AdditionalValidArticle)AdditionalValidArticle.Clone(additionalValidArticle)));
                }
            }
            frmSelectArticle.Dispose();
        }

        private void BtnEditArtikel_Click(object sender, EventArgs e)
        {
            // With no article to edit, the button acts as the article selector.
            if (cloneKey.DrinkArticle == null)
            {
                CmdSelectDrinkArticle_Click(null, null);
                return;
            }

            using (SmartUserControl test = new UcArticle(cloneKey.DrinkArticle))
            {
                using (SscPopupForm newDialog = new SscPopupForm(MyForm.Icon, Ausgabetexte.Display, test))
                {
                    if (newDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        //Update Article
                        cloneKey.DrinkArticle.Update((DrinkArticle)this.drinkArticleCtl.GetReservoir().GetSmartProduct(cloneKey.DrinkArticle.DBKey, true));
                        ShowSelectedtArticle();
                    }
                }
            }
        }

        private List<DrinkArticle> GetDrinkArticles(BindingList<GridAdditionalValidArticle> gridAdditionalValidArticles)
        {
            // One drink article per grid row, in grid order, handed to the selection dialog.
            List<DrinkArticle> resultList = new List<DrinkArticle>();
            foreach (GridAdditionalValidArticle actAdditional in gridAdditionalValidArticles)
            {
                resultList.Add(actAdditional.GetAdditionalArticle().DrinkArticle);
            }
            return resultList;
        }

        private void DgvAdditionalArticle_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvAdditionalArticle.CurrentRow != null)
            {
                // Both the clicked column and the current cell must be the delete column. Header
                // clicks (RowIndex -1) are ignored.
                if (dgvAdditionalArticle.CurrentCell != null && e.RowIndex >= 0 && e.ColumnIndex == indexAdditionalArticleDelete)
                {
                    if (dgvAdditionalArticle.CurrentCell.ColumnIndex == indexAdditionalArticleDelete)
                    {
                        DeleteAdditionalArticle(dgvAdditionalArticle.CurrentRow);
                        return;
                    }
                }
            }
        }

        private void ChkZeitbegrenzung_CheckedChanged(object sender, EventArgs e)
        {
            // The time fields are only editable while the limitation is on. Their text is kept and
            // still copied into cloneKey by UpdateData.
            edtTimeEnabled.Enabled = chkTimeLimitationActive.Checked;
            edtTimeDisabled.Enabled = chkTimeLimitationActive.Checked;
        }

        private void InitFormComponendTracker()
        {
            // Records the loaded value per control together with its label, as the baseline that
            // CheckFormComponendTracker compares against.
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentString(edtDescription, lblDescription, cloneKey.Description);
            formComponentTracker.InitComponentInt(drpRestrictions, lblRestrictions, (int)cloneKey.Restrictions);
            formComponentTracker.InitComponentBool(chkTimeLimitationActive, lblTimeLimitationActive, cloneKey.TimeLimitationActive);
            formComponentTracker.InitComponentString(edtTimeEnabled, lblTimeEnabled, cloneKey.TimeEnabled);
            formComponentTracker.InitComponentString(edtTimeDisabled, lblTimeDisabled, cloneKey.TimeDisabled);
            formComponentTracker.InitComponentBool(chkBreakfastAllowed, lblBreakfastAllowed, cloneKey.BreakfastAllowed);
            formComponentTracker.InitComponentBool(chkStaffAllowed, lblStaffAllowed, cloneKey.StaffAllowed);
            // Baseline is false because LoadData reset additionalArticleChanged just before.
            formComponentTracker.InitComponentBool(dgvAdditionalArticle, lblAdditionalArticle, additionalArticleChanged);

            if (DataLoaderFactory.Instance.GetMajorVersion() >= 65)
            {
                // The price baseline is the group number from version 65 on, and the cent amount
                // before. This must match the branch in CheckFormComponendTracker.
                formComponentTracker.InitComponentInt(drpPriceGroup, lblPrice, cloneKey.PriceGroup);
            }
            else
            {
                formComponentTracker.InitComponentInt(edtPrice, lblPrice, cloneKey.GetPrice());
            }

            if (cloneKey.DrinkArticle != null)
            {
                formComponentTracker.InitComponentString(cmdSelectDrinkArticle, lblSelectDrinkArticle, this.cloneKey.DrinkArticle.DisplayMember);
            }
            else
            {
                // No main article is recorded as an empty string, matching what
                // CheckFormComponendTracker passes in the same case.
                formComponentTracker.InitComponentString(cmdSelectDrinkArticle, lblSelectDrinkArticle, string.Empty);
            }
        }

        private void CheckFormComponendTracker()
        {
            // Can run before any data is loaded, e.g. through UpdateData with no key, so it does
            // nothing then.
            if (formComponentTracker == null || cloneKey == null)
            {
                return;
            }

            // Every check mirrors one Init call above with the current clone value, so a field
            // added to one method must be added to the other.
            formComponentTracker.SetColorIfChangedString(edtDescription, lblDescription, cloneKey.Description);
            formComponentTracker.SetColorIfChangedInt(drpRestrictions, lblRestrictions, (int)cloneKey.Restrictions);
            formComponentTracker.SetColorIfChangedBool(chkTimeLimitationActive, lblTimeLimitationActive, cloneKey.TimeLimitationActive);
            formComponentTracker.SetColorIfChangedString(edtTimeEnabled, lblTimeEnabled, cloneKey.TimeEnabled);
            formComponentTracker.SetColorIfChangedString(edtTimeDisabled, lblTimeDisabled, cloneKey.TimeDisabled);
            formComponentTracker.SetColorIfChangedBool(chkBreakfastAllowed, lblBreakfastAllowed, cloneKey.BreakfastAllowed);
            formComponentTracker.SetColorIfChangedBool(chkStaffAllowed, lblStaffAllowed, cloneKey.StaffAllowed);
            formComponentTracker.SetColorIfChangedBool(dgvAdditionalArticle, lblAdditionalArticle, additionalArticleChanged);

            if (DataLoaderFactory.Instance.GetMajorVersion() >= 65)
            {
                formComponentTracker.SetColorIfChangedInt(drpPriceGroup, lblPrice, cloneKey.PriceGroup);
            }
            else
            {
                formComponentTracker.SetColorIfChangedInt(edtPrice, lblPrice, cloneKey.GetPrice());
            }

            if (cloneKey.DrinkArticle != null)
            {
                formComponentTracker.SetColorIfChangedString(cmdSelectDrinkArticle, lblSelectDrinkArticle, this.cloneKey.DrinkArticle.DisplayMember);
            }
            else
            {
                formComponentTracker.SetColorIfChangedString(cmdSelectDrinkArticle, lblSelectDrinkArticle, string.Empty);
            }
        }
    }
}
