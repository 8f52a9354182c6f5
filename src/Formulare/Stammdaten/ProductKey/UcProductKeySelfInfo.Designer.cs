using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Fonts;
using ObsaTra.Model;
using ObsaTra.Model.Base;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
	public class UcProductKeySelfInfo : UserControl, IProductKeyStateView
	{

		private IContainer components = null;
		private TableLayoutPanel tlpKeyBaseData;
		private Label lblBusId;
		private ComboBox drpBusId;
		private Label lblSequenceNumber;
        private NumericUpDown nmSequenceNumber;
        private Panel pnlNumberInfo;
        private Label lblPageNumber;
		private PictureBox pbWarningSequence;
		private Label lblDrinkArticle;
		private Button btnDrinkArticle;
		private Button btnEditArtikel;
		private TextBox edtAdditionalText;
		private Label lblAdditionalText;
		private Label lblThis;

        private KeyCtl keyCtl;
        private FormComponentTracker formComponentTracker;
        private ProductKeyHelperUc productKeyHelperUc;

        readonly ToolTip toolTip = new ToolTip();

		public UcProductKeySelfInfo(ProductKeyHelperUc argProductKeyHelper)
		{
			InitializeComponent();
            FormUtils.SetMainFrameMidScheme(tlpKeyBaseData);
			FormUtils.SetMainFrameMidColor(this);
			SetData(argProductKeyHelper);
            TranslateComponent();
            lblThis.Text = Name; /* Nur beim Entwickeln anzeigen */
            lblThis.Visible = false; /* Immer !false vor dem Systemtesten anzeigen */
        }

        public void SetData(ProductKeyHelperUc productKeyHelperUc)
        {
            if (this.productKeyHelperUc != null)
            {
                DetachEventHandlers(this.productKeyHelperUc);
            }

            InitData(productKeyHelperUc);
            InitUc(productKeyHelperUc);
            SetAssemblyData(productKeyHelperUc);
            ApplyStateToView();
            InitFormComponendTracker();

            AttachEventHandlers(productKeyHelperUc);
        }

        public void ApplyStateToView()
        {
            Key tmpKey = productKeyHelperUc.KeyComponentsAssembly.Key;
            lblPageNumber.Text = Ausgabetexte.Page + " " + productKeyHelperUc.GetPageNumber(tmpKey.SequenceNumber);
            InitSequenceRange(productKeyHelperUc  );
            productKeyHelperUc.CheckSequenceNumber(pbWarningSequence);
        }

		private void InitData(ProductKeyHelperUc argProductKeyHelper)
		{
			productKeyHelperUc = argProductKeyHelper;
            keyCtl = DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl();
        }

        private void InitUc(ProductKeyHelperUc productKeyHelperUc)
        {
            InitSequenceRange(productKeyHelperUc);

        }

        private void InitSequenceRange(ProductKeyHelperUc productKeyHelperUc)
        {
            nmSequenceNumber.Minimum = 1;
            nmSequenceNumber.Maximum = keyCtl.GetMaxSequence(productKeyHelperUc.KeyComponentsAssembly.Key);
        }

        private void DisposeUc()
        {
            DetachEventHandlers(productKeyHelperUc);
            if (formComponentTracker is not null)
            {
                formComponentTracker = null;
            }
        }

        private void AttachEventHandlers(ProductKeyHelperUc productKeyHelperUc)
        {
            drpBusId.SelectedIndexChanged += productKeyHelperUc.DrpBusId_SelectedIndexChanged;
            nmSequenceNumber.ValueChanged += productKeyHelperUc.NmSequenceNummer_ValueChanged;
            btnEditArtikel.Click += productKeyHelperUc.BtnEditArticle_Click;
            btnDrinkArticle.Click += productKeyHelperUc.BtnSelectArticle_Click;
            edtAdditionalText.TextChanged += productKeyHelperUc.EdtAdditionalText_TextChange;
        }

        private void DetachEventHandlers(ProductKeyHelperUc productKeyHelperUc)
        {
            drpBusId.SelectedIndexChanged -= productKeyHelperUc.DrpBusId_SelectedIndexChanged;
            nmSequenceNumber.ValueChanged -= productKeyHelperUc.NmSequenceNummer_ValueChanged;
            btnEditArtikel.Click -= productKeyHelperUc.BtnEditArticle_Click;
            btnDrinkArticle.Click -= productKeyHelperUc.BtnSelectArticle_Click;
            edtAdditionalText.TextChanged -= productKeyHelperUc.EdtAdditionalText_TextChange;
        }


		private void SetAssemblyData(ProductKeyHelperUc productKeyHelperUc)
		{
            var keyComponentsAssembly = productKeyHelperUc.KeyComponentsAssembly;
            productKeyHelperUc.FillDrpModule(drpBusId, keyComponentsAssembly.ActModuleNr);
            productKeyHelperUc.SettDrpModule(drpBusId, (keyComponentsAssembly.Key as Key).GetBusId()); 
			FormUtils.SetNmValue(nmSequenceNumber, (keyComponentsAssembly.Key as Key).SequenceNumber);
            productKeyHelperUc.SetDrinkArticle(btnDrinkArticle, null ,(keyComponentsAssembly.Key as Key).DrinkArticle);
            edtAdditionalText.Text = (keyComponentsAssembly.Key as Key).Description;
            lblPageNumber.Text = Ausgabetexte.Page + " " + productKeyHelperUc.GetPageNumber(keyComponentsAssembly.Key.SequenceNumber);
        }

        private void TranslateComponent()
		{
			lblDrinkArticle.Text = Ausgabetexte.Article;
            lblBusId.Text = Ausgabetexte.Modul;
            lblSequenceNumber.Text = Ausgabetexte.Keynumber;
            lblAdditionalText.Text = Ausgabetexte.AdditionalText;
        }

        public void InitFormComponendTracker()
        {
            var tmpKeyAssembly = productKeyHelperUc.KeyComponentsAssembly;
            if ((tmpKeyAssembly == null) || (tmpKeyAssembly.Key == null))
            {
                return;
            }
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentInt(drpBusId, lblBusId, tmpKeyAssembly.Key.GetBusId());
            formComponentTracker.InitComponentInt(nmSequenceNumber, lblSequenceNumber, tmpKeyAssembly.Key.SequenceNumber);
            formComponentTracker.InitComponentString(btnDrinkArticle, lblDrinkArticle, Util.ToTechStringOrEmpty(tmpKeyAssembly.Key.DrinkArticle));
            formComponentTracker.InitComponentString(edtAdditionalText, lblAdditionalText, tmpKeyAssembly.Key.Description);
        }

        public void CheckFormComponendTracker()
        {
            if (formComponentTracker == null)
            {
                return;
            }
            var tmpKeyAssembly = productKeyHelperUc.KeyComponentsAssembly;
            formComponentTracker.SetColorIfChangedInt(drpBusId, lblBusId, tmpKeyAssembly.Key.GetBusId());
            formComponentTracker.SetColorIfChangedInt(nmSequenceNumber, lblSequenceNumber, tmpKeyAssembly.Key.SequenceNumber);
            formComponentTracker.SetColorIfChangedString(btnDrinkArticle, lblDrinkArticle, Util.ToTechStringOrEmpty(tmpKeyAssembly.Key.DrinkArticle));
            formComponentTracker.SetColorIfChangedString(edtAdditionalText, lblAdditionalText, tmpKeyAssembly.Key.Description);
        }

        public void HighlightInvalidControls(SscMessageContainer sscMessageContainer)
        {
            if (formComponentTracker == null)
            {
                return;
            }
            formComponentTracker.HighlightInvalidControls(sscMessageContainer);
        }

        #region IProductKeyStateView
        bool IProductKeyStateView.SaveData()
        {
            /* In diesem Coomponenten werden keine Daten an ein Datenobekt übergeben, 
             * sondern direkt das Datenobjekt editiert. Es wird also auch hier
             * true zurückgeliefert */
            return true;
        }
        #endregion IProductKeyStateView

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            DisposeUc();
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UcProductKeySelfInfo));
            tlpKeyBaseData = new TableLayoutPanel();
            lblBusId = new Label();
            drpBusId = new ComboBox();
            lblSequenceNumber = new Label();
            nmSequenceNumber = new NumericUpDown();
            pnlNumberInfo = new Panel();
            pbWarningSequence = new PictureBox();
            lblPageNumber = new Label();
            lblDrinkArticle = new Label();
            btnDrinkArticle = new Button();
            btnEditArtikel = new Button();
            edtAdditionalText = new TextBox();
            lblAdditionalText = new Label();
            lblThis = new Label();
            tlpKeyBaseData.SuspendLayout();
            ((ISupportInitialize)(nmSequenceNumber)).BeginInit();
            pnlNumberInfo.SuspendLayout();
            ((ISupportInitialize)(pbWarningSequence)).BeginInit();
            SuspendLayout();
            // 
            // tlpKeyBaseData
            // 
            tlpKeyBaseData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpKeyBaseData.ColumnCount = 5;
            tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
            tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
            tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
            tlpKeyBaseData.ColumnStyles.Add(new ColumnStyle());
            tlpKeyBaseData.Controls.Add(lblBusId, 0, 1);
            tlpKeyBaseData.Controls.Add(drpBusId, 1, 1);
            tlpKeyBaseData.Controls.Add(lblSequenceNumber, 0, 2);
            tlpKeyBaseData.Controls.Add(nmSequenceNumber, 1, 2);
            tlpKeyBaseData.Controls.Add(pnlNumberInfo, 2, 2);
            tlpKeyBaseData.Controls.Add(lblDrinkArticle, 0, 3);
            tlpKeyBaseData.Controls.Add(btnDrinkArticle, 1, 3);
            tlpKeyBaseData.Controls.Add(btnEditArtikel, 3, 3);
            tlpKeyBaseData.Controls.Add(edtAdditionalText, 1, 5);
            tlpKeyBaseData.Controls.Add(lblAdditionalText, 0, 5);
            tlpKeyBaseData.Controls.Add(lblThis, 3, 1);
            tlpKeyBaseData.Location = new Point(4, 4);
            tlpKeyBaseData.Name = "tlpKeyBaseData";
            tlpKeyBaseData.Padding = new Padding(3, 0, 0, 0);
            tlpKeyBaseData.RowCount = 8;
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.RowStyles.Add(new RowStyle());
            tlpKeyBaseData.Size = new Size(592, 145);
            tlpKeyBaseData.TabIndex = 1;
            // 
            // lblBusId
            // 
            lblBusId.Anchor = AnchorStyles.Left;
            lblBusId.AutoSize = true;
            lblBusId.Location = new Point(6, 7);
            lblBusId.Name = "lblBusId";
            lblBusId.Size = new Size(44, 13);
            lblBusId.TabIndex = 11;
            lblBusId.Text = "lblBusId";
            // 
            // drpBusId
            // 
            tlpKeyBaseData.SetColumnSpan(drpBusId, 2);
            drpBusId.Dock = DockStyle.Fill;
            drpBusId.DropDownStyle = ComboBoxStyle.DropDownList;
            drpBusId.FormattingEnabled = true;
            drpBusId.Location = new Point(115, 3);
            drpBusId.Name = "drpBusId";
            drpBusId.Size = new Size(245, 21);
            drpBusId.TabIndex = 1;
            // 
            // lblSequenceNumber
            // 
            lblSequenceNumber.Anchor = AnchorStyles.Left;
            lblSequenceNumber.AutoSize = true;
            lblSequenceNumber.Location = new Point(6, 33);
            lblSequenceNumber.Name = "lblSequenceNumber";
            lblSequenceNumber.Size = new Size(103, 13);
            lblSequenceNumber.TabIndex = 39;
            lblSequenceNumber.Text = "lblSequenceNumber";
            // 
            // nmSequenceNumber
            // 
            nmSequenceNumber.Location = new Point(115, 30);
            nmSequenceNumber.Name = "nmSequenceNumber";
            nmSequenceNumber.Size = new Size(64, 20);
            nmSequenceNumber.TabIndex = 2;
            // 
            // pnlNumberInfo
            // 
            pnlNumberInfo.Controls.Add(pbWarningSequence);
            pnlNumberInfo.Controls.Add(lblPageNumber);
            pnlNumberInfo.Dock = DockStyle.Fill;
            pnlNumberInfo.Location = new Point(185, 30);
            pnlNumberInfo.Name = "pnlNumberInfo";
            pnlNumberInfo.Size = new Size(175, 20);
            pnlNumberInfo.TabIndex = 104;
            // 
            // pbWarningSequence
            // 
            pbWarningSequence.Dock = DockStyle.Left;
            pbWarningSequence.Image = ((Image)(resources.GetObject("pbWarningSequence.Image")));
            pbWarningSequence.Location = new Point(39, 0);
            pbWarningSequence.Name = "pbWarningSequence";
            pbWarningSequence.Size = new Size(18, 20);
            pbWarningSequence.TabIndex = 59;
            pbWarningSequence.TabStop = false;
            pbWarningSequence.Visible = false;
            // 
            // lblPageNumber
            // 
            lblPageNumber.AutoSize = true;
            lblPageNumber.Dock = DockStyle.Left;
            lblPageNumber.Location = new Point(0, 0);
            lblPageNumber.Name = "lblPageNumber";
            lblPageNumber.Size = new Size(39, 13);
            lblPageNumber.TabIndex = 103;
            lblPageNumber.Text = "Seite x";
            // 
            // lblDrinkArticle
            // 
            lblDrinkArticle.Anchor = AnchorStyles.Left;
            lblDrinkArticle.AutoSize = true;
            lblDrinkArticle.Location = new Point(6, 59);
            lblDrinkArticle.Name = "lblDrinkArticle";
            lblDrinkArticle.Size = new Size(71, 13);
            lblDrinkArticle.TabIndex = 34;
            lblDrinkArticle.Text = "lblDrinkArticle";
            // 
            // btnDrinkArticle
            // 
            tlpKeyBaseData.SetColumnSpan(btnDrinkArticle, 2);
            btnDrinkArticle.Dock = DockStyle.Fill;
            btnDrinkArticle.Image = ((Image)(resources.GetObject("btnDrinkArticle.Image")));
            btnDrinkArticle.ImageAlign = ContentAlignment.MiddleRight;
            btnDrinkArticle.Location = new Point(115, 56);
            btnDrinkArticle.Name = "btnDrinkArticle";
            btnDrinkArticle.Size = new Size(245, 19);
            btnDrinkArticle.TabIndex = 3;
            btnDrinkArticle.TextAlign = ContentAlignment.MiddleLeft;
            btnDrinkArticle.UseVisualStyleBackColor = true;
            // 
            // btnEditArtikel
            // 
            btnEditArtikel.Image = ((Image)(resources.GetObject("btnEditArtikel.Image")));
            btnEditArtikel.Location = new Point(366, 56);
            btnEditArtikel.Name = "btnEditArtikel";
            btnEditArtikel.Size = new Size(34, 19);
            btnEditArtikel.TabIndex = 3;
            btnEditArtikel.UseVisualStyleBackColor = true;
            // 
            // edtAdditionalText
            // 
            tlpKeyBaseData.SetColumnSpan(edtAdditionalText, 2);
            edtAdditionalText.Dock = DockStyle.Fill;
            edtAdditionalText.Location = new Point(115, 81);
            edtAdditionalText.Name = "edtAdditionalText";
            edtAdditionalText.Size = new Size(245, 20);
            edtAdditionalText.TabIndex = 5;
            // 
            // lblAdditionalText
            // 
            lblAdditionalText.Anchor = AnchorStyles.Left;
            lblAdditionalText.AutoSize = true;
            lblAdditionalText.Location = new Point(6, 84);
            lblAdditionalText.Name = "lblAdditionalText";
            lblAdditionalText.Size = new Size(84, 13);
            lblAdditionalText.TabIndex = 106;
            lblAdditionalText.Text = "lblAdditionalText";
            // 
            // lblThis
            // 
            lblThis.Anchor = AnchorStyles.Left;
            lblThis.AutoSize = true;
            tlpKeyBaseData.SetColumnSpan(lblThis, 2);
            lblThis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblThis.Location = new Point(366, 5);
            lblThis.Name = "lblThis";
            lblThis.Size = new Size(54, 16);
            lblThis.TabIndex = 118;
            lblThis.Text = "lblThis";
            // 
            // UcProductKeySelfInfo
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(tlpKeyBaseData);
            Name = "UcProductKeySelfInfo";
            Padding = new Padding(1);
            Size = new Size(602, 160);
            tlpKeyBaseData.ResumeLayout(false);
            tlpKeyBaseData.PerformLayout();
            ((ISupportInitialize)(nmSequenceNumber)).EndInit();
            pnlNumberInfo.ResumeLayout(false);
            pnlNumberInfo.PerformLayout();
            ((ISupportInitialize)(pbWarningSequence)).EndInit();
            ResumeLayout(false);
        }
	#endregion

	}
}
