/*
 * Header bar for a dialog. It shows a title, a status icon and a hover label, an optional
 * additional-fields checkbox, a template button and a "new entry not possible" label.
 * SetHeaderInfo chooses the icon from an SscMessageContainer by severity: error first, then
 * warning, then info, otherwise OK. It also fills the hover label with the product identity
 * followed by the messages. The SmartUserControl registered through
 * SettCheckAdditionalFieldsVisible is shared by two paths. The checkbox toggles that control's
 * extra components, and the module check can disable the control when its module is not editable
 * in the active module.
 */
using System;
using ObsaTra.DataManager;
using ObsaTra.Properties;
using System.Windows.Forms;
using System.Drawing;
using ObsaTra.Model;
using ObsaTra.Model.Mux;


namespace ObsaTra.Formulare
{
    public partial class UcHeader : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set only by SettCheckAdditionalFieldsVisible. While it is null, both the checkbox
        /// handler and the module check do nothing.
        /// </summary>
        private SmartUserControl? mySmartUserControl;
        public enum TemplateMode
        {
            OFLINE,
            CREATE,
            PLAY
        }
        private TemplateMode actTemplateMode;

        public bool ModuleNrInfo { get; set; }

        /// <summary>
        /// Extra text placed after the product keys in the hover label. It is prefixed with a space
        /// only when it is non-empty.
        /// </summary>
        private string toolTipAddon = string.Empty;

        /// <summary>
        /// Header für den Dialog
        /// </summary>
        /// <param name="formConnector"></param>
        public UcHeader(FormConnector formConnector = null)
        {
            InitializeComponent();

            ModuleNrInfo = true;

            btnTemplate.Visible = false;
            lblNewNewEntryPossible.Visible = false;
            Dock = DockStyle.Fill;
            chkbxAdditionalFields.Visible = false;
            chkbxAdditionalFields.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkbxAdditionalFields.Text = Ausgabetexte.AdditionalParams;

            // Turning off automatic scaling keeps the designer's font-based scaling from resizing
            // the header after the scheme fonts are applied.
            AutoScaleMode = AutoScaleMode.None;
            FormUtils.SetMainFrameTopScheme(this);
            btnTemplate.Font = SchemeManager.GetActiveScheme().MainFrameFooterFont;
            pnlError.Font = SchemeManager.GetActiveScheme().MainFrameFooterFont;

            SetNewEditMode(false);
            // Passing a null container hides the status icon, so a new header starts without one.
            SetHeaderInfo(null, null, true);            
            SetModuleNrInfo(formConnector);
            mySmartUserControl = null;
            lblHeader.Visible = false;
            lblMyToolTip.Font = SchemeManager.GetActiveScheme().MainFrameMidFont;
        }

        /// <summary>
        /// Hintergrund soll "new" oder "edit" entsprechend umgefärbt werden.
        /// </summary>
        /// <param name="state">true für new und false für Edit</param>
        internal void SetNewEditMode(bool state)
        {
            // True paints the header green and hides the status icon. False restores the scheme
            // colours. Both cases hide the "not possible" label.
            if (state)
            {
                this.BackColor = Color.Green;
                SetHeaderInfo(null, null);
            }
            else
            {
                FormUtils.SetMainFrameTopScheme(this);
            }
            lblNewNewEntryPossible.Visible = false;
        }

        internal void SetTemplateMode(TemplateMode templateMode, bool visible)
        {
            btnTemplate.Visible = visible;
            actTemplateMode = templateMode;
            // OFLINE leaves whichever image was set before.
            if (templateMode == TemplateMode.CREATE)
                btnTemplate.BackgroundImage = Resources.Template_Create_32;
            if (templateMode == TemplateMode.PLAY)
                btnTemplate.BackgroundImage = Resources.Template_Play_32;
        }

        internal TemplateMode GetTemplateMode()
        {
            return actTemplateMode;
        }
        /// <summary>
        /// Wird anstelle der Edit_Sequenz angezeigt, wenn neuer Zugriff nicht möglich
        /// </summary>
        /// <param name="newEntryNotPossible"></param>
        internal void SetNewEditNotPossible(string newEntryNotPossible)
        {
            // Restores the scheme colours in place of the green "new" colouring and shows the
            // given text on the right.
            FormUtils.SetMainFrameTopScheme(this);
            lblNewNewEntryPossible.Visible = true;
            lblNewNewEntryPossible.Text = newEntryNotPossible;
        }

        // Setzt den Hauptheader
        internal void SetHeaderText(string headerText)
        {
            lblHeader.Text = headerText;
            lblHeader.Visible = true;
        }

        internal string GetHeaderText()
        {
            return lblHeader.Text;
        }

        /// <summary>
        /// sscMsgContainer ist auf null, oder aber ist die Liste mit den Meldungen, die auch die StatusInfo enthalten
        /// </summary>
        /// <param name="sscMsgContainer"></param>
        internal void SetHeaderInfo(SscMessageContainer sscMsgContainer, SmartProduct? smartProduct, bool showProductId = true)
        {
            // With no container, the hover label text is left unchanged and only the icon is
            // hidden.
            if (sscMsgContainer == null)
            {
                pnlError.Visible = false;
                return;
            }
            // The module number comes from the product when one is given, otherwise from the
            // active module. It may disable the registered data control.
            if (smartProduct != null)
                SetModuleNrInfo(smartProduct.ModuleNr);
            else
                SetModuleNrInfo(DataLoaderFactory.Instance.GetActiveModuleNr());
            if (sscMsgContainer.HasError())
            {
                pnlError.BackgroundImage = Resources.Error_On_32px;
                lblMyToolTip.Text = AddSmartProductId(smartProduct, showProductId) + sscMsgContainer.GetMessageErrorWarning(false, 5);
            }
            else if (sscMsgContainer.HasWarning())
            {
                pnlError.BackgroundImage = Resources.Warning_On_32px;
                lblMyToolTip.Text = AddSmartProductId(smartProduct, showProductId) + sscMsgContainer.GetMessageErrorWarning(false, 5);
            }
            else if (sscMsgContainer.HasInfo())
            {
                pnlError.BackgroundImage = Resources.Info_On_32px;
                lblMyToolTip.Text = AddSmartProductId(smartProduct, showProductId) + sscMsgContainer.GetMessageInfo();
            }
            else
            {
                pnlError.BackgroundImage = Resources.Ok_On_32px;
                // With no messages, the label shows only the product prefix, which is empty when
                // there is no product or showProductId is false.
                lblMyToolTip.Text = AddSmartProductId(smartProduct, showProductId);
            }            
            pnlError.Visible = true;
        }

        internal void SetToolTipText(string toolTipText)
        {
            lblMyToolTip.Text = toolTipText;
        }

        internal string GetToolTipText()
        {
            return lblMyToolTip.Text;
        }

        /// <summary>
        /// Anzeigen der aktuell aktiven Module im Header
        /// </summary>
        /// <param name="formConnector"></param>
        private void SetModuleNrInfo(FormConnector formConnector)
        {
            // Does nothing when there is no connector or it has no DBKey.
            if (formConnector != null && formConnector.DBKey != null)
                SetModuleNrInfo(formConnector.DBKey.ModuleNr);
        }

        private void SetModuleNrInfo(short moduleNr)
        {
            if (ModuleNrInfo)
            {
                // A module number of short.MinValue is skipped. This path only ever disables the
                // control and never enables it again.
                if (moduleNr != short.MinValue
                    && !MuxModule.IsEditableInModule(moduleNr, DataLoaderFactory.Instance.GetActiveModuleNr())
                    && this.mySmartUserControl != null)
                {
                    this.mySmartUserControl.Enabled = false;
                }
            }
        }

        internal void SetToolTipAdon(string ttAddon)
        {
            toolTipAddon = ttAddon;
        }

        private string AddSmartProductId(SmartProduct smartProduct, bool showProductId)
        {
            // For a product of type Article with Key1 int 12, Key2 string "A7", an empty Key3 and
            // addon "x", the result is "Article  12 A7 x | ", with two spaces because each key
            // adds its own leading space.
            if (smartProduct == null || !showProductId)
                return "";
            Type t = smartProduct.GetType();
            string addon = toolTipAddon;
            if (!string.IsNullOrEmpty(addon))
                addon = " " + addon;
            return t.Name + " " + AddSmartProductKey(smartProduct.DBKey.Key1) + AddSmartProductKey(smartProduct.DBKey.Key2) + AddSmartProductKey(smartProduct.DBKey.Key3) + addon + " | ";
        }

        private string AddSmartProductKey(KeyElement key)
        {
            // A key contributes text only when exactly one of its parts is set, with int.MinValue
            // and string.Empty counting as unset. If both parts or neither part is set, the key
            // yields nothing.
            if (key.KeyInt32 != int.MinValue && key.KeyString == string.Empty)
                return " " + key.KeyInt32.ToString();
            else if (key.KeyInt32 == int.MinValue && key.KeyString != string.Empty)
                return " " + key.KeyString;
            else
                return "";
        }

        /// <summary>
        /// Hovering the status icon shows the hover label, and leaving the icon hides it again.
        /// </summary>
        private void PnlError_MouseEnter(object sender, EventArgs e)
        {
            ShowMyToolTipp(true);
        }

        private void PnlError_MouseLeave(object sender, EventArgs e)
        {
            ShowMyToolTipp(false);
        }

        private void ShowMyToolTipp(bool visible)
        {
            lblMyToolTip.Visible = visible;
        }

        public void SettCheckAdditionalFieldsVisible(SmartUserControl ucDatenControl)
        {
            // Makes the checkbox visible and remembers the control whose additional components it
            // switches.
            chkbxAdditionalFields.Visible = true;
            this.mySmartUserControl = ucDatenControl;
        }
        private void ChkbxAdditionalFields_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards the checked state so that the extra components are visible exactly when the
            // box is ticked.
            if (this.mySmartUserControl != null)
                this.mySmartUserControl.SetComponentVisible(chkbxAdditionalFields.Checked);
        }
    }
}
