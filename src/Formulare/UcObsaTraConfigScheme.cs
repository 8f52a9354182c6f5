/*
 * A settings screen for choosing a colour scheme and editing its fonts and colours on a small
 * mock-up of the main window. The constructor clones every scheme from SchemeManager into
 * mySchemes, picks the active clone, fills the combo box and paints the preview panels. One colour
 * handler and one font handler serve all edit buttons: each finds the clicked button by Name,
 * writes the dialog result into myScheme and repaints. Save records myScheme's name as active and
 * writes the whole cloned list. Refresh passes myScheme to the main window without writing the
 * list, and Cancel closes without calling SaveData.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Tools;
using ObsaTra.Formulare.Stammdaten;

namespace ObsaTra.Formulare
{
    public class UcObsaTraConfigScheme : SmartUserControl
    {
        /// <summary>
        /// The control that was active when this screen opened; only Refresh reads it, to rebuild
        /// it when it is a UcProductKeyList.
        /// </summary>
        private readonly SmartUserControl actUserControl;
        private readonly ToolTip toolTip;
        private readonly Control.ControlCollection controlCollection;
        /// <summary>
        /// The scheme being edited and previewed. It is set from the combo box, whose items are the
        /// clones in mySchemes, so edits made here are part of the list SaveData writes.
        /// </summary>
        private Scheme myScheme;
        /// <summary>
        /// One Clone per scheme from SchemeManager, built in LoadData. The dialogs edit this list,
        /// and SaveData writes it back.
        /// </summary>
        private List<Scheme> mySchemes;
        private readonly FrmMain frmMain;
        private readonly ObsaTraConfig obsaTraConfig;
        private IContainer components;
        private FontDialog fontDialog;
        private ColorDialog colorDialog;
        private Panel pnlButton;
        public Button btnRefresh;
        public Button btnCancel;
        public Button btnSave;
        private Label lblScheme;
        private Panel pnlProgrammPanel;
        private Label lblProgrammText;
        public Button btnMainFont;
        public Button btnMainColor;
        private Panel pnlSideButton;
        private Label lblButtonText;
        public Button btnMainFrameButtonFont;
        public Button btnMainFrameButtonColor;
        private Panel pnlSscButton;
        private Label lblSscButton;
        public Button btnSscButtonPanelColor;
        public Button btnButtonColor;
        private Panel pnlSideMid;
        private Label lblMidText;
        public Button btnMainFrameMidFont;
        public Button btnMainFrameMidColor;
        public Button btnGridColor;
        private Panel pnlSideTop;
        private Label lblTopText;
        public Button btnMainFrameTopFont;
        public Button btnMainFrameTopColor;
        private Panel pnlMainTree;
        private Label lblMainTree;
        public Button btnMainTreeFont;
        public Button btnMainTreeColor;
        private Panel pnlRibbon;
        private Label lblRibbon;
        public Button btnRibbonFont;
        public Button btnRibbonColor;
        private ComboBox cmbxSchemes;
        private Panel pnlGlobal;

        /// <summary>
        /// Order matters. InitializeComponent must come first because every later step uses its
        /// controls. LoadData must run before FillCmbxScheme and ShowScheme, since both mySchemes
        /// and myScheme are null until it has run.
        /// </summary>
        public UcObsaTraConfigScheme(Form myForm, SmartUserControl argActUserControl, Control.ControlCollection argControlCollection, FrmMain argFrmMain)
        {
            InitializeComponent();

            obsaTraConfig = ObsaTraConfig.Instance;

            controlCollection = argControlCollection;
            actUserControl = argActUserControl;
            MyForm = myForm;
            MyForm.Controls.Add(this);
            FormUtils.SetMainFrameMidScheme(this, null);
            FormUtils.ResizeForm(MyForm, this);

            btnCancel.Text = Ausgabetexte.Cancel;
            btnSave.Text = Ausgabetexte.Save;
            frmMain = argFrmMain;

            toolTip = new ToolTip();
            SetEditable(LoadData());
            // Setting SelectedItem inside FillCmbxScheme raises SelectedIndexChanged, whose
            // handler assigns the same clone to myScheme and repaints once already.
            FillCmbxScheme(myScheme);
            ShowScheme(myScheme);
            TranslateComponent();
            btnRefresh.Visible = true;
        }

        /// <summary>
        /// Rebuilds the item list from mySchemes and selects the given scheme by reference. Items
        /// are shown through their Name property, because DisplayMember is set to "Name".
        /// </summary>
        private void FillCmbxScheme(Scheme scheme)
        {
            cmbxSchemes.Items.Clear();
            foreach (Scheme sch in mySchemes)
            {
                cmbxSchemes.Items.Add(sch);
            }

            cmbxSchemes.SelectedItem = scheme;
            cmbxSchemes.DisplayMember = "Name";
        }

        /// <summary>
        /// Replaces the designer's placeholder label texts with localized strings, one per preview
        /// region.
        /// </summary>
        private void TranslateComponent()
        {
            lblScheme.Text = Ausgabetexte.ColorScheme;
            lblProgrammText.Text = Ausgabetexte.ProgramWindow;
            lblRibbon.Text = Ausgabetexte.Toolbar;
            lblMainTree.Text = Ausgabetexte.MenuTree;
            lblSscButton.Text = Ausgabetexte.MenuButtons;
            lblTopText.Text = Ausgabetexte.Header;
            lblMidText.Text = Ausgabetexte.WorkArea;
            lblButtonText.Text = Ausgabetexte.Footer;
        }

        protected override void UpdateData()
        {
        }

        /// <summary>
        /// Always reports no unsaved changes, whatever was edited; edits reach storage only through
        /// SaveData.
        /// </summary>
        internal override bool DataChanged()
        {
            return false;
        }

        /// <summary>
        /// Builds a fresh list of clones on every call, then picks the current scheme. When
        /// GetSchemes yields nothing and no active scheme is found, mySchemes[0] throws, so at
        /// least one scheme is required. The method returns null.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            mySchemes = new List<Scheme>();
            foreach (Scheme scheme in SchemeManager.GetSchemes())
            {
                mySchemes.Add(scheme.Clone());
            }

            // If no clone matches, the first scheme is taken, as the main window does
            // (ObsaTraConfig.GetActiveScheme).
            myScheme = SchemeManager.FindActiveScheme(mySchemes) ?? mySchemes[0];
            return null;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // SaveData always returns true here, so the form closes after every save.
            SaveData();
            MyForm.Close();
        }

        public override bool SaveData()
        {
            // The active scheme is stored by name only. The list is written as a whole, so edits
            // to schemes that are no longer selected are saved as well.
            obsaTraConfig.SetConfigValue(ObsaTraConfigEnum.ACTIVE_SCHEME_NAME, myScheme.Name);
            SchemeManager.SaveSchemes(mySchemes);

            return true;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // SaveData is not called, so neither the active scheme name nor the edited clones are
            // written.
            MyForm.Close();
        }

        private void ShowPicture(Button button, bool onOff, Bitmap imageOn, Bitmap imageOff)
        {
            if (button == null)
            {
                return;
            }

            if (onOff)
            {
                button.Image = imageOn;
            }
            else
            {
                button.Image = imageOff;
            }
        }

        /// <summary>
        /// Ruft alles neu auf.
        /// </summary>
        /// <param name="sender">Auslöser.</param>
        /// <param name="e">Parameter dazu.</param>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            if (actUserControl is UcProductKeyList)
            {
                obsaTraConfig.SaveConfig();
                ((UcProductKeyList)actUserControl).DoRebuild();
            }

            frmMain.SetSchemes(myScheme);
        }

        /// <summary>
        /// One handler for all nine colour buttons. The dialog's custom colour slots are filled
        /// with the scheme's nine colours so they can be reused. ColorTranslator.ToOle produces the
        /// BGR integers that ColorDialog expects; for example, pure red (255, 0, 0) becomes
        /// 0x0000FF, which is 255.
        /// </summary>
        private void BtnControlColor_Click(object sender, EventArgs e)
        {
            // Every control wired to this handler in InitializeComponent is a Button, so the cast
            // yields the clicked button.
            Button btn = sender as Button;

            colorDialog.FullOpen = true;
            colorDialog.CustomColors = new[] {ColorTranslator.ToOle(myScheme.BasicBackColor),
                                              ColorTranslator.ToOle(myScheme.RibbonColor),
                                              ColorTranslator.ToOle(myScheme.MainTreeColor),
                                              ColorTranslator.ToOle(myScheme.SscButtonPanelColor),
                                              ColorTranslator.ToOle(myScheme.MainFrameTopColor),
                                              ColorTranslator.ToOle(myScheme.MainFrameMidColor),
                                              ColorTranslator.ToOle(myScheme.MainFrameFooterColor),
                                              ColorTranslator.ToOle(myScheme.ButtonColor),
                                              ColorTranslator.ToOle(myScheme.GridAlternatingRowColor)
                                              };
            // The designer gives each button a distinct Name, so exactly one of the following
            // branches opens the dialog. Cancel leaves the colour unchanged.
            if (btn.Name.Equals(btnMainColor.Name))
            {
                colorDialog.Color = myScheme.BasicBackColor;
                if (colorDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.BasicBackColor = colorDialog.Color;
                }
            }

            if (btn.Name.Equals(btnMainTreeColor.Name))
            {
                colorDialog.Color = myScheme.MainTreeColor;
                if (colorDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.MainTreeColor = colorDialog.Color;
                }
            }

            if (btn.Name.Equals(btnRibbonColor.Name))
            {
                colorDialog.Color = myScheme.RibbonColor;
                if (colorDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.RibbonColor = colorDialog.Color;
                }
            }

            // The footer button edits MainFrameFooterColor, which ShowScheme applies to
            // pnlSideButton.
            if (btn.Name.Equals(btnMainFrameButtonColor.Name))
            {
                colorDialog.Color = myScheme.MainFrameFooterColor;
                if (colorDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.MainFrameFooterColor = colorDialog.Color;
                }
            }

            if (btn.Name.Equals(btnMainFrameMidColor.Name))
            {
                colorDialog.Color = myScheme.MainFrameMidColor;
                if (colorDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.MainFrameMidColor = colorDialog.Color;
                }
            }

            if (btn.Name.Equals(btnMainFrameTopColor.Name))
            {
                colorDialog.Color = myScheme.MainFrameTopColor;
                if (colorDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.MainFrameTopColor = colorDialog.Color;
                }
            }

            if (btn.Name.Equals(btnSscButtonPanelColor.Name))
            {
                colorDialog.Color = myScheme.SscButtonPanelColor;
                if (colorDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.SscButtonPanelColor = colorDialog.Color;
                }
            }

            if (btn.Name.Equals(btnButtonColor.Name))
            {
                colorDialog.Color = myScheme.ButtonColor;
                if (colorDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.ButtonColor = colorDialog.Color;
                }
            }

            if (btn.Name.Equals(btnGridColor.Name))
            {
                colorDialog.Color = myScheme.GridAlternatingRowColor;
                if (colorDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.GridAlternatingRowColor = colorDialog.Color;
                }
            }

            // The preview is repainted even when the dialog was cancelled.
            ShowScheme(myScheme);
        }

        /// <summary>
        /// One handler for the six font buttons. ShowColor makes the dialog return a fore colour
        /// with the font, so each branch updates a font and its matching colour as a pair. The
        /// button-panel region has no font button.
        /// </summary>
        private void BtnControlFont_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;

            fontDialog.ShowColor = true;
            if (btn.Name.Equals(btnMainFont.Name))
            {
                fontDialog.Font = myScheme.BasicFont;
                fontDialog.Color = myScheme.BasicForeColor;
                if (fontDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.BasicFont = fontDialog.Font;
                    myScheme.BasicForeColor = fontDialog.Color;
                }
            }

            if (btn.Name.Equals(btnMainTreeFont.Name))
            {
                fontDialog.Font = myScheme.MainTreeFont;
                fontDialog.Color = myScheme.MainTreeFontColor;
                if (fontDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.MainTreeFont = fontDialog.Font;
                    myScheme.MainTreeFontColor = fontDialog.Color;
                }
            }

            if (btn.Name.Equals(btnRibbonFont.Name))
            {
                fontDialog.Font = myScheme.RibbonFont;
                fontDialog.Color = myScheme.RibbonFontColor;
                if (fontDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.RibbonFont = fontDialog.Font;
                    myScheme.RibbonFontColor = fontDialog.Color;
                }
            }

            // The footer font button edits MainFrameFooterFont and MainFrameFooterFontColor.
            if (btn.Name.Equals(btnMainFrameButtonFont.Name))
            {
                fontDialog.Font = myScheme.MainFrameFooterFont;
                fontDialog.Color = myScheme.MainFrameFooterFontColor;
                if (fontDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.MainFrameFooterFont = fontDialog.Font;
                    myScheme.MainFrameFooterFontColor = fontDialog.Color;
                }
            }

            if (btn.Name.Equals(btnMainFrameMidFont.Name))
            {
                fontDialog.Font = myScheme.MainFrameMidFont;
                fontDialog.Color = myScheme.MainFrameMidFontColor;
                if (fontDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.MainFrameMidFont = fontDialog.Font;
                    myScheme.MainFrameMidFontColor = fontDialog.Color;
                }
            }

            if (btn.Name.Equals(btnMainFrameTopFont.Name))
            {
                fontDialog.Font = myScheme.MainFrameTopFont;
                fontDialog.Color = myScheme.MainFrameTopFontColor;
                if (fontDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myScheme.MainFrameTopFont = fontDialog.Font;
                    myScheme.MainFrameTopFontColor = fontDialog.Color;
                }
            }

            ShowScheme(myScheme);
        }

        /// <summary>
        /// Paints the outer mock-up with the basic scheme and each inner panel through the
        /// FormUtils setter for its region. Button colour and grid row colour have no region of
        /// their own, so they are shown as the back colour of their own edit buttons.
        /// ContrastTextColor gives those buttons a fore colour chosen from their back colour.
        /// </summary>
        private void ShowScheme(Scheme scheme)
        {
            FormUtils.SetBasicScheme(pnlProgrammPanel, scheme);
            FormUtils.SetRibbonScheme(pnlRibbon, scheme);
            FormUtils.SetMainTreeScheme(pnlMainTree, scheme);
            FormUtils.SetSscButtonPanelScheme(pnlSscButton, scheme);
            FormUtils.SetMainFrameTopScheme(pnlSideTop, scheme);
            FormUtils.SetMainFrameMidScheme(pnlSideMid, scheme);
            FormUtils.SetMainFrameFooterScheme(pnlSideButton, scheme);

            btnButtonColor.BackColor = scheme.ButtonColor;
            btnGridColor.BackColor = scheme.GridAlternatingRowColor;
            btnButtonColor.ForeColor = SchemeButtonColors.ContrastTextColor(scheme.ButtonColor);
            btnGridColor.ForeColor = SchemeButtonColors.ContrastTextColor(scheme.GridAlternatingRowColor);
        }

        /// <summary>
        /// Switching schemes keeps the edits made to the previous clone, so a later Save writes
        /// them too.
        /// </summary>
        private void CcmbxSchemes_SelectedIndexChanged(object sender, EventArgs e)
        {
            myScheme = cmbxSchemes.SelectedItem as Scheme;
            ShowScheme(myScheme);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of the mock-up: the ribbon runs across the top, the menu tree and button
        /// panel are on the left, and the header, work area and footer are on the right. Each
        /// region has its own colour and font buttons wired to the shared handlers. Label
        /// placeholders are replaced in TranslateComponent, and the Save and Cancel texts are
        /// replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblScheme = new System.Windows.Forms.Label();
            this.pnlProgrammPanel = new System.Windows.Forms.Panel();
            this.lblProgrammText = new System.Windows.Forms.Label();
            this.btnMainFont = new System.Windows.Forms.Button();
            this.btnMainColor = new System.Windows.Forms.Button();
            this.pnlSideButton = new System.Windows.Forms.Panel();
            this.lblButtonText = new System.Windows.Forms.Label();
            this.btnMainFrameButtonFont = new System.Windows.Forms.Button();
            this.btnMainFrameButtonColor = new System.Windows.Forms.Button();
            this.pnlSscButton = new System.Windows.Forms.Panel();
            this.lblSscButton = new System.Windows.Forms.Label();
            this.btnSscButtonPanelColor = new System.Windows.Forms.Button();
            this.btnButtonColor = new System.Windows.Forms.Button();
            this.pnlSideMid = new System.Windows.Forms.Panel();
            this.lblMidText = new System.Windows.Forms.Label();
            this.btnMainFrameMidFont = new System.Windows.Forms.Button();
            this.btnMainFrameMidColor = new System.Windows.Forms.Button();
            this.btnGridColor = new System.Windows.Forms.Button();
            this.pnlSideTop = new System.Windows.Forms.Panel();
            this.lblTopText = new System.Windows.Forms.Label();
            this.btnMainFrameTopFont = new System.Windows.Forms.Button();
            this.btnMainFrameTopColor = new System.Windows.Forms.Button();
            this.pnlMainTree = new System.Windows.Forms.Panel();
            this.lblMainTree = new System.Windows.Forms.Label();
            this.btnMainTreeFont = new System.Windows.Forms.Button();
            this.btnMainTreeColor = new System.Windows.Forms.Button();
            this.pnlRibbon = new System.Windows.Forms.Panel();
            this.lblRibbon = new System.Windows.Forms.Label();
            this.btnRibbonFont = new System.Windows.Forms.Button();
            this.btnRibbonColor = new System.Windows.Forms.Button();
            this.cmbxSchemes = new System.Windows.Forms.ComboBox();
            this.pnlGlobal = new System.Windows.Forms.Panel();
            this.pnlButton.SuspendLayout();
            this.pnlProgrammPanel.SuspendLayout();
            this.pnlSideButton.SuspendLayout();
            this.pnlSscButton.SuspendLayout();
            this.pnlSideMid.SuspendLayout();
            this.pnlSideTop.SuspendLayout();
            this.pnlMainTree.SuspendLayout();
            this.pnlRibbon.SuspendLayout();
            this.pnlGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnRefresh);
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnSave);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 404);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(892, 50);
            this.pnlButton.TabIndex = 38;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnRefresh.Image = global::ObsaTra.Properties.Resources.Refresh_32px;
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(753, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRefresh.Size = new System.Drawing.Size(117, 36);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(136, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCancel.Size = new System.Drawing.Size(117, 36);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Abbrechen";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSave.Image = global::ObsaTra.Properties.Resources.Ok_On_32px;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(19, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(111, 36);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&Speichern";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // lblScheme
            // 
            this.lblScheme.AutoSize = true;
            this.lblScheme.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScheme.Location = new System.Drawing.Point(16, 18);
            this.lblScheme.Name = "lblScheme";
            this.lblScheme.Size = new System.Drawing.Size(53, 15);
            this.lblScheme.TabIndex = 41;
            this.lblScheme.Text = "Schema";
            // 
            // pnlProgrammPanel
            // 
            this.pnlProgrammPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProgrammPanel.Controls.Add(this.lblProgrammText);
            this.pnlProgrammPanel.Controls.Add(this.btnMainFont);
            this.pnlProgrammPanel.Controls.Add(this.btnMainColor);
            this.pnlProgrammPanel.Controls.Add(this.pnlSideButton);
            this.pnlProgrammPanel.Controls.Add(this.pnlSscButton);
            this.pnlProgrammPanel.Controls.Add(this.pnlSideMid);
            this.pnlProgrammPanel.Controls.Add(this.pnlSideTop);
            this.pnlProgrammPanel.Controls.Add(this.pnlMainTree);
            this.pnlProgrammPanel.Controls.Add(this.pnlRibbon);
            this.pnlProgrammPanel.Location = new System.Drawing.Point(19, 57);
            this.pnlProgrammPanel.Name = "pnlProgrammPanel";
            this.pnlProgrammPanel.Size = new System.Drawing.Size(851, 330);
            this.pnlProgrammPanel.TabIndex = 44;
            // 
            // lblProgrammText
            // 
            this.lblProgrammText.AutoSize = true;
            this.lblProgrammText.Location = new System.Drawing.Point(72, 310);
            this.lblProgrammText.Name = "lblProgrammText";
            this.lblProgrammText.Size = new System.Drawing.Size(85, 13);
            this.lblProgrammText.TabIndex = 54;
            this.lblProgrammText.Text = "lblProgrammText";
            // 
            // btnMainFont
            // 
            this.btnMainFont.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMainFont.Image = global::ObsaTra.Properties.Resources.FontEdit_16px;
            this.btnMainFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMainFont.Location = new System.Drawing.Point(35, 303);
            this.btnMainFont.Name = "btnMainFont";
            this.btnMainFont.Size = new System.Drawing.Size(26, 26);
            this.btnMainFont.TabIndex = 46;
            this.btnMainFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMainFont.UseVisualStyleBackColor = false;
            this.btnMainFont.Click += new System.EventHandler(this.BtnControlFont_Click);
            // 
            // btnMainColor
            // 
            this.btnMainColor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMainColor.Image = global::ObsaTra.Properties.Resources.ColorEdit_16px;
            this.btnMainColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMainColor.Location = new System.Drawing.Point(7, 303);
            this.btnMainColor.Name = "btnMainColor";
            this.btnMainColor.Size = new System.Drawing.Size(26, 26);
            this.btnMainColor.TabIndex = 45;
            this.btnMainColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMainColor.UseVisualStyleBackColor = false;
            this.btnMainColor.Click += new System.EventHandler(this.BtnControlColor_Click);
            // 
            // pnlSideButton
            // 
            this.pnlSideButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSideButton.Controls.Add(this.lblButtonText);
            this.pnlSideButton.Controls.Add(this.btnMainFrameButtonFont);
            this.pnlSideButton.Controls.Add(this.btnMainFrameButtonColor);
            this.pnlSideButton.Location = new System.Drawing.Point(268, 266);
            this.pnlSideButton.Name = "pnlSideButton";
            this.pnlSideButton.Size = new System.Drawing.Size(577, 37);
            this.pnlSideButton.TabIndex = 3;
            // 
            // lblButtonText
            // 
            this.lblButtonText.AutoSize = true;
            this.lblButtonText.Location = new System.Drawing.Point(76, 10);
            this.lblButtonText.Name = "lblButtonText";
            this.lblButtonText.Size = new System.Drawing.Size(69, 13);
            this.lblButtonText.TabIndex = 51;
            this.lblButtonText.Text = "lblButtonText";
            // 
            // btnMainFrameButtonFont
            // 
            this.btnMainFrameButtonFont.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMainFrameButtonFont.Image = global::ObsaTra.Properties.Resources.FontEdit_16px;
            this.btnMainFrameButtonFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMainFrameButtonFont.Location = new System.Drawing.Point(44, 3);
            this.btnMainFrameButtonFont.Name = "btnMainFrameButtonFont";
            this.btnMainFrameButtonFont.Size = new System.Drawing.Size(26, 26);
            this.btnMainFrameButtonFont.TabIndex = 48;
            this.btnMainFrameButtonFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMainFrameButtonFont.UseVisualStyleBackColor = false;
            this.btnMainFrameButtonFont.Click += new System.EventHandler(this.BtnControlFont_Click);
            // 
            // btnMainFrameButtonColor
            // 
            this.btnMainFrameButtonColor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMainFrameButtonColor.Image = global::ObsaTra.Properties.Resources.ColorEdit_16px;
            this.btnMainFrameButtonColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMainFrameButtonColor.Location = new System.Drawing.Point(12, 3);
            this.btnMainFrameButtonColor.Name = "btnMainFrameButtonColor";
            this.btnMainFrameButtonColor.Size = new System.Drawing.Size(26, 26);
            this.btnMainFrameButtonColor.TabIndex = 47;
            this.btnMainFrameButtonColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMainFrameButtonColor.UseVisualStyleBackColor = false;
            this.btnMainFrameButtonColor.Click += new System.EventHandler(this.BtnControlColor_Click);
            // 
            // pnlSscButton
            // 
            this.pnlSscButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSscButton.Controls.Add(this.lblSscButton);
            this.pnlSscButton.Controls.Add(this.btnSscButtonPanelColor);
            this.pnlSscButton.Controls.Add(this.btnButtonColor);
            this.pnlSscButton.Location = new System.Drawing.Point(140, 56);
            this.pnlSscButton.Name = "pnlSscButton";
            this.pnlSscButton.Size = new System.Drawing.Size(122, 247);
            this.pnlSscButton.TabIndex = 2;
            // 
            // lblSscButton
            // 
            this.lblSscButton.AutoSize = true;
            this.lblSscButton.Location = new System.Drawing.Point(20, 117);
            this.lblSscButton.Name = "lblSscButton";
            this.lblSscButton.Size = new System.Drawing.Size(66, 13);
            this.lblSscButton.TabIndex = 52;
            this.lblSscButton.Text = "lblSscButton";
            // 
            // btnSscButtonPanelColor
            // 
            this.btnSscButtonPanelColor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSscButtonPanelColor.Image = global::ObsaTra.Properties.Resources.ColorEdit_16px;
            this.btnSscButtonPanelColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSscButtonPanelColor.Location = new System.Drawing.Point(12, 3);
            this.btnSscButtonPanelColor.Name = "btnSscButtonPanelColor";
            this.btnSscButtonPanelColor.Size = new System.Drawing.Size(26, 26);
            this.btnSscButtonPanelColor.TabIndex = 47;
            this.btnSscButtonPanelColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSscButtonPanelColor.UseVisualStyleBackColor = false;
            this.btnSscButtonPanelColor.Click += new System.EventHandler(this.BtnControlColor_Click);
            // 
            // btnButtonColor
            // 
            this.btnButtonColor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnButtonColor.Image = global::ObsaTra.Properties.Resources.ColorEdit_16px;
            this.btnButtonColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnButtonColor.Location = new System.Drawing.Point(44, 3);
            this.btnButtonColor.Name = "btnButtonColor";
            this.btnButtonColor.Size = new System.Drawing.Size(26, 26);
            this.btnButtonColor.TabIndex = 48;
            this.btnButtonColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnButtonColor.UseVisualStyleBackColor = false;
            this.btnButtonColor.Click += new System.EventHandler(this.BtnControlColor_Click);
            // 
            // pnlSideMid
            // 
            this.pnlSideMid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSideMid.Controls.Add(this.lblMidText);
            this.pnlSideMid.Controls.Add(this.btnMainFrameMidFont);
            this.pnlSideMid.Controls.Add(this.btnMainFrameMidColor);
            this.pnlSideMid.Controls.Add(this.btnGridColor);
            this.pnlSideMid.Location = new System.Drawing.Point(268, 102);
            this.pnlSideMid.Name = "pnlSideMid";
            this.pnlSideMid.Size = new System.Drawing.Size(577, 158);
            this.pnlSideMid.TabIndex = 1;
            // 
            // lblMidText
            // 
            this.lblMidText.AutoSize = true;
            this.lblMidText.Location = new System.Drawing.Point(76, 71);
            this.lblMidText.Name = "lblMidText";
            this.lblMidText.Size = new System.Drawing.Size(55, 13);
            this.lblMidText.TabIndex = 50;
            this.lblMidText.Text = "lblMidText";
            // 
            // btnMainFrameMidFont
            // 
            this.btnMainFrameMidFont.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMainFrameMidFont.Image = global::ObsaTra.Properties.Resources.FontEdit_16px;
            this.btnMainFrameMidFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMainFrameMidFont.Location = new System.Drawing.Point(44, 8);
            this.btnMainFrameMidFont.Name = "btnMainFrameMidFont";
            this.btnMainFrameMidFont.Size = new System.Drawing.Size(26, 26);
            this.btnMainFrameMidFont.TabIndex = 48;
            this.btnMainFrameMidFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMainFrameMidFont.UseVisualStyleBackColor = false;
            this.btnMainFrameMidFont.Click += new System.EventHandler(this.BtnControlFont_Click);
            // 
            // btnMainFrameMidColor
            // 
            this.btnMainFrameMidColor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMainFrameMidColor.Image = global::ObsaTra.Properties.Resources.ColorEdit_16px;
            this.btnMainFrameMidColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMainFrameMidColor.Location = new System.Drawing.Point(12, 8);
            this.btnMainFrameMidColor.Name = "btnMainFrameMidColor";
            this.btnMainFrameMidColor.Size = new System.Drawing.Size(26, 26);
            this.btnMainFrameMidColor.TabIndex = 47;
            this.btnMainFrameMidColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMainFrameMidColor.UseVisualStyleBackColor = false;
            this.btnMainFrameMidColor.Click += new System.EventHandler(this.BtnControlColor_Click);
            // 
            // btnGridColor
            // 
            this.btnGridColor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnGridColor.Image = global::ObsaTra.Properties.Resources.ColorEdit_16px;
            this.btnGridColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGridColor.Location = new System.Drawing.Point(76, 8);
            this.btnGridColor.Name = "btnGridColor";
            this.btnGridColor.Size = new System.Drawing.Size(26, 26);
            this.btnGridColor.TabIndex = 49;
            this.btnGridColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGridColor.UseVisualStyleBackColor = false;
            this.btnGridColor.Click += new System.EventHandler(this.BtnControlColor_Click);
            // 
            // pnlSideTop
            // 
            this.pnlSideTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSideTop.Controls.Add(this.lblTopText);
            this.pnlSideTop.Controls.Add(this.btnMainFrameTopFont);
            this.pnlSideTop.Controls.Add(this.btnMainFrameTopColor);
            this.pnlSideTop.Location = new System.Drawing.Point(268, 56);
            this.pnlSideTop.Name = "pnlSideTop";
            this.pnlSideTop.Size = new System.Drawing.Size(577, 44);
            this.pnlSideTop.TabIndex = 1;
            // 
            // lblTopText
            // 
            this.lblTopText.AutoSize = true;
            this.lblTopText.Location = new System.Drawing.Point(76, 10);
            this.lblTopText.Name = "lblTopText";
            this.lblTopText.Size = new System.Drawing.Size(57, 13);
            this.lblTopText.TabIndex = 49;
            this.lblTopText.Text = "lblTopText";
            // 
            // btnMainFrameTopFont
            // 
            this.btnMainFrameTopFont.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMainFrameTopFont.Image = global::ObsaTra.Properties.Resources.FontEdit_16px;
            this.btnMainFrameTopFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMainFrameTopFont.Location = new System.Drawing.Point(44, 3);
            this.btnMainFrameTopFont.Name = "btnMainFrameTopFont";
            this.btnMainFrameTopFont.Size = new System.Drawing.Size(26, 26);
            this.btnMainFrameTopFont.TabIndex = 48;
            this.btnMainFrameTopFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMainFrameTopFont.UseVisualStyleBackColor = false;
            this.btnMainFrameTopFont.Click += new System.EventHandler(this.BtnControlFont_Click);
            // 
            // btnMainFrameTopColor
            // 
            this.btnMainFrameTopColor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMainFrameTopColor.Image = global::ObsaTra.Properties.Resources.ColorEdit_16px;
            this.btnMainFrameTopColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMainFrameTopColor.Location = new System.Drawing.Point(12, 3);
            this.btnMainFrameTopColor.Name = "btnMainFrameTopColor";
            this.btnMainFrameTopColor.Size = new System.Drawing.Size(26, 26);
            this.btnMainFrameTopColor.TabIndex = 47;
            this.btnMainFrameTopColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMainFrameTopColor.UseVisualStyleBackColor = false;
            this.btnMainFrameTopColor.Click += new System.EventHandler(this.BtnControlColor_Click);
            // 
            // pnlMainTree
            // 
            this.pnlMainTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMainTree.Controls.Add(this.lblMainTree);
            this.pnlMainTree.Controls.Add(this.btnMainTreeFont);
            this.pnlMainTree.Controls.Add(this.btnMainTreeColor);
            this.pnlMainTree.Location = new System.Drawing.Point(3, 56);
            this.pnlMainTree.Name = "pnlMainTree";
            this.pnlMainTree.Size = new System.Drawing.Size(131, 247);
            this.pnlMainTree.TabIndex = 1;
            // 
            // lblMainTree
            // 
            this.lblMainTree.AutoSize = true;
            this.lblMainTree.Location = new System.Drawing.Point(22, 117);
            this.lblMainTree.Name = "lblMainTree";
            this.lblMainTree.Size = new System.Drawing.Size(62, 13);
            this.lblMainTree.TabIndex = 53;
            this.lblMainTree.Text = "lblMainTree";
            // 
            // btnMainTreeFont
            // 
            this.btnMainTreeFont.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMainTreeFont.Image = global::ObsaTra.Properties.Resources.FontEdit_16px;
            this.btnMainTreeFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMainTreeFont.Location = new System.Drawing.Point(43, 6);
            this.btnMainTreeFont.Name = "btnMainTreeFont";
            this.btnMainTreeFont.Size = new System.Drawing.Size(26, 26);
            this.btnMainTreeFont.TabIndex = 47;
            this.btnMainTreeFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMainTreeFont.UseVisualStyleBackColor = false;
            this.btnMainTreeFont.Click += new System.EventHandler(this.BtnControlFont_Click);
            // 
            // btnMainTreeColor
            // 
            this.btnMainTreeColor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMainTreeColor.Image = global::ObsaTra.Properties.Resources.ColorEdit_16px;
            this.btnMainTreeColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMainTreeColor.Location = new System.Drawing.Point(11, 6);
            this.btnMainTreeColor.Name = "btnMainTreeColor";
            this.btnMainTreeColor.Size = new System.Drawing.Size(26, 26);
            this.btnMainTreeColor.TabIndex = 46;
            this.btnMainTreeColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMainTreeColor.UseVisualStyleBackColor = false;
            this.btnMainTreeColor.Click += new System.EventHandler(this.BtnControlColor_Click);
            // 
            // pnlRibbon
            // 
            this.pnlRibbon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRibbon.Controls.Add(this.lblRibbon);
            this.pnlRibbon.Controls.Add(this.btnRibbonFont);
            this.pnlRibbon.Controls.Add(this.btnRibbonColor);
            this.pnlRibbon.Location = new System.Drawing.Point(3, 17);
            this.pnlRibbon.Name = "pnlRibbon";
            this.pnlRibbon.Size = new System.Drawing.Size(845, 33);
            this.pnlRibbon.TabIndex = 0;
            // 
            // lblRibbon
            // 
            this.lblRibbon.AutoSize = true;
            this.lblRibbon.Location = new System.Drawing.Point(75, 9);
            this.lblRibbon.Name = "lblRibbon";
            this.lblRibbon.Size = new System.Drawing.Size(51, 13);
            this.lblRibbon.TabIndex = 54;
            this.lblRibbon.Text = "lblRibbon";
            // 
            // btnRibbonFont
            // 
            this.btnRibbonFont.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnRibbonFont.Image = global::ObsaTra.Properties.Resources.FontEdit_16px;
            this.btnRibbonFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRibbonFont.Location = new System.Drawing.Point(43, 3);
            this.btnRibbonFont.Name = "btnRibbonFont";
            this.btnRibbonFont.Size = new System.Drawing.Size(26, 26);
            this.btnRibbonFont.TabIndex = 48;
            this.btnRibbonFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRibbonFont.UseVisualStyleBackColor = false;
            this.btnRibbonFont.Click += new System.EventHandler(this.BtnControlFont_Click);
            // 
            // btnRibbonColor
            // 
            this.btnRibbonColor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnRibbonColor.Image = global::ObsaTra.Properties.Resources.ColorEdit_16px;
            this.btnRibbonColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRibbonColor.Location = new System.Drawing.Point(11, 2);
            this.btnRibbonColor.Name = "btnRibbonColor";
            this.btnRibbonColor.Size = new System.Drawing.Size(26, 26);
            this.btnRibbonColor.TabIndex = 47;
            this.btnRibbonColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRibbonColor.UseVisualStyleBackColor = false;
            this.btnRibbonColor.Click += new System.EventHandler(this.BtnControlColor_Click);
            // 
            // cmbxSchemes
            // 
            this.cmbxSchemes.FormattingEnabled = true;
            this.cmbxSchemes.Location = new System.Drawing.Point(95, 18);
            this.cmbxSchemes.Name = "cmbxSchemes";
            this.cmbxSchemes.Size = new System.Drawing.Size(151, 21);
            this.cmbxSchemes.TabIndex = 47;
            this.cmbxSchemes.SelectedIndexChanged += new System.EventHandler(this.CcmbxSchemes_SelectedIndexChanged);
            // 
            // pnlGlobal
            // 
            this.pnlGlobal.Controls.Add(this.lblScheme);
            this.pnlGlobal.Controls.Add(this.pnlProgrammPanel);
            this.pnlGlobal.Controls.Add(this.cmbxSchemes);
            this.pnlGlobal.Controls.Add(this.pnlButton);
            this.pnlGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGlobal.Location = new System.Drawing.Point(0, 0);
            this.pnlGlobal.Name = "pnlGlobal";
            this.pnlGlobal.Size = new System.Drawing.Size(892, 454);
            this.pnlGlobal.TabIndex = 26;
            // 
            // UcObsaTraConfigScheme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.Controls.Add(this.pnlGlobal);
            this.Name = "UcObsaTraConfigScheme";
            this.Size = new System.Drawing.Size(892, 454);
            this.pnlButton.ResumeLayout(false);
            this.pnlProgrammPanel.ResumeLayout(false);
            this.pnlProgrammPanel.PerformLayout();
            this.pnlSideButton.ResumeLayout(false);
            this.pnlSideButton.PerformLayout();
            this.pnlSscButton.ResumeLayout(false);
            this.pnlSscButton.PerformLayout();
            this.pnlSideMid.ResumeLayout(false);
            this.pnlSideMid.PerformLayout();
            this.pnlSideTop.ResumeLayout(false);
            this.pnlSideTop.PerformLayout();
            this.pnlMainTree.ResumeLayout(false);
            this.pnlMainTree.PerformLayout();
            this.pnlRibbon.ResumeLayout(false);
            this.pnlRibbon.PerformLayout();
            this.pnlGlobal.ResumeLayout(false);
            this.pnlGlobal.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
