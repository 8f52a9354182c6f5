using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Warengruppen (DRINK_ARTICLE_GROUP_PRODUCT) und Getränkegruppen (DRINK_ARTICLE_BEVERAGE_GROUP) bearbeiten.
    /// </summary>
    public class UcDrinkArticleGroup : SmartUserControl
    {
        private readonly UcHeader ucHeader;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        private readonly DrinkArticleGroupsCtl drinkArticleGroupsCtl;
        private readonly DrinkArticleCtl drinkArticleCtl;
        private readonly DrinkArticleGroupTypeEnum groupType;

        private DrinkArticleGroup cloneDrinkArticleGroup;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblNumber;
        private NumericUpDown nmNumber;
        private Label lblName;
        private TextBox edtName;
        private Label lblArticles;
        private ListBox lstArticles;

        public UcDrinkArticleGroup(FormConnector formConnector)
        {
            InitializeComponent();

            groupType = formConnector.FormConnectorEnum == FormConnectorEnum.DRINK_ARTICLE_BEVERAGE_GROUP
                ? DrinkArticleGroupTypeEnum.POOL
                : DrinkArticleGroupTypeEnum.PRODUCT;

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

            drinkArticleGroupsCtl = GetDataLoader().GetDrinkArticleGroupsCtl();
            drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();

            TranslateComponent();
            SetEditable(LoadData());
            DisplayData();
        }

        public override bool SaveData()
        {
            UpdateData();

            if (cloneDrinkArticleGroup == null || !DataValid())
            {
                return false;
            }

            bool result = drinkArticleGroupsCtl.Alter(cloneDrinkArticleGroup);
            if (!result)
            {
                return false;
            }

            DrinkArticleGroup saved = drinkArticleGroupsCtl.GetReservoir().GetSmartProduct(cloneDrinkArticleGroup.DBKey, true);
            if (NewEntryMode)
            {
                cloneDrinkArticleGroup = null;
                SetNewEditMode(false);
                if (FormConnector.GetParent() != null)
                {
                    SmartButton.SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), saved);
                    FormConnector.SortAndDisplayButtonMenue();
                    FormConnector.SetFocusedButton(sscButton);
                    return true;
                }
                FormConnector.DBKey = saved.DBKey;
            }
            else if (FormConnector.SscButton != null)
            {
                FormConnector.Update(saved);
            }

            ResetData();
            return result;
        }

        protected override bool DataValid()
        {
            if (cloneDrinkArticleGroup == null) { return true; }

            string error = null;
            if (string.IsNullOrWhiteSpace(cloneDrinkArticleGroup.Name))
            {
                error = Ausgabetexte.Name + ": " + Ausgabetexte.MissingInput;
            }
            else if (drinkArticleGroupsCtl.GetReservoir().GetSmartProducts(groupType)
                .Any(x => x.Number == cloneDrinkArticleGroup.Number && x.Id != cloneDrinkArticleGroup.Id))
            {
                error = Ausgabetexte.Number + " " + cloneDrinkArticleGroup.Number;
            }
            if (error != null)
            {
                MessageBox.Show(error, Util.EnumTranslate(FormConnector.FormConnectorEnum), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneDrinkArticleGroup = new DrinkArticleGroup
                {
                    Type = groupType,
                    Number = drinkArticleGroupsCtl.GetNextNumber(groupType),
                    Deleteable = true
                };
                SmartProductCompare = DrinkArticleGroup.Clone(cloneDrinkArticleGroup);
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    cloneDrinkArticleGroup = null;
                    SetVisible(false);
                    return null;
                }
                DrinkArticleGroup stored = drinkArticleGroupsCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneDrinkArticleGroup = DrinkArticleGroup.Clone(stored);
                SmartProductCompare = stored;
                if (cloneDrinkArticleGroup == null)
                {
                    SetVisible(false);
                    return null;
                }
            }

            SetVisible(true);
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentInt(nmNumber, lblNumber, cloneDrinkArticleGroup.Number);
            formComponentTracker.InitComponentString(edtName, lblName, cloneDrinkArticleGroup.Name);
            return cloneDrinkArticleGroup;
        }

        protected override void DisplayData()
        {
            if (cloneDrinkArticleGroup == null) { return; }

            nmNumber.Value = Math.Max(nmNumber.Minimum, Math.Min(nmNumber.Maximum, cloneDrinkArticleGroup.Number == Int32.MinValue ? 0 : cloneDrinkArticleGroup.Number));
            edtName.Text = cloneDrinkArticleGroup.Name;

            lstArticles.Items.Clear();
            if (!cloneDrinkArticleGroup.DBKeyIsEmpty())
            {
                lstArticles.Items.AddRange(drinkArticleCtl.GetReservoir().GetSmartProducts()
                    .Where(x => x.DrinkArticleGroup != null && x.DrinkArticleGroup.Id == cloneDrinkArticleGroup.Id)
                    .OrderBy(x => x.Plu)
                    .ToArray());
                lstArticles.DisplayMember = "DisplayMember";
            }

            ucSaveCancelDelete?.SetButtonFooter(cloneDrinkArticleGroup != null, NewEntryMode);
            ucSaveCancelDelete.btnDelete.Enabled = cloneDrinkArticleGroup.Deleteable && !NewEntryMode;
        }

        protected override void UpdateData()
        {
            if (cloneDrinkArticleGroup == null)
            {
                return;
            }
            cloneDrinkArticleGroup.Number = decimal.ToInt32(nmNumber.Value);
            cloneDrinkArticleGroup.Name = edtName.Text;

            if (formComponentTracker != null)
            {
                formComponentTracker.SetColorIfChangedInt(nmNumber, lblNumber, cloneDrinkArticleGroup.Number);
                formComponentTracker.SetColorIfChangedString(edtName, lblName, cloneDrinkArticleGroup.Name);
            }
        }

        internal override bool DataChanged()
        {
            if (FormConnector == null || cloneDrinkArticleGroup == null)
            {
                return false;
            }
            UpdateData();
            return !cloneDrinkArticleGroup.Equals(SmartProductCompare);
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
            ucSaveCancelDelete?.SetButtonFooter(cloneDrinkArticleGroup != null, state);
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneDrinkArticleGroup == null || cloneDrinkArticleGroup.DBKeyIsEmpty() || !cloneDrinkArticleGroup.Deleteable) { return; }

            if (FormUtils.AskDelete(Util.EnumTranslate(FormConnector.FormConnectorEnum), drinkArticleGroupsCtl, cloneDrinkArticleGroup))
            {
                DrinkArticleGroup stored = drinkArticleGroupsCtl.GetReservoir().GetSmartProduct(cloneDrinkArticleGroup.DBKey, true);
                if (drinkArticleGroupsCtl.Delete(stored, null))
                {
                    cloneDrinkArticleGroup = null;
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
            ucSaveCancelDelete?.SetButtonFooter(cloneDrinkArticleGroup != null, NewEntryMode);
            SetComponentVisible(false);
        }

        private void TranslateComponent()
        {
            lblNumber.Text = Ausgabetexte.Number;
            lblName.Text = Ausgabetexte.Name;
            lblArticles.Text = Ausgabetexte.DrinkArticle;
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
            this.lblNumber = new Label();
            this.nmNumber = new NumericUpDown();
            this.lblName = new Label();
            this.edtName = new TextBox();
            this.lblArticles = new Label();
            this.lstArticles = new ListBox();
            this.tlpGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.ColumnCount = 2;
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            this.tlpGlobal.Controls.Add(this.lblNumber, 0, 0);
            this.tlpGlobal.Controls.Add(this.nmNumber, 1, 0);
            this.tlpGlobal.Controls.Add(this.lblName, 0, 1);
            this.tlpGlobal.Controls.Add(this.edtName, 1, 1);
            this.tlpGlobal.Controls.Add(this.lblArticles, 0, 2);
            this.tlpGlobal.Controls.Add(this.lstArticles, 1, 2);
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 3;
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            this.tlpGlobal.Size = new System.Drawing.Size(420, 260);
            this.tlpGlobal.TabIndex = 0;
            // 
            // lblNumber, lblName, lblArticles
            // 
            this.lblNumber.Anchor = AnchorStyles.Left;
            this.lblNumber.AutoSize = true;
            this.lblNumber.Name = "lblNumber";
            this.lblName.Anchor = AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Name = "lblName";
            this.lblArticles.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            this.lblArticles.AutoSize = true;
            this.lblArticles.Name = "lblArticles";
            // 
            // nmNumber
            // 
            this.nmNumber.Anchor = AnchorStyles.Left;
            this.nmNumber.Maximum = 99999;
            this.nmNumber.Minimum = -1;
            this.nmNumber.Name = "nmNumber";
            this.nmNumber.TabIndex = 0;
            // 
            // edtName
            // 
            this.edtName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.edtName.Name = "edtName";
            this.edtName.TabIndex = 1;
            // 
            // lstArticles
            // 
            this.lstArticles.Dock = DockStyle.Fill;
            this.lstArticles.Name = "lstArticles";
            this.lstArticles.SelectionMode = SelectionMode.None;
            this.lstArticles.TabIndex = 2;
            // 
            // UcDrinkArticleGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcDrinkArticleGroup";
            this.Size = new System.Drawing.Size(420, 260);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmNumber)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
