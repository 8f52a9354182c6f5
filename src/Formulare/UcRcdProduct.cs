using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// RCS-Produkte bearbeiten: der Artikel des Produkts und seine Programmzeilen
    /// (Menge, Portionierzeit, Zeitfenster, Preis, Artikel der Taste).
    /// </summary>
    public class UcRcdProduct : SmartUserControl
    {
        private readonly FrmMain frmMain;
        private readonly UcHeader ucHeader;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        private readonly RcdArticleCtl rcdArticleCtl;

        private RcdArticle cloneRcdArticle;
        private BindingList<RctProduct> rcdProducts;

        private IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblName;
        private TextBox edtName;
        private Label lblShortName1;
        private TextBox edtShortName1;
        private Label lblShortName2;
        private TextBox edtShortName2;
        private Label lblPlu;
        private TextBox edtPlu;
        private DataGridView dtgrdRcdProducts;
        private FlowLayoutPanel pnlButtons;
        private Button btnAddRcdProduct;
        private Button btnRemoveRcdProduct;
        private Button btnDrinkArticle;

        public UcRcdProduct(FormConnector formConnector, FrmMain frmMain)
        {
            this.frmMain = frmMain;
            InitializeComponent();

            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += new EventHandler(SaveData);
            ucSaveCancelDelete.btnCancel.Click += new EventHandler(Cancel);
            ucSaveCancelDelete.btnDelete.Click += new EventHandler(DeleteData);
            ucSaveCancelDelete.btnNewEntry.Click += new EventHandler(AddNewEntry);
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            SetFormConnector(formConnector);
            rcdArticleCtl = GetDataLoader().GetRcdArticleCtl();

            TranslateComponent();
            SetEditable(LoadData());
            DisplayData();
        }

        public override bool SaveData()
        {
            UpdateData();
            if (cloneRcdArticle == null || !DataValid())
            {
                return false;
            }

            bool newEntry = NewEntryMode;
            bool result = rcdArticleCtl.SaveRcdArticle(cloneRcdArticle, GetActModuleNr());
            if (!cloneRcdArticle.DBKey.IsEmpty)
            {
                FormConnector.DBKey = cloneRcdArticle.DBKey;
            }
            if (newEntry)
            {
                SetNewEditMode(false);
                RcdArticle saved = rcdArticleCtl.GetReservoir().GetSmartProduct(cloneRcdArticle.DBKey, true);
                if (saved != null && FormConnector.GetParent() != null)
                {
                    cloneRcdArticle = null;
                    SmartButton.SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), saved);
                    FormConnector.SortAndDisplayButtonMenue();
                    FormConnector.SetFocusedButton(sscButton);
                    return result;
                }
            }
            else if (FormConnector.SscButton != null)
            {
                FormConnector.Update(cloneRcdArticle);
            }
            ResetData();
            return result;
        }

        protected override bool DataValid()
        {
            if (cloneRcdArticle == null) { return true; }

            DrinkArticleCtl drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            SscMessage sscMessage = new SscMessage();
            drinkArticleCtl.Validate(cloneRcdArticle.DrinkArticle, ref sscMessage, false);
            if (drinkArticleCtl.IsPluUsedByOther(cloneRcdArticle.DrinkArticle))
            {
                sscMessage.Add(MessageType.ERROR, Ausgabetexte.Error_Plu_AlreadyExist);
            }
            SscMessageContainer sscMessageContainer = new SscMessageContainer(Ausgabetexte.RCDProduct);
            Model.Validater.RctProductKeyValidater validater = new Model.Validater.RctProductKeyValidater();
            foreach (RctProduct rctProduct in cloneRcdArticle.RcdProducts.Where(x => !x.DeleteMeFlag))
            {
                Model.Components.RcdProductKey rcdProductKey = new Model.Components.RcdProductKey(rctProduct.Key);
                rcdProductKey.DedicatedArticle_Amount = rctProduct.DedicatedArticle_Amount;
                validater.Validate(rcdProductKey, sscMessageContainer);
            }
            if (sscMessage.HasError() || sscMessageContainer.HasError())
            {
                MessageBox.Show((sscMessage.GetMessageErrorWarningNotice(false) + Environment.NewLine + sscMessageContainer.GetMessageErrorWarning(false, 5)).Trim(),
                    Ausgabetexte.RCDProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneRcdArticle = rcdArticleCtl.CreateRcdArticle(GetActModuleNr());
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    cloneRcdArticle = null;
                    SetVisible(false);
                    return null;
                }
                RcdArticle stored = rcdArticleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, false);
                if (stored == null)
                {
                    rcdArticleCtl.LoadRcdArticles(GetActModuleNr());
                    stored = rcdArticleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                }
                if (stored == null)
                {
                    cloneRcdArticle = null;
                    SetVisible(false);
                    return null;
                }
                cloneRcdArticle = new RcdArticle();
                cloneRcdArticle.RcdProducts = stored.RcdProducts.Select(x => CloneRctProduct(x)).ToList();
                cloneRcdArticle.SetDrinkArticle(DrinkArticle.Clone(stored.DrinkArticle));
                cloneRcdArticle.ModuleNr = stored.ModuleNr;
            }
            SmartProductCompare = new RcdArticle
            {
                RcdProducts = cloneRcdArticle.RcdProducts.Select(x => CloneRctProduct(x)).ToList()
            };
            ((RcdArticle)SmartProductCompare).SetDrinkArticle(DrinkArticle.Clone(cloneRcdArticle.DrinkArticle));
            SetVisible(true);
            return cloneRcdArticle;
        }

        private static RctProduct CloneRctProduct(RctProduct rctProduct)
        {
            RctProduct clone = new RctProduct();
            clone.Key = Key.Clone(rctProduct.Key);
            clone.DedicatedArticle_Amount = rctProduct.DedicatedArticle_Amount;
            clone.myParentArticle = rctProduct.myParentArticle;
            clone.IsNew = rctProduct.IsNew;
            clone.DeleteMeFlag = rctProduct.DeleteMeFlag;
            foreach (FollowCredit followCredit in rctProduct.FollowCredits)
            {
                FollowCredit cloneFollowCredit = clone.AddFollowCredit(followCredit.DrinkArticle, followCredit.Pieces);
                cloneFollowCredit.IsNew = followCredit.IsNew;
                cloneFollowCredit.DeleteMeFlag = followCredit.DeleteMeFlag;
            }
            return clone;
        }

        protected override void DisplayData()
        {
            if (cloneRcdArticle == null) { return; }

            edtName.Text = cloneRcdArticle.DrinkArticle.Name;
            edtShortName1.Text = cloneRcdArticle.DrinkArticle.ShortName1;
            edtShortName2.Text = cloneRcdArticle.DrinkArticle.ShortName2;
            edtPlu.Text = cloneRcdArticle.DrinkArticle.PluDescriptionShort;
            FillGrid();

            if (ucHeader != null)
            {
                ucHeader.SetHeaderInfo(cloneRcdArticle.DrinkArticle.SscMessageContainer, cloneRcdArticle, true);
            }
            ucSaveCancelDelete?.SetButtonFooter(cloneRcdArticle != null, NewEntryMode);
        }

        private void FillGrid()
        {
            rcdProducts = new BindingList<RctProduct>(cloneRcdArticle.RcdProducts.Where(x => !x.DeleteMeFlag).ToList());
            rcdProducts.AllowNew = false;
            dtgrdRcdProducts.AutoGenerateColumns = false;
            dtgrdRcdProducts.Columns.Clear();
            dtgrdRcdProducts.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Description, "Description", 120));
            DataGridViewTextBoxColumn articleColumn = FormUtils.NewTextBox(Ausgabetexte.DrinkArticle, "DrinkArticle_Name_PLU", 150);
            articleColumn.ReadOnly = true;
            dtgrdRcdProducts.Columns.Add(articleColumn);
            dtgrdRcdProducts.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Amount, "Amount", 60));
            dtgrdRcdProducts.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Portionierzeit, "DedicatedArticle_Amount_Str", 80));
            dtgrdRcdProducts.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Price, "Price", 70));
            dtgrdRcdProducts.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.From, "TimeEnabled", 70));
            dtgrdRcdProducts.Columns.Add(FormUtils.NewTextBox("To", "TimeDisabled", 70));
            dtgrdRcdProducts.DataSource = rcdProducts;
        }

        protected override void UpdateData()
        {
            if (cloneRcdArticle == null)
            {
                return;
            }
            dtgrdRcdProducts.EndEdit();
            cloneRcdArticle.DrinkArticle.Name = edtName.Text;
            cloneRcdArticle.DrinkArticle.ShortName1 = edtShortName1.Text;
            cloneRcdArticle.DrinkArticle.ShortName2 = edtShortName2.Text;
            cloneRcdArticle.DrinkArticle.Plu = string.IsNullOrWhiteSpace(edtPlu.Text) ? Int32.MinValue : Util.ToIntOrDefault(edtPlu.Text.Trim(), -1);
        }

        internal override bool DataChanged()
        {
            if (FormConnector == null || cloneRcdArticle == null)
            {
                return false;
            }
            UpdateData();
            return !cloneRcdArticle.Equals(SmartProductCompare);
        }

        internal override void AddNewEntry(object sender, EventArgs e)
        {
            SetNewEditMode(true);
            SetEditable(LoadData());
            DisplayData();
            SetFirstFocused(edtName);
        }

        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader?.SetNewEditMode(state);
            ucSaveCancelDelete?.SetButtonFooter(cloneRcdArticle != null, state);
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneRcdArticle == null || NewEntryMode || cloneRcdArticle.DrinkArticle.DBKeyIsEmpty()) { return; }

            if (FormUtils.AskDelete(Ausgabetexte.RCDProduct, rcdArticleCtl, cloneRcdArticle))
            {
                RcdArticle stored = rcdArticleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                if (stored != null && rcdArticleCtl.DeleteRcdArticle(stored, GetActModuleNr()))
                {
                    cloneRcdArticle = null;
                    if (FormConnector.SscButton != null)
                    {
                        SmartButton.SscButton sscButton = FormConnector.SscButton;
                        FormConnector.RemoveSscButton(sscButton);
                        if (!FormConnector.SetNextOrPrevButton(sscButton, true))
                        {
                            SetVisible(false);
                        }
                    }
                    else
                    {
                        SetVisible(false);
                    }
                }
            }
        }

        private void SetVisible(bool visible)
        {
            tlpGlobal.Visible = visible;
            ucSaveCancelDelete?.SetButtonFooter(cloneRcdArticle != null, NewEntryMode);
            SetComponentVisible(false);
        }

        private void BtnAddRcdProduct_Click(object sender, EventArgs e)
        {
            if (cloneRcdArticle == null) { return; }
            UpdateData();
            cloneRcdArticle.AddNewRcdProduct();
            RctProduct rctProduct = cloneRcdArticle.RcdProducts.Last();
            rctProduct.myParentArticle = cloneRcdArticle.DrinkArticle;
            rctProduct.Description = cloneRcdArticle.DrinkArticle.Name;
            FillGrid();
        }

        private void BtnRemoveRcdProduct_Click(object sender, EventArgs e)
        {
            if (cloneRcdArticle == null || !(dtgrdRcdProducts.CurrentRow?.DataBoundItem is RctProduct rctProduct)) { return; }
            UpdateData();
            rctProduct.DeleteMeFlag = true;
            FillGrid();
        }

        private void BtnDrinkArticle_Click(object sender, EventArgs e)
        {
            if (cloneRcdArticle == null || !(dtgrdRcdProducts.CurrentRow?.DataBoundItem is RctProduct rctProduct)) { return; }
            DrinkArticleCtl drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            using (FrmSelectArticle frmSelectArticle = new FrmSelectArticle(Ausgabetexte.DrinkArticle, drinkArticleCtl.GetDrinkArticles(), null,
                SelectArtikelFormParmFactory.Instance.GetArtikelFormParmDefault()))
            {
                if (frmSelectArticle.ShowDialog() == DialogResult.OK && frmSelectArticle.GetSelectedDrinkArticle() != null)
                {
                    UpdateData();
                    rctProduct.SetDrinkArticle(frmSelectArticle.GetSelectedDrinkArticle());
                    FillGrid();
                }
            }
        }

        private void TranslateComponent()
        {
            lblName.Text = Ausgabetexte.Name;
            lblShortName1.Text = Ausgabetexte.ShortName1;
            lblShortName2.Text = Ausgabetexte.ShortName2;
            lblPlu.Text = Ausgabetexte.Plu;
            btnAddRcdProduct.Text = Ausgabetexte.Add;
            btnRemoveRcdProduct.Text = Ausgabetexte.Delete;
            btnDrinkArticle.Text = Ausgabetexte.DrinkArticle;
            edtName.MaxLength = DataManager.DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;
            edtShortName1.MaxLength = DataManager.DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength;
            edtShortName2.MaxLength = DataManager.DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength;
        }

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
            this.tlpGlobal = new TableLayoutPanel();
            this.lblName = new Label();
            this.edtName = new TextBox();
            this.lblShortName1 = new Label();
            this.edtShortName1 = new TextBox();
            this.lblShortName2 = new Label();
            this.edtShortName2 = new TextBox();
            this.lblPlu = new Label();
            this.edtPlu = new TextBox();
            this.dtgrdRcdProducts = new DataGridView();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnAddRcdProduct = new Button();
            this.btnRemoveRcdProduct = new Button();
            this.btnDrinkArticle = new Button();
            this.tlpGlobal.SuspendLayout();
            ((ISupportInitialize)(this.dtgrdRcdProducts)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.ColumnCount = 2;
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Label[] labels = { lblName, lblShortName1, lblShortName2, lblPlu };
            TextBox[] fields = { edtName, edtShortName1, edtShortName2, edtPlu };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Anchor = AnchorStyles.Left;
                labels[i].AutoSize = true;
                fields[i].Anchor = AnchorStyles.Left;
                fields[i].Width = 260;
                fields[i].TabIndex = i;
                this.tlpGlobal.Controls.Add(labels[i], 0, i);
                this.tlpGlobal.Controls.Add(fields[i], 1, i);
                this.tlpGlobal.RowStyles.Add(new RowStyle());
            }
            this.tlpGlobal.Controls.Add(this.pnlButtons, 0, labels.Length);
            this.tlpGlobal.SetColumnSpan(this.pnlButtons, 2);
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.Controls.Add(this.dtgrdRcdProducts, 0, labels.Length + 1);
            this.tlpGlobal.SetColumnSpan(this.dtgrdRcdProducts, 2);
            this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpGlobal.RowCount = labels.Length + 2;
            this.tlpGlobal.Dock = DockStyle.Fill;
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.Dock = DockStyle.Fill;
            this.pnlButtons.Controls.Add(this.btnAddRcdProduct);
            this.pnlButtons.Controls.Add(this.btnRemoveRcdProduct);
            this.pnlButtons.Controls.Add(this.btnDrinkArticle);
            this.btnAddRcdProduct.AutoSize = true;
            this.btnAddRcdProduct.UseVisualStyleBackColor = true;
            this.btnAddRcdProduct.Click += new EventHandler(this.BtnAddRcdProduct_Click);
            this.btnRemoveRcdProduct.AutoSize = true;
            this.btnRemoveRcdProduct.UseVisualStyleBackColor = true;
            this.btnRemoveRcdProduct.Click += new EventHandler(this.BtnRemoveRcdProduct_Click);
            this.btnDrinkArticle.AutoSize = true;
            this.btnDrinkArticle.UseVisualStyleBackColor = true;
            this.btnDrinkArticle.Click += new EventHandler(this.BtnDrinkArticle_Click);
            // 
            // dtgrdRcdProducts
            // 
            this.dtgrdRcdProducts.AllowUserToAddRows = false;
            this.dtgrdRcdProducts.AllowUserToDeleteRows = false;
            this.dtgrdRcdProducts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgrdRcdProducts.Dock = DockStyle.Fill;
            this.dtgrdRcdProducts.MultiSelect = false;
            this.dtgrdRcdProducts.Name = "dtgrdRcdProducts";
            this.dtgrdRcdProducts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgrdRcdProducts.TabIndex = 10;
            // 
            // UcRcdProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcRcdProduct";
            this.Size = new System.Drawing.Size(720, 420);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            ((ISupportInitialize)(this.dtgrdRcdProducts)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
