/*
 * Edits one key's data inside a user control. SetData copies values from the helper's
 * KeyComponentsAssembly into the controls and then wires each control's change event to a method
 * on that helper, so most edits go from the controls straight to the helper. The portioning fields
 * are the exception: handlers in this class write them into the assembly. A FormComponentTracker
 * records the values present at bind time so CheckFormComponendTracker can later compare the
 * current model against them. The lower split panel hosts a UcListFollow built from the same
 * helper, and saving is handed to it.
 */
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Properties;
using System;
using System.Windows.Forms;


namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    public partial class UcProductKeyPourer : UserControl, IProductKeyStateView
    {

        /// <summary>
        /// Owns the KeyComponentsAssembly being edited and the event handlers. It is replaced on
        /// every SetData call, and most methods here read it.
        /// </summary>
        private ProductKeyHelperUc? productKeyHelperUc;
        private ObsaTra.Model.DataCtl.DrinkArticleCtl? drinkArticleCtl;
        /// <summary>
        /// Set in InitData; supplies the upper bound of nmSequenceNumber in InitSequenceRange.
        /// </summary>
        private ObsaTra.Model.DataCtl.KeyCtl? keyCtl;
        /// <summary>
        /// Set in InitData; supplies the articles listed in drpRcdProduct for the current module.
        /// </summary>
        private ObsaTra.Model.DataCtl.RcdArticleCtl? rcdArticleCtl;
        /// <summary>
        /// Holds the values recorded at bind time. While it is null, CheckFormComponendTracker and
        /// HighlightInvalidControls return without doing anything.
        /// </summary>
        private FormComponentTracker? formComponentTracker;
        /// <summary>
        /// Fills the lower split panel and receives the SaveData call, so SetData must have run
        /// before a save.
        /// </summary>
        private UcListFollow? ucListFollow;

        public UcProductKeyPourer(ProductKeyHelperUc argProductKeyHelper)
        {
            InitializeComponent();
            FormUtils.SetMainFrameMidScheme(tlpKeyBaseData);
            FormUtils.SetMainFrameMidColor(this);
            // The helper gets the table, edtPrice and drpPriceGroup only here. Later SetData calls
            // do not repeat this step.
            argProductKeyHelper.SwitchPriceAndPriceGroup(tlpKeyBaseData, edtPrice, drpPriceGroup);

            SetData(argProductKeyHelper);

            lblThis.Text = Name;
            lblThis.Visible = false;

        }

        #region "Init-Methoden"

        /// <summary>
        /// Rebinds the control to a helper and refills every field. Order matters: InitData stores
        /// the helper and controllers before InitUc reads keyCtl. The fields are filled before
        /// AttachEventHandlers, so setting them does not call the helper's handlers. The tracker
        /// records values after the fields are filled. The designer-wired portioning handlers stay
        /// attached throughout, so filling those fields writes back into the assembly.
        /// </summary>
        public void SetData(ProductKeyHelperUc productKeyHelperUc)
        {
            // Unhooks the helper's handlers before wiring a new one, so calling SetData again
            // never leaves a control raising events into two helpers. It runs before InitData, so
            // it detaches from the helper stored earlier, not from the one passed in.
            if (this.productKeyHelperUc != null)
            {
                DetachEventHandlers(this.productKeyHelperUc);
            }
            InitData(productKeyHelperUc);
            InitUc(productKeyHelperUc);
            // SetAssemblyData later passes the key's price group to SetDrpPriceGroup for this same
            // combo box, so the list is filled first.
            productKeyHelperUc.FillDrpPriceGroup(drpPriceGroup);

            SetAssemblyData(productKeyHelperUc);
            // Runs after SetAssemblyData and sets the sequence value and range again, plus the
            // page label and warning icon.
            ApplyStateToView();
            // Creates a fresh UcListFollow for the new helper on every call.
            CrtListPoolAndFollow();
            InitFormComponendTracker();
            AttachEventHandlers(productKeyHelperUc);
            // Runs last; the additional-settings button text includes the current helper's change
            // info, so it is rebuilt on each bind.
            TranslateComponent(productKeyHelperUc);
        }

        private void InitData(ProductKeyHelperUc argProductKeyHelper)
        {
            this.productKeyHelperUc = argProductKeyHelper;
            this.drinkArticleCtl = DataManager.DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl();
            this.keyCtl = DataManager.DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl(null);
            this.rcdArticleCtl = DataManager.DataLoaderFactory.Instance.GetDataLoader().GetRcdArticleCtl();
        }
        private void CrtListPoolAndFollow()
        {
            // Built from the field, which InitData has already set to the new helper.
            ucListFollow = new(productKeyHelperUc);
            ucListFollow.Dock = DockStyle.Fill;
            // Removes the panel's current children: on the first call the designer's label1, on
            // later calls the previous UcListFollow.
            FormUtils.ClearAndDispose(pnlAdditionalData.Controls);
            pnlAdditionalData.Controls.Add(ucListFollow);

        }

        private void InitUc(ProductKeyHelperUc productKeyHelperUc)
        {
            // Overrides the designer's width of 3.
            splitContainer1.SplitterWidth = 5;
            // The range must exist before SetAssemblyData writes the key's sequence number into
            // nmSequenceNumber.
            InitSequenceRange(productKeyHelperUc);
        }

        private void InitSequenceRange(ProductKeyHelperUc productKeyHelperUc)
        {
            nmSequenceNumber.Minimum = 1;
            // Called again from ApplyStateToView, so a new maximum after a sequence change takes
            // effect. NumericUpDown pulls its Value into a new range; with Maximum 12, a value of
            // 15 becomes 12.
            nmSequenceNumber.Maximum = keyCtl!.GetMaxSequence(productKeyHelperUc.KeyComponentsAssembly!.Key);

        }
        /// <summary>
        /// Called from Dispose before the components are released. Removing the delegates means the
        /// controls no longer reference the helper's methods.
        /// </summary>
        private void DisposeUc()
        {
            DetachEventHandlers(productKeyHelperUc);
            if (formComponentTracker != null)
            {
                formComponentTracker = null;
            }
        }

        /// <summary>
        /// Wires ten control events to helper methods. Each line needs a matching removal in
        /// DetachEventHandlers; otherwise, after a rebind, the old helper still reacts to edits.
        /// </summary>
        private void AttachEventHandlers(ProductKeyHelperUc productKeyHelperUc)
        {
            nmSequenceNumber.ValueChanged += productKeyHelperUc.NmSequenceNummer_ValueChanged;
            btnEditArticle.Click += productKeyHelperUc.BtnEditArticle_Click;
            btnDrinkArticle.Click += productKeyHelperUc.BtnSelectArticle_Click;
            edtPrice.TextChanged += productKeyHelperUc.EdtPrice_TextChange;
            drpPriceGroup.SelectedIndexChanged += productKeyHelperUc.DrpPriceGroup_SelectedIndexChanged;
            drpCreditAutomode.SelectedIndexChanged += productKeyHelperUc.DrpCreditAutomode_SelectedIndexChanged;
            drpRestrictions.SelectedIndexChanged += productKeyHelperUc.DrpRestrictions_SelectedIndexChanged;
            chkStaffAllowed.CheckedChanged += productKeyHelperUc.ChkStaffAllowed_CheckedChanged;
            chkBreakfastAllowed.CheckedChanged += productKeyHelperUc.ChkBreakfastAllowed_CheckedChanged;
            btnAdditionalSettings.Click += productKeyHelperUc.BtnAdditionalSettings_Click;

        }

        /// <summary>
        /// Mirrors AttachEventHandlers in a different order. Removing a handler that was never
        /// added has no effect.
        /// </summary>
        private void DetachEventHandlers(ProductKeyHelperUc productKeyHelperUc)
        {
            nmSequenceNumber.ValueChanged -= productKeyHelperUc.NmSequenceNummer_ValueChanged;
            btnEditArticle.Click -= productKeyHelperUc.BtnEditArticle_Click;
            btnDrinkArticle.Click -= productKeyHelperUc.BtnSelectArticle_Click;
            drpPriceGroup.SelectedIndexChanged -= productKeyHelperUc.DrpPriceGroup_SelectedIndexChanged;
            edtPrice.TextChanged -= productKeyHelperUc.EdtPrice_TextChange;
            drpCreditAutomode.SelectedIndexChanged -= productKeyHelperUc.DrpCreditAutomode_SelectedIndexChanged;
            drpRestrictions.SelectedIndexChanged -= productKeyHelperUc.DrpRestrictions_SelectedIndexChanged;
            chkStaffAllowed.CheckedChanged -= productKeyHelperUc.ChkStaffAllowed_CheckedChanged;
            chkBreakfastAllowed.CheckedChanged -= productKeyHelperUc.ChkBreakfastAllowed_CheckedChanged;
            btnAdditionalSettings.Click -= productKeyHelperUc.BtnAdditionalSettings_Click;

        }


        /// <summary>
        /// Copies the key and its portioning record into the controls. Each combo box is filled by
        /// the helper before the key's value is passed in for it.
        /// </summary>
        private void SetAssemblyData(ProductKeyHelperUc productKeyHelperUc)
        {
            KeyComponentsAssembly keyComponentsAssembly = productKeyHelperUc.KeyComponentsAssembly!;

            FormUtils.SetNmValue(nmSequenceNumber, keyComponentsAssembly.Key!.SequenceNumber);
            productKeyHelperUc.SetDrinkArticle(btnDrinkArticle, null, keyComponentsAssembly.Key!.DrinkArticle);
            // The key's price, held in cents, is formatted by Util.CentToCurrencyString for
            // display.
            edtPrice.Text = Util.CentToCurrencyString(keyComponentsAssembly.Key!.GetPrice(), true);
            productKeyHelperUc.SetDrpPriceGroup(drpPriceGroup, keyComponentsAssembly.Key!.PriceGroup);

            productKeyHelperUc.FillCreditAutomode(drpCreditAutomode);
            productKeyHelperUc.SettCreditAutomode(drpCreditAutomode, keyComponentsAssembly.Key!.CreditAutomode);

            productKeyHelperUc.FillRestrictions(drpRestrictions);
            // Restrictions is cast to int here, just as the tracker compares it as an int.
            productKeyHelperUc.SettRestrictions(drpRestrictions, (int)keyComponentsAssembly.Key!.Restrictions);
            chkStaffAllowed.Checked = keyComponentsAssembly.Key!.StaffAllowed;
            chkBreakfastAllowed.Checked = keyComponentsAssembly.Key!.BreakfastAllowed;

            // das Portioning
            FillDrpRcdProdukt(productKeyHelperUc.KeyComponentsAssembly.ActModuleNr);
            // This assignment and the next raise the designer-wired TextChanged handlers. They
            // write the time text into RcdProductKey and the amount into Key.Amount.
            edtPortioningTime.Text = productKeyHelperUc.KeyComponentsAssembly.RcdProductKey.DedicatedArticle_Amount_Str;
            edtPortioningAmount.Text = productKeyHelperUc.KeyComponentsAssembly.RcdProductKey.Amount.ToString();
            // Selection matches against the DrinkArticle entries that FillDrpRcdProdukt just
            // added.
            drpRcdProduct.SelectedItem = productKeyHelperUc.KeyComponentsAssembly.RcdProductKey.GetPortioningArticle();
        }

        #endregion

        #region "Implement-IKeyHelperView"

        /// <summary>
        /// Refreshes what depends on the sequence number: the page label (Ausgabetexte.Page plus
        /// GetPageNumber of the key's number), the value, the range and the warning icon.
        /// </summary>
        public void ApplyStateToView()
        {
            Key key = productKeyHelperUc.KeyComponentsAssembly!.Key!;

            lblPageNumber.Text = $"{Ausgabetexte.Page} {productKeyHelperUc.GetPageNumber(key.SequenceNumber)}";

            FormUtils.SetNmValue(nmSequenceNumber, key.SequenceNumber);
            InitSequenceRange(productKeyHelperUc);
            // The helper decides whether pbWarningSequence, hidden by the designer, is shown.
            productKeyHelperUc.CheckSequenceNumber(pbWarningSequence);

        }

        #endregion


        /// <summary>
        /// Replaces the designer's placeholder texts with Ausgabetexte strings; the two unit labels
        /// get ml and seconds.
        /// </summary>
        private void TranslateComponent(ProductKeyHelperUc productKeyHelperUc)
        {

            lblDrinkArticle.Text = Ausgabetexte.Article;
            lblCreditAutomode.Text = Ausgabetexte.CreditAutomode;
            lblStaffAllowed.Text = Ausgabetexte.StaffAllowed;
            lblBreakfastAllowed.Text = Ausgabetexte.BreakfastAllowed;
            lblRestrictions.Text = Ausgabetexte.Restrictions;
            lblSequenceNumber.Text = Ausgabetexte.Keynumber;
            lblPrice.Text = Ausgabetexte.Price;
            lblPortioningAmount.Text = Ausgabetexte.Amount;
            lblPortioningAmountMe.Text = Ausgabetexte.ml;
            lblPortioningTime.Text = Ausgabetexte.PortioningTime;
            LblPortioningTimeMe.Text = Ausgabetexte.Seconds;
            lblRcdProduct.Text = Ausgabetexte.RCDProduct;
            // Four spaces separate the caption from the text returned by
            // GetAdditionalParamsChangedInfo.
            btnAdditionalSettings.Text = $"{Ausgabetexte.AdditionalSettings}    {productKeyHelperUc.GetAdditionalParamsChangedInfo()}";
            lblAdditionalSettings.Text = Ausgabetexte.AdditionalSettings;
        }
        /// <summary>
        /// Records each field's starting value together with its control and label pair for later
        /// comparison. Without an assembly or key it returns without creating a tracker, so the
        /// check methods do nothing. It is rebuilt on every SetData, so the comparison uses the
        /// state at the latest bind.
        /// </summary>
        public void InitFormComponendTracker()
        {
            KeyComponentsAssembly keyComponentsAssembly = productKeyHelperUc.KeyComponentsAssembly!;
            if ((keyComponentsAssembly is null) || (keyComponentsAssembly.Key is null)) { return; }

            formComponentTracker = new();
            formComponentTracker.InitComponentInt(nmSequenceNumber, lblSequenceNumber, keyComponentsAssembly.Key!.SequenceNumber);
            formComponentTracker.InitComponentString(btnDrinkArticle, lblDrinkArticle, Util.ToTechStringOrEmpty(keyComponentsAssembly.Key!.DrinkArticle));
            formComponentTracker.InitComponentInt(edtPrice, lblPrice, keyComponentsAssembly.Key!.GetPrice());
            formComponentTracker.InitComponentInt(edtPortioningAmount, lblPortioningAmount, keyComponentsAssembly.Key!.Amount);
            formComponentTracker.InitComponentInt(drpCreditAutomode, lblCreditAutomode, (int)keyComponentsAssembly.Key!.CreditAutomode);
            formComponentTracker.InitComponentInt(drpRestrictions, lblRestrictions, (int)keyComponentsAssembly.Key!.Restrictions);
            formComponentTracker.InitComponentBool(chkStaffAllowed, lblStaffAllowed, keyComponentsAssembly.Key!.StaffAllowed);
            formComponentTracker.InitComponentBool(chkBreakfastAllowed, lblBreakfastAllowed, keyComponentsAssembly.Key!.BreakfastAllowed);
            // The additional settings have no input field here, so the label is passed in both
            // positions.
            formComponentTracker.InitComponentInt(lblAdditionalSettings, lblAdditionalSettings, productKeyHelperUc.GetAdditionalSettingsValue());

            // das Portioning
            formComponentTracker.InitComponentString(drpRcdProduct, lblRcdProduct, keyComponentsAssembly.RcdProductKey.GetTechnicalDescription());
            formComponentTracker.InitComponentInt(edtPortioningAmount, lblPortioningAmount, keyComponentsAssembly.RcdProductKey.Amount);
            formComponentTracker.InitComponentInt(edtPortioningTime, lblPortioningTime, keyComponentsAssembly.RcdProductKey.GetPortioningTime());
        }

        /// <summary>
        /// Prüft, ob sich nach der letzten Aktion etwas verändert hat
        /// Kennzeichnet die entsprechenden Felder rot bzw. schwarz. 
        /// </summary>
        public void CheckFormComponendTracker()
        {
            // Compares current model values, not control texts, using the same control and label
            // pairs as InitFormComponendTracker.
            if (this.formComponentTracker is null) { return; }
            KeyComponentsAssembly keyComponentsAssembly = productKeyHelperUc.KeyComponentsAssembly!;

            formComponentTracker.SetColorIfChangedInt(nmSequenceNumber, lblSequenceNumber, keyComponentsAssembly.Key!.SequenceNumber);
            formComponentTracker.SetColorIfChangedString(btnDrinkArticle, lblDrinkArticle, Util.ToTechStringOrEmpty(keyComponentsAssembly.Key!.DrinkArticle));
            formComponentTracker.SetColorIfChangedInt(edtPrice, lblPrice, keyComponentsAssembly.Key!.GetPrice());
            formComponentTracker.SetColorIfChangedInt(edtPortioningAmount, lblPortioningAmount, keyComponentsAssembly.Key!.Amount);
            formComponentTracker.SetColorIfChangedInt(drpCreditAutomode, lblCreditAutomode, (int)keyComponentsAssembly.Key!.CreditAutomode);
            formComponentTracker.SetColorIfChangedInt(drpRestrictions, lblRestrictions, (int)keyComponentsAssembly.Key!.Restrictions);
            formComponentTracker.SetColorIfChangedBool(chkStaffAllowed, lblStaffAllowed, keyComponentsAssembly.Key!.StaffAllowed);
            formComponentTracker.SetColorIfChangedBool(chkBreakfastAllowed, lblBreakfastAllowed, keyComponentsAssembly.Key!.BreakfastAllowed);
            // With null as the control, only lblAdditionalSettings is colored.
            formComponentTracker.SetColorIfChangedInt(null, lblAdditionalSettings, productKeyHelperUc.GetAdditionalSettingsValue());

            // das Portioning
            formComponentTracker.SetColorIfChangedString(drpRcdProduct, lblRcdProduct, keyComponentsAssembly.RcdProductKey.GetTechnicalDescription());
            formComponentTracker.SetColorIfChangedInt(edtPortioningAmount, lblPortioningAmount, keyComponentsAssembly.RcdProductKey.Amount);
            formComponentTracker.SetColorIfChangedInt(edtPortioningTime, lblPortioningTime, keyComponentsAssembly.RcdProductKey.GetPortioningTime());

        }

        /// <summary>
        /// Forwards to the tracker, so only controls registered in InitFormComponendTracker can be
        /// highlighted.
        /// </summary>
        public void HighlightInvalidControls(SscMessageContainer sscMessageContainer)
        {
            if (this.formComponentTracker is null) { return; }
            this.formComponentTracker.HighlightInvalidControls(sscMessageContainer);
        }



        #region "Demo2"
        private void SplitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Stores the splitter position through FormUtils.SaveSplitterRatio in the user setting
            // SplitterDistanceModule each time the user moves it.
            FormUtils.SaveSplitterRatio(splitContainer1, value => Properties.Settings.Default.SplitterDistanceModule = value);
        }

        private void UcProductKeyModule_Load(object sender, EventArgs e)
        {

            // Reads back the setting written by SplitContainer1_SplitterMoved.
            FormUtils.RestoreSplitterDistance(splitContainer1, () => Properties.Settings.Default.SplitterDistanceModule);
        }

        private void SplitContainer1_Paint(object sender, PaintEventArgs e)
        {

            using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
            {
                // Fills the clip region black. Both panels are covered by docked children, so the
                // black that stays visible is the splitter bar, which InitUc widens to 5.
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }

        }


        #endregion

        bool IProductKeyStateView.SaveData()
        {
            // All saving goes to ucListFollow, which SetData always creates. The key fields above
            // reach the model through the helper's handlers instead.
            return ((IProductKeyStateView)ucListFollow!).SaveData();
        }

        #region "Das Portioning"

        /// <summary>
        /// Entries are DrinkArticle objects. With no selection, the portioning article is cleared
        /// to null.
        /// </summary>
        private void CmbxRcdProdukt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (drpRcdProduct.SelectedItem != null)
            {
                productKeyHelperUc!.KeyComponentsAssembly!.RcdProductKey.SetPortioningArticle(drpRcdProduct.SelectedItem as DrinkArticle);
            }
            else
            {
                productKeyHelperUc!.KeyComponentsAssembly!.RcdProductKey.SetPortioningArticle(null);
            }
        }

        /// <summary>
        /// Lists the DrinkArticle of each RcdArticle for the module. DisplayMember names the
        /// property the combo box shows for each entry.
        /// </summary>
        private void FillDrpRcdProdukt(short moduleNr)
        {
            drpRcdProduct.Items.Clear();

            foreach (RcdArticle rcdArticel in rcdArticleCtl!.LoadRcdArticles(moduleNr))
            {
                drpRcdProduct.Items.Add(rcdArticel.DrinkArticle);
            }
            drpRcdProduct.DisplayMember = "DisplayMember";
        }
        private void EdtPortioningAmount_TextChanged(object sender, EventArgs e)
{
            // Non-numeric text keeps the current amount, because Key.Amount itself is the
            // fallback. For example, "abc" leaves 200 at 200, while "150" sets 150.
            productKeyHelperUc!.KeyComponentsAssembly!.Key.Amount = Util.ToIntOrDefault(edtPortioningAmount.Text!, productKeyHelperUc.KeyComponentsAssembly.Key.Amount);
        }
        private void EdtPortioningTime_TextChanged(object sender, EventArgs e)
        {
            // The raw text is assigned to the string property without parsing here.
            productKeyHelperUc!.KeyComponentsAssembly!.RcdProductKey.DedicatedArticle_Amount_Str = edtPortioningTime.Text;
        }


        #endregion
    }

}
