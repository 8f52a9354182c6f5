using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Getränkeartikel bearbeiten. Eine Seite für die bekannten, unbekannten, ignorierten und alle Artikel
    /// (unterschieden durch den FormConnector) und als Popup für einen einzelnen Artikel.
    /// </summary>
    public class UcArticle : SmartUserControl
    {
        private sealed class TypeItem
        {
            internal DrinkArticleTypeEnum Type { get; }

            internal TypeItem(DrinkArticleTypeEnum type)
            {
                Type = type;
            }

            public override string ToString()
            {
                return Util.EnumTranslate(Type);
            }
        }

        private readonly UcHeader ucHeader;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        private readonly DrinkArticleCtl drinkArticleCtl;
        private readonly DrinkArticleGroupsCtl drinkArticleGroupsCtl;

        private DrinkArticle cloneDrinkArticle;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblPlu;
        private TextBox edtPlu;
        private Label lblName;
        private TextBox edtName;
        private Label lblShortName1;
        private TextBox edtShortName1;
        private Label lblShortName2;
        private TextBox edtShortName2;
        private Label lblCashArticleName;
        private TextBox edtCashArticleName;
        private Label lblDescription;
        private TextBox edtDescription;
        private Label lblType;
        private ComboBox drpType;
        private Label lblProductGroup;
        private ComboBox drpProductGroup;
        private Label lblImage;
        private PictureBox pbxImage;
        private Button btnImage;

        public UcArticle(FormConnector formConnector)
        {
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

            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            SetFormConnector(formConnector);

            drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            drinkArticleGroupsCtl = GetDataLoader().GetDrinkArticleGroupsCtl();

            TranslateComponent();
            SetEditable(LoadData());
            DisplayData();
        }

        /// <summary>
        /// Popup für einen einzelnen Artikel.
        /// </summary>
        public UcArticle(DrinkArticle drinkArticle)
        {
            InitializeComponent();

            PopupMode = true;
            NewEntryMode = false;
            SetFormConnector(new FormConnector(FormConnectorEnum.ARTICLE_ALL, drinkArticle.DBKey));

            drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            drinkArticleGroupsCtl = GetDataLoader().GetDrinkArticleGroupsCtl();

            TranslateComponent();
            SetEditable(LoadData());
            DisplayData();
        }

        public override bool SaveData()
        {
            UpdateData();

            if (cloneDrinkArticle == null || !DataValid())
            {
                return false;
            }

            bool result = drinkArticleCtl.Alter(cloneDrinkArticle);
            if (!result)
            {
                return false;
            }

            if (PopupMode)
            {
                MyForm.DialogResult = DialogResult.OK;
                MyForm.Close();
                return true;
            }

            if (FormConnector.SscButton != null || NewEntryMode)
            {
                DrinkArticle saved = drinkArticleCtl.GetReservoir().GetSmartProduct(cloneDrinkArticle.DBKey, true);
                if (NewEntryMode)
                {
                    cloneDrinkArticle = null;
                    SetNewEditMode(false);
                    if (IsShownInList(saved))
                    {
                        SmartButton.SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), saved);
                        FormConnector.SortAndDisplayButtonMenue();
                        FormConnector.SetFocusedButton(sscButton);
                        return true;
                    }
                    FormConnector.DBKey = saved.DBKey;
                }
                else if (IsShownInList(saved))
                {
                    FormConnector.Update(saved);
                }
                else
                {
                    // The article no longer belongs to this list (e.g. flagged as ignored).
                    SmartButton.SscButton sscButton = FormConnector.SscButton;
                    FormConnector.RemoveSscButton(sscButton);
                    if (!FormConnector.SetNextOrPrevButton(sscButton, true))
                    {
                        cloneDrinkArticle = null;
                        SetVisible(false);
                    }
                    return true;
                }
            }

            ResetData();
            return result;
        }

        /// <summary>
        /// Gehört der Artikel zur Liste dieser Seite?
        /// </summary>
        private bool IsShownInList(DrinkArticle drinkArticle)
        {
            if (drinkArticle == null)
            {
                return false;
            }
            switch (FormConnector.FormConnectorEnum)
            {
                case FormConnectorEnum.ARTICLE_KNOWN:
                    return drinkArticle.Type == DrinkArticleTypeEnum.KNOWN;
                case FormConnectorEnum.ARTICLE_UNKNOWN:
                    return drinkArticle.Type == DrinkArticleTypeEnum.UNKNOWN || drinkArticle.Type == DrinkArticleTypeEnum.NOT_ASSIGNED;
                case FormConnectorEnum.ARTICLE_IGNORED:
                    return drinkArticle.Type == DrinkArticleTypeEnum.IGNORED;
                default:
                    return drinkArticle.IsDrinkArticle();
            }
        }

        /// <summary>
        /// Art eines neuen Artikels auf dieser Seite.
        /// </summary>
        private DrinkArticleTypeEnum GetNewArticleType()
        {
            switch (FormConnector.FormConnectorEnum)
            {
                case FormConnectorEnum.ARTICLE_KNOWN:
                    return DrinkArticleTypeEnum.KNOWN;
                case FormConnectorEnum.ARTICLE_IGNORED:
                    return DrinkArticleTypeEnum.IGNORED;
                case FormConnectorEnum.ARTICLE_UNKNOWN:
                    return DrinkArticleTypeEnum.UNKNOWN;
                default:
                    return DrinkArticleTypeEnum.NOT_ASSIGNED;
            }
        }

        protected override bool DataValid()
        {
            if (cloneDrinkArticle == null) { return true; }

            SscMessage sscMessage = new SscMessage();
            drinkArticleCtl.Validate(cloneDrinkArticle, ref sscMessage, false);
            if (drinkArticleCtl.IsPluUsedByOther(cloneDrinkArticle))
            {
                sscMessage.Add(MessageType.ERROR, Ausgabetexte.Error_Plu_AlreadyExist);
            }
            if (sscMessage.HasError())
            {
                MessageBox.Show(sscMessage.GetMessageErrorWarningNotice(false), Ausgabetexte.Article, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneDrinkArticle = new DrinkArticle();
                cloneDrinkArticle.Plu = drinkArticleCtl.GetNextPlu();
                cloneDrinkArticle.SetType(GetNewArticleType());
                cloneDrinkArticle.DrinkArticleGroup = drinkArticleGroupsCtl.NotAssigned(DrinkArticleGroupTypeEnum.PRODUCT);
                SmartProductCompare = DrinkArticle.Clone(cloneDrinkArticle);
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    cloneDrinkArticle = null;
                    SetVisible(false);
                    return null;
                }
                DrinkArticle stored = drinkArticleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneDrinkArticle = DrinkArticle.Clone(stored);
                SmartProductCompare = stored;
                if (cloneDrinkArticle == null)
                {
                    SetVisible(false);
                    return null;
                }
            }

            SetVisible(true);
            InitFormComponendTracker();
            return cloneDrinkArticle;
        }

        protected override void DisplayData()
        {
            if (cloneDrinkArticle == null) { return; }

            edtPlu.Text = cloneDrinkArticle.PluDescriptionShort;
            edtName.Text = cloneDrinkArticle.Name;
            edtShortName1.Text = cloneDrinkArticle.ShortName1;
            edtShortName2.Text = cloneDrinkArticle.ShortName2;
            edtCashArticleName.Text = cloneDrinkArticle.CashArticleName;
            edtDescription.Text = cloneDrinkArticle.Description;

            drpType.Items.Clear();
            if (cloneDrinkArticle.IsDrinkArticle())
            {
                foreach (DrinkArticleTypeEnum type in new DrinkArticleTypeEnum[] { DrinkArticleTypeEnum.KNOWN, DrinkArticleTypeEnum.UNKNOWN, DrinkArticleTypeEnum.IGNORED, DrinkArticleTypeEnum.NOT_ASSIGNED })
                {
                    drpType.Items.Add(new TypeItem(type));
                }
                drpType.Enabled = true;
            }
            else
            {
                drpType.Items.Add(new TypeItem(cloneDrinkArticle.Type));
                drpType.Enabled = false;
            }
            drpType.SelectedItem = drpType.Items.Cast<TypeItem>().FirstOrDefault(x => x.Type == cloneDrinkArticle.Type);

            DrinkArticleGroupTypeEnum groupType = cloneDrinkArticle.DrinkArticleGroup != null && cloneDrinkArticle.DrinkArticleGroup.Type == DrinkArticleGroupTypeEnum.POOL
                ? DrinkArticleGroupTypeEnum.POOL
                : DrinkArticleGroupTypeEnum.PRODUCT;
            lblProductGroup.Text = groupType == DrinkArticleGroupTypeEnum.POOL ? Ausgabetexte.BeverageGroup : Ausgabetexte.ProductGroup;
            drpProductGroup.Items.Clear();
            drpProductGroup.Items.AddRange(drinkArticleGroupsCtl.GetReservoir().GetSmartProducts(groupType, true).ToArray());
            drpProductGroup.DisplayMember = "DisplayMember";
            drpProductGroup.SelectedItem = cloneDrinkArticle.DrinkArticleGroup ?? drinkArticleGroupsCtl.NotAssigned(groupType);

            System.Drawing.Image oldImage = pbxImage.Image;
            pbxImage.Image = ImageUtils.GetImage(drinkArticleCtl, cloneDrinkArticle);
            oldImage?.Dispose();
            btnImage.Enabled = !cloneDrinkArticle.DBKeyIsEmpty();

            if (ucHeader != null)
            {
                ucHeader.SetHeaderInfo(cloneDrinkArticle.SscMessageContainer, cloneDrinkArticle, true);
            }
            ucSaveCancelDelete?.SetButtonFooter(cloneDrinkArticle != null, NewEntryMode);
        }

        protected override void UpdateData()
        {
            if (cloneDrinkArticle == null)
            {
                return;
            }

            cloneDrinkArticle.Plu = string.IsNullOrWhiteSpace(edtPlu.Text) ? Int32.MinValue : Util.ToIntOrDefault(edtPlu.Text.Trim(), -1);
            cloneDrinkArticle.Name = edtName.Text;
            cloneDrinkArticle.ShortName1 = edtShortName1.Text;
            cloneDrinkArticle.ShortName2 = edtShortName2.Text;
            cloneDrinkArticle.CashArticleName = edtCashArticleName.Text;
            cloneDrinkArticle.Description = edtDescription.Text;
            if (drpType.SelectedItem is TypeItem typeItem)
            {
                cloneDrinkArticle.SetType(typeItem.Type);
            }
            if (drpProductGroup.SelectedItem is DrinkArticleGroup drinkArticleGroup)
            {
                cloneDrinkArticle.DrinkArticleGroup = drinkArticleGroup;
            }

            CheckFormComponendTracker();
        }

        internal override bool DataChanged()
        {
            if (FormConnector == null || cloneDrinkArticle == null)
            {
                return false;
            }
            if (FormConnector.DBKey == null && !NewEntryMode) { return false; }

            UpdateData();

            if (!cloneDrinkArticle.Equals(SmartProductCompare))
            {
                if (!NewEntryMode)
                {
                    LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, cloneDrinkArticle, true, true));
                }
                return true;
            }
            return false;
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
            ucSaveCancelDelete?.SetButtonFooter(cloneDrinkArticle != null, state);
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneDrinkArticle == null || cloneDrinkArticle.DBKeyIsEmpty()) { return; }

            if (FormUtils.AskDelete(Ausgabetexte.Article, drinkArticleCtl, cloneDrinkArticle))
            {
                DrinkArticle stored = drinkArticleCtl.GetReservoir().GetSmartProduct(cloneDrinkArticle.DBKey, true);
                if (drinkArticleCtl.Delete(stored, null))
                {
                    cloneDrinkArticle = null;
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
            ucSaveCancelDelete?.SetButtonFooter(cloneDrinkArticle != null, NewEntryMode);
            SetComponentVisible(false);
        }

        private void BtnImage_Click(object sender, EventArgs e)
        {
            if (cloneDrinkArticle == null || cloneDrinkArticle.DBKeyIsEmpty())
            {
                return;
            }
            DrinkArticle stored = drinkArticleCtl.GetReservoir().GetSmartProduct(cloneDrinkArticle.DBKey, true);
            if (stored == null)
            {
                return;
            }
            using (SmartUserControl ucArticleImages = new UcArticleImages(stored))
            {
                using (SscPopupForm sscPopupForm = new SscPopupForm(MyForm != null ? MyForm.Icon : null, Ausgabetexte.SetImage, ucArticleImages))
                {
                    if (sscPopupForm.ShowDialog(this) == DialogResult.OK)
                    {
                        cloneDrinkArticle.ImageId = stored.ImageId;
                        if (SmartProductCompare is DrinkArticle compare)
                        {
                            compare.ImageId = stored.ImageId;
                        }
                        DisplayData();
                    }
                }
            }
        }

        private void TranslateComponent()
        {
            lblPlu.Text = Ausgabetexte.Plu;
            lblName.Text = Ausgabetexte.Name;
            lblShortName1.Text = Ausgabetexte.ShortName1;
            lblShortName2.Text = Ausgabetexte.ShortName2;
            lblCashArticleName.Text = Ausgabetexte.CashArticleName;
            lblDescription.Text = Ausgabetexte.Description;
            lblType.Text = Ausgabetexte.State;
            lblProductGroup.Text = Ausgabetexte.ProductGroup;
            lblImage.Text = Ausgabetexte.SetImage;
            btnImage.Text = Ausgabetexte.SetImage;
            edtName.MaxLength = DataManager.DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;
            edtShortName1.MaxLength = DataManager.DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength;
            edtShortName2.MaxLength = DataManager.DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength;
        }

        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentString(edtPlu, lblPlu, cloneDrinkArticle.PluDescriptionShort);
            formComponentTracker.InitComponentString(edtName, lblName, cloneDrinkArticle.Name);
            formComponentTracker.InitComponentString(edtShortName1, lblShortName1, cloneDrinkArticle.ShortName1);
            formComponentTracker.InitComponentString(edtShortName2, lblShortName2, cloneDrinkArticle.ShortName2);
            formComponentTracker.InitComponentString(edtCashArticleName, lblCashArticleName, cloneDrinkArticle.CashArticleName);
            formComponentTracker.InitComponentString(edtDescription, lblDescription, cloneDrinkArticle.Description);
            formComponentTracker.InitComponentInt(drpType, lblType, (int)cloneDrinkArticle.Type);
            formComponentTracker.InitComponentString(drpProductGroup, lblProductGroup, Util.ToTechStringOrEmpty(cloneDrinkArticle.DrinkArticleGroup));
        }

        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneDrinkArticle == null) { return; }

            formComponentTracker.SetColorIfChangedString(edtPlu, lblPlu, cloneDrinkArticle.PluDescriptionShort);
            formComponentTracker.SetColorIfChangedString(edtName, lblName, cloneDrinkArticle.Name);
            formComponentTracker.SetColorIfChangedString(edtShortName1, lblShortName1, cloneDrinkArticle.ShortName1);
            formComponentTracker.SetColorIfChangedString(edtShortName2, lblShortName2, cloneDrinkArticle.ShortName2);
            formComponentTracker.SetColorIfChangedString(edtCashArticleName, lblCashArticleName, cloneDrinkArticle.CashArticleName);
            formComponentTracker.SetColorIfChangedString(edtDescription, lblDescription, cloneDrinkArticle.Description);
            formComponentTracker.SetColorIfChangedInt(drpType, lblType, (int)cloneDrinkArticle.Type);
            formComponentTracker.SetColorIfChangedString(drpProductGroup, lblProductGroup, Util.ToTechStringOrEmpty(cloneDrinkArticle.DrinkArticleGroup));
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
            this.lblPlu = new Label();
            this.edtPlu = new TextBox();
            this.lblName = new Label();
            this.edtName = new TextBox();
            this.lblShortName1 = new Label();
            this.edtShortName1 = new TextBox();
            this.lblShortName2 = new Label();
            this.edtShortName2 = new TextBox();
            this.lblCashArticleName = new Label();
            this.edtCashArticleName = new TextBox();
            this.lblDescription = new Label();
            this.edtDescription = new TextBox();
            this.lblType = new Label();
            this.drpType = new ComboBox();
            this.lblProductGroup = new Label();
            this.drpProductGroup = new ComboBox();
            this.lblImage = new Label();
            this.pbxImage = new PictureBox();
            this.btnImage = new Button();
            this.tlpGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.ColumnCount = 3;
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            Label[] labels = { lblPlu, lblName, lblShortName1, lblShortName2, lblCashArticleName, lblDescription, lblType, lblProductGroup, lblImage };
            Control[] fields = { edtPlu, edtName, edtShortName1, edtShortName2, edtCashArticleName, edtDescription, drpType, drpProductGroup, pbxImage };
            this.tlpGlobal.RowCount = labels.Length + 1;
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Anchor = AnchorStyles.Left;
                labels[i].AutoSize = true;
                labels[i].Name = "lbl" + i;
                fields[i].Anchor = AnchorStyles.Left | AnchorStyles.Right;
                fields[i].TabIndex = i;
                this.tlpGlobal.Controls.Add(labels[i], 0, i);
                this.tlpGlobal.Controls.Add(fields[i], 1, i);
                this.tlpGlobal.RowStyles.Add(new RowStyle());
            }
            this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.Size = new System.Drawing.Size(560, 330);
            this.tlpGlobal.TabIndex = 0;
            // 
            // edtDescription
            // 
            this.edtDescription.Multiline = true;
            this.edtDescription.Height = 40;
            // 
            // drpType, drpProductGroup
            // 
            this.drpType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpProductGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // pbxImage
            // 
            this.pbxImage.Anchor = AnchorStyles.Left;
            this.pbxImage.Size = new System.Drawing.Size(80, 80);
            this.pbxImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxImage.BorderStyle = BorderStyle.FixedSingle;
            // 
            // btnImage
            // 
            this.btnImage.AutoSize = true;
            this.btnImage.Anchor = AnchorStyles.Left;
            this.btnImage.Name = "btnImage";
            this.btnImage.TabIndex = labels.Length;
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new EventHandler(this.BtnImage_Click);
            this.tlpGlobal.Controls.Add(this.btnImage, 2, labels.Length - 1);
            // 
            // UcArticle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcArticle";
            this.Size = new System.Drawing.Size(560, 330);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
