/*
 * Lets an administrator set the admin PIN, shown inside a form that is passed in. The constructor
 * attaches the control to that form, adds a header and a save-only button bar, and limits the
 * input length from the basic settings. LoadData asks the controller for the admin access code,
 * creating it if needed, and edits a clone of it. SaveData copies the text field into the clone,
 * validates it, and stores it. A successful save sets the form's DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.DataManager;
using System.Linq;
using System.Collections.Generic;

namespace ObsaTra.Formulare
{
    public class UcPinSystemadmin : SmartUserControl
    {
        /// <summary>
        /// Controller that supplies, validates and stores access codes.
        /// </summary>
        private readonly AccessCodeCtl accessCodeCtl;
        /// <summary>
        /// Edited copy of the admin access code. It is null when the controller returns no single
        /// code, in which case the input is disabled.
        /// </summary>
        private AccessCode cloneAccessCode;


        public UcPinSystemadmin(Form myForm)
        {
            InitializeComponent();
            MyForm = myForm;
            // The control adds itself to the given form, so the caller does not add it again.
            MyForm.Controls.Add(this);

            // Speichern und Abbrechen
            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += SaveData;
            // Only a save button is offered. Leaving the form without saving is left to the form
            // itself.
            ucSaveCancel.SetCancelVisible(false);
            ucSaveCancel.Dock = DockStyle.Bottom;
            ucSaveCancel.SetDataChangedControl(true);
            SetBottomControl(MyForm, ucSaveCancel); // setzt Bottom als Form Property

            // BasicSetting = Überschrift
            FormConnector formConnector = new FormConnector(FormConnectorEnum.BASIC_SETTINGS_MODULE, new DBKey(DataLoaderFactory.Instance.GetActiveModuleNr(), (int)DataLoaderFactory.Instance.GetActiveModuleNr()));
            SetFormConnector(formConnector);
            UcHeader ucHeader = new UcHeader(formConnector); // setzt Top
            ucHeader.Width = this.Width;
            ucHeader.Dock = DockStyle.Top;
            this.SetTopControl(myForm, ucHeader);
            ucHeader.SetHeaderText("Admin Pin");

            // Hintergrund
            FormUtils.SetMainFrameMidScheme(this, null); //Hauptrahmen (Das Weiße)
            FormUtils.ResizeForm(MyForm, this);

            // Limits typing only; DataValid does not check the length again.
            edtPinSystemAdmin.MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxPinCodeLength;
            accessCodeCtl = GetDataLoader().GetAccessCodeCtl();

            // Runs before LoadData, so the replacement message set there for a missing code
            // overwrites the translated text.
            TranslateComponent();

            SetEditable(LoadData()); // DataLoaded setzt auch TrackFormComponents()
            SetFirstFocused(null);
        }

        /// <summary>
        /// Lädt den Admin-Zugangscode oder legt ihn an
        /// </summary>
        private AccessCode LoadAccessCode()
        {
            // Creates the admin code when none exists yet.
            return accessCodeCtl.GetOrCreateAdminAccessCode();
        }

        /// <summary>
        /// Speichert den Admin-Zugangscode, wenn die Daten gültig sind
        /// </summary>
        public override bool SaveData()
        {
            UpdateData(); // Aktualisiert den cloneAccessCode aus der UI

            bool done = false;
            // When cloneAccessCode is null, DataValid passes, but nothing is stored and the result
            // stays false.
            if(DataValid())
            {
                if (cloneAccessCode != null)
                {
                    done = accessCodeCtl.Update(cloneAccessCode, cloneAccessCode.DBKey); // Speichert den Zugangscode in der DB
                }

                if (done)
                {
                    // For a form shown with ShowDialog, setting DialogResult closes it.
                    MyForm.DialogResult = DialogResult.OK;

                }
            }
            return done;
        }

        /// <summary>
        /// Prüft die Benutzerdaten
        /// </summary>
        protected override bool DataValid()
        {
            if (cloneAccessCode != null)
            {
                // An empty PIN is rejected here as well as one with non-digit characters.
                // char.IsNumber also accepts non-ASCII digits, not only 0-9.
                if (string.IsNullOrEmpty(cloneAccessCode.Code) || !cloneAccessCode.Code.All(char.IsNumber))
                {
                    lblMessageNumberOnly.Visible = true;
                    MessageBox.Show(Ausgabetexte.Error_Data + " " + Ausgabetexte.OnlyNumber, Ausgabetexte.BaseSettings, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Checks the code against the other codes of its user only when a user is
                // attached; the errors collected in the container are shown together in one
                // message box.
                if(cloneAccessCode.User != null)
                { 
                    SscMessageContainer error = new SscMessageContainer(Ausgabetexte.BaseSettings);
                    accessCodeCtl.ValidateCodesForUser(new List<AccessCode> { cloneAccessCode }, cloneAccessCode.User, error);
                    if (error.HasError())
                    {
                        MessageBox.Show(error.GetMessageErrorWarning(false, 5),
                            Ausgabetexte.BaseSettings, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Aktualisiert die cloneAccessCode
        /// </summary>
        protected override void UpdateData()
        {         
            if (cloneAccessCode != null)
            {
                // Keeps the text exactly as typed; the digit checks are done by DataValid.
                cloneAccessCode.Code = edtPinSystemAdmin.Text;
            }
        }


        /// <summary>
        /// Prüft ob sich die Daten im Formular verändert haben
        /// Damit das Formular OHNE Speichern geschlossen werden kann
        /// </summary>
        internal override bool DataChanged()
        {
            // Returns true on every call, without comparing against the stored code.
            return true;
        }

        /// <summary>
        /// Lädt eine Kopie des Admin-Zugangscodes und zeigt ihn an.
        /// </summary>
        /// <returns>der Zugangscode oder Null wenn nicht vorhanden</returns>
        protected override SmartProduct LoadData()
        {
            // The controller's instance is cloned so that edits stay local until SaveData stores
            // them.
            cloneAccessCode = AccessCode.Clone(LoadAccessCode());
            if (cloneAccessCode == null)
            {
                // A placeholder is shown in the disabled field, with a message that several codes
                // already exist.
                edtPinSystemAdmin.Text = "????";
                edtPinSystemAdmin.Enabled = false;
                edtPinSystemAdmin.Visible = true;
                lblMessageNumberOnly.Text = "Mehrere Schlüsselcodes sind bereits vorhanden";
                lblMessageNumberOnly.Visible = true;
            }
            else
            {
                edtPinSystemAdmin.Text = cloneAccessCode.Code;
            }

            SetComponentVisible(false);
            return cloneAccessCode;
        }
        
        private void TranslateComponent()
        {
            lblMessageNumberOnly.Text = Ausgabetexte.OnlyNumber;
        }

        private void EdtPinSystemAdmin_TextChanged(object sender, EventArgs e)
        {
            // Live hint while typing. Empty text passes this check, because All is true for an
            // empty sequence, so the hint hides even though DataValid rejects an empty PIN.
            if (!edtPinSystemAdmin.Text.All(char.IsNumber))
            {
                lblMessageNumberOnly.Visible = true;
            }
            else
            {
                lblMessageNumberOnly.Visible = false;
            }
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
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.edtPinSystemAdmin = new System.Windows.Forms.TextBox();
            this.lblPinSystemadmin = new System.Windows.Forms.Label();
            this.lblMessageNumberOnly = new System.Windows.Forms.Label();
            this.tlpGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.AutoSize = true;
            this.tlpGlobal.ColumnCount = 4;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGlobal.Controls.Add(this.lblMessageNumberOnly, 2, 1);
            this.tlpGlobal.Controls.Add(this.edtPinSystemAdmin, 1, 1);
            this.tlpGlobal.Controls.Add(this.lblPinSystemadmin, 0, 1);
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.Padding = new System.Windows.Forms.Padding(10, 20, 0, 0);
            this.tlpGlobal.RowCount = 3;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(465, 124);
            this.tlpGlobal.TabIndex = 0;
            // 
            // edtPinSystemAdmin
            // 
            this.edtPinSystemAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtPinSystemAdmin.Location = new System.Drawing.Point(106, 23);
            this.edtPinSystemAdmin.Name = "edtPinSystemAdmin";
            this.edtPinSystemAdmin.Size = new System.Drawing.Size(113, 20);
            this.edtPinSystemAdmin.TabIndex = 5;
            this.edtPinSystemAdmin.TextChanged += new System.EventHandler(this.EdtPinSystemAdmin_TextChanged);
            // 
            // lblPinSystemadmin
            // 
            this.lblPinSystemadmin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPinSystemadmin.AutoSize = true;
            this.lblPinSystemadmin.Location = new System.Drawing.Point(13, 26);
            this.lblPinSystemadmin.Name = "lblPinSystemadmin";
            this.lblPinSystemadmin.Size = new System.Drawing.Size(87, 13);
            this.lblPinSystemadmin.TabIndex = 33;
            this.lblPinSystemadmin.Text = "Pin Systemadmin";
            // 
            // lblMessageNumberOnly
            // 
            this.lblMessageNumberOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMessageNumberOnly.AutoSize = true;
            this.lblMessageNumberOnly.Location = new System.Drawing.Point(225, 26);
            this.lblMessageNumberOnly.Name = "lblMessageNumberOnly";
            this.lblMessageNumberOnly.Size = new System.Drawing.Size(118, 13);
            this.lblMessageNumberOnly.TabIndex = 6;
            this.lblMessageNumberOnly.Text = "lblMessageNumberOnly";
            this.lblMessageNumberOnly.Visible = false;
            // 
            // UcPinSystemadmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcPinSystemadmin";
            this.Size = new System.Drawing.Size(468, 127);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion class component generated code
        private TableLayoutPanel tlpGlobal;
        private Label lblMessageNumberOnly;
        private Label lblPinSystemadmin;
        private TextBox edtPinSystemAdmin;
    }
}
