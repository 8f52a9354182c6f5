/*
 * Edits the currency symbol and currency text of the global settings through a drop-down of preset
 * currencies plus two free-text fields. The constructor builds the header and save/cancel bars,
 * then loads a clone of the settings record to edit and a second, separate copy as the comparison
 * baseline. UI edits are written only into the clone by UpdateData, which SaveData and DataChanged
 * both call first. SaveData hands the clone to the controller and then resets the baseline. A
 * component tracker recolours labels whose fields differ from the loaded values.
 */
using System;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare
{
    public class UcCurrency : SmartUserControl
    {
        /// <summary>
        /// Working copy of the settings record that the UI reads and writes; it stays separate from
        /// SmartProductCompare so that DataChanged can compare the two.
        /// </summary>
        private GlobalSettings cloneGlobalSettings;

        /// <summary>
        /// Settings controller used for both loading and saving. It must be set before LoadData
        /// runs.
        /// </summary>
        private readonly GlobalSettingsCtl globalSettingsCtl;

        public UcCurrency(FormConnector formConnector)
        {
            InitializeComponent();

            // Standard Buttom ButtomControl
            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += SaveData;
            ucSaveCancel.btnCancel.Click += Cancel;
            SetButtomControl(ucSaveCancel);
            ucSaveCancel.Dock = DockStyle.Bottom;

            //Display the Top UC Header
            UcHeader ucHeader = new UcHeader(formConnector);
            ucHeader.Width = this.Width;
            ucHeader.Dock = DockStyle.Top;
            ucHeader.SetHeaderText(formConnector.Text);
            SetTopControl(ucHeader);

            dlpGlobal.Dock = DockStyle.None;   // verhindert die störende Automatische Skalierung nach UC Load
            dlpGlobal.Top = 2;

            // Must come before LoadData, which reads FormConnector.DBKey to pick the record.
            SetFormConnector(formConnector);

            globalSettingsCtl = GetDataLoader().GetGlobalSettingsCtl();

            TranslateComponent();

            // Order matters: the controller is assigned first, and DisplayData below reads
            // cloneGlobalSettings, which only LoadData fills.
            SetEditable(LoadData()); // DataLoaded setzt auch TrackFormComponents()
            DisplayData();
        }


        /// <summary>
        /// Speichert die Daten
        /// </summary>
        /// 1/ DataUpdate aus UI
        /// 2/ Update im Controller, speichert in der DB
        /// 3/ ResetData setzt die Vergleichsdaten neu
        public override bool SaveData()
        {
            UpdateData(); // Aktualisiert cloneGlobalSettings aus der UI

            // The DBKey of the clone identifies the stored record to overwrite.
            bool done = globalSettingsCtl.Update(cloneGlobalSettings, cloneGlobalSettings.DBKey); // Speichert die Daten in der DB
            ResetData(); // Wenn die Änderungen gespeichert wurden, muss die Compare-Variable auf die neuen Daten gesetzt werden
         
            return done;
        }

        /// <summary>
        /// Lädt den Global von der Singelton Reservoir
        /// </summary>
        protected override SmartProduct LoadData()
        {
            // The record is fetched twice: the cloned one is edited, while the plain one becomes
            // the untouched baseline for DataChanged.
            cloneGlobalSettings = GlobalSettings.Clone(globalSettingsCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, true));
            SmartProductCompare = globalSettingsCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, true);
            // Must follow the clone assignment, because the tracker captures the clone's current
            // values as its reference.
            InitFormComponendTracker();
            return cloneGlobalSettings;
        }

        protected override void DisplayData()
        {
            edtSymbol.Text = cloneGlobalSettings.CurrencySymbol;
            edtCurrencyText.Text = cloneGlobalSettings.CurrencyText;
            // Runs after the text boxes are filled, because selecting an item here can raise
            // SelectedIndexChanged and overwrite them with the preset values.
            FillCmbxCurrency();
            SetVisible();
        }

        /// <summary>
        /// Setzt die Sichtbarkeit der Komponenten
        /// </summary>
        private void SetVisible()
        {
            SetComponentVisible(false);
        }

        /// <summary>
        /// Füllt die Währungsauswahl und setzt die aktuelle Währung aus den GlobalSettings
        /// </summary>
        private void FillCmbxCurrency()
        {
            // Each item's second argument is its id. For every entry except "*", the first
            // character of its display text is used as the symbol.
            Selector currency = new Selector();
            currency.Add(new SelectorItem("€ / EUR", "EUR", null));
            currency.Add(new SelectorItem("£ / GBP", "GBP", null));
            currency.Add(new SelectorItem("$ / USD", "USD", null));
            currency.Add(new SelectorItem("C / CHF", "CHF", null));
            currency.Add(new SelectorItem("Sonstige", "*", null));

            drpCurrencyText.Items.Clear();
            drpCurrencyText.Items.AddRange(currency.GetSelectors());
            // The entry is looked up with the stored currency text. If that lookup gives null, the
            // "*" entry is chosen instead, so the drop-down never stays empty.
            drpCurrencyText.SelectedItem = currency.GetSelectorItem(cloneGlobalSettings.CurrencyText);
            if (drpCurrencyText.SelectedItem == null)
            {
                drpCurrencyText.SelectedItem = currency.GetSelectorItem("*");
            }

            drpCurrencyText.DisplayMember = currency.DisplayMember;
        }

        private void DrpCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For a preset, the symbol is the first character of the display text and the currency
            // text is the id. For example, "£ / GBP" gives symbol "£" and text "GBP". Choosing "*"
            // leaves both boxes as they are, so they can be typed freely.
            SelectorItem item = (SelectorItem)drpCurrencyText.SelectedItem;
            if (!"*".Equals(item.IdString))
            {
                edtSymbol.Text = item.Text.Substring(0, 1);
                edtCurrencyText.Text = item.IdString;
            } 
        }

        /// <summary>
        /// Aktualisiert den Global
        /// </summary>
        protected override void UpdateData()
        {
            // Logs a warning and leaves the clone untouched when nothing was loaded.
            if (cloneGlobalSettings == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneGlobalSettings == null wurde versucht.");
                return;
            }

            cloneGlobalSettings.CurrencySymbol = edtSymbol.Text;
            cloneGlobalSettings.CurrencyText = edtCurrencyText.Text;

            // Recolours the labels after the clone takes the UI values.
            CheckFormComponendTracker();
        }


        /// <summary>
        /// Prüft ob sich die Daten im Formular verändert haben
        /// Damit das Formulat OHNE Speichern geschlossen werden kann
        /// </summary>
        internal override bool DataChanged()
        {
            // Reports no change when no record was loaded.
            if (cloneGlobalSettings == null)
            {
                return false;
            }
            // Copies the UI into the clone first, so the comparison sees unsaved edits.
            UpdateData();
            return !cloneGlobalSettings.Equals(SmartProductCompare);
        }

        private void TranslateComponent()
        {
            lblCurrencyText.Text                = Ausgabetexte.Select;
            lblSymbol.Text                      = Ausgabetexte.Symbol;
            lblText.Text                        = Ausgabetexte.Currency;
        }

        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            // The drop-down and the text box are both tracked against CurrencyText.
            formComponentTracker.InitComponentString(drpCurrencyText, lblCurrencyText, cloneGlobalSettings.CurrencyText);
            formComponentTracker.InitComponentString(edtCurrencyText, lblText, cloneGlobalSettings.CurrencyText);
            formComponentTracker.InitComponentString(edtSymbol, lblSymbol, cloneGlobalSettings.CurrencySymbol);
        }

        private void CheckFormComponendTracker()
        {
            // Skips colouring until both the tracker and the clone exist.
            if (formComponentTracker == null || cloneGlobalSettings == null)
            {
                return;
            }
            formComponentTracker.SetColorIfChangedString(drpCurrencyText, lblCurrencyText, cloneGlobalSettings.CurrencyText);
            formComponentTracker.SetColorIfChangedString(edtCurrencyText, lblText, cloneGlobalSettings.CurrencyText);
            formComponentTracker.SetColorIfChangedString(edtSymbol, lblSymbol, cloneGlobalSettings.CurrencySymbol);
        }

        #region class component generated code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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

            drpCurrencyText = new System.Windows.Forms.ComboBox();
            edtSymbol = new System.Windows.Forms.TextBox();
            edtCurrencyText = new System.Windows.Forms.TextBox();
            lblSymbol = new System.Windows.Forms.Label();
            lblText = new System.Windows.Forms.Label();
            dlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            lblCurrencyText = new System.Windows.Forms.Label();
            dlpGlobal.SuspendLayout();
            SuspendLayout();
            // 
            // drpCurrencyText
            // 
            drpCurrencyText.Dock = System.Windows.Forms.DockStyle.Fill;
            drpCurrencyText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            drpCurrencyText.FormattingEnabled = true;
            drpCurrencyText.Location = new System.Drawing.Point(103, 3);
            drpCurrencyText.Name = "drpCurrencyText";
            drpCurrencyText.Size = new System.Drawing.Size(114, 21);
            drpCurrencyText.TabIndex = 0;
            drpCurrencyText.SelectedIndexChanged += DrpCurrency_SelectedIndexChanged;
            // 
            // edtSymbol
            // 
            edtSymbol.Location = new System.Drawing.Point(103, 30);
            edtSymbol.MaxLength = 1;
            edtSymbol.Name = "edtSymbol";
            edtSymbol.Size = new System.Drawing.Size(34, 20);
            edtSymbol.TabIndex = 1;
            // 
            // edtText
            // 
            dlpGlobal.SetColumnSpan(edtCurrencyText, 2);
            edtCurrencyText.Location = new System.Drawing.Point(103, 56);
            edtCurrencyText.Name = "edtText";
            edtCurrencyText.Size = new System.Drawing.Size(79, 20);
            edtCurrencyText.TabIndex = 2;
            // 
            // lblSymbol
            // 
            lblSymbol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblSymbol.AutoSize = true;
            lblSymbol.Location = new System.Drawing.Point(3, 33);
            lblSymbol.Name = "lblSymbol";
            lblSymbol.Size = new System.Drawing.Size(41, 13);
            lblSymbol.TabIndex = 10;
            lblSymbol.Text = "Symbol";
            // 
            // lblText
            // 
            lblText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblText.AutoSize = true;
            lblText.Location = new System.Drawing.Point(3, 59);
            lblText.Name = "lblText";
            lblText.Size = new System.Drawing.Size(28, 13);
            lblText.TabIndex = 11;
            lblText.Text = "Text";
            // 
            // dlpGlobal
            // 
            dlpGlobal.ColumnCount = 3;
            dlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            dlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            dlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 316F));
            dlpGlobal.Controls.Add(lblText, 0, 2);
            dlpGlobal.Controls.Add(lblSymbol, 0, 1);
            dlpGlobal.Controls.Add(edtCurrencyText, 1, 2);
            dlpGlobal.Controls.Add(edtSymbol, 1, 1);
            dlpGlobal.Controls.Add(drpCurrencyText, 1, 0);
            dlpGlobal.Controls.Add(lblCurrencyText, 0, 0);
            dlpGlobal.Location = new System.Drawing.Point(3, 13);
            dlpGlobal.Name = "dlpGlobal";
            dlpGlobal.RowCount = 4;
            dlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            dlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            dlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            dlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            dlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            dlpGlobal.Size = new System.Drawing.Size(255, 165);
            dlpGlobal.TabIndex = 3;
            // 
            // lblCurrencyText
            // 
            lblCurrencyText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblCurrencyText.AutoSize = true;
            lblCurrencyText.Location = new System.Drawing.Point(3, 7);
            lblCurrencyText.Name = "lblCurrencyText";
            lblCurrencyText.Size = new System.Drawing.Size(80, 13);
            lblCurrencyText.TabIndex = 12;
            lblCurrencyText.Text = "lblCurrencyText";
            // 
            // UcCurrency
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(dlpGlobal);
            Name = "UcCurrency";
            Size = new System.Drawing.Size(276, 198);
            dlpGlobal.ResumeLayout(false);
            dlpGlobal.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        #endregion class component generated code
        private ComboBox drpCurrencyText;
        private TableLayoutPanel dlpGlobal;
        private Label lblText;
        private Label lblSymbol;
        private TextBox edtCurrencyText;
        private TextBox edtSymbol;
        private Label lblCurrencyText;
    }
}
