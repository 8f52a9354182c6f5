/*
 * Edits a working copy of one module's key behaviour settings (pre-draw flag, pour button mode,
 * tap start mode and the two MDB choices) and writes it back through the module controller. The
 * constructor builds the save/cancel and header bars, then runs LoadData, DisplayData and
 * ValidateModule in that order, because display and validation both read the clone that LoadData
 * creates. The module stores the two MDB choices as one MdbAdvancePayment value: LoadData splits
 * it into two flags, the dropdowns edit those flags, and UpdateData recombines them. DataChanged
 * compares the clone with the stored module to detect unsaved edits.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public partial class UcKeyBehavior : SmartUserControl
    {
        private readonly ModuleCtl moduleCtl;
        private readonly UcHeader ucHeader;
        /// <summary>
        /// Working copy edited by the event handlers. LoadData replaces it, and only SaveData
        /// writes it back.
        /// </summary>
        private Module cloneModule;
        /// <summary>
        /// Both flags are derived from cloneModule.MdbAdvancePayment in LoadData, rewritten from
        /// the dropdowns in UpdateData, and also serve as the tracker's baseline values.
        /// </summary>
        private bool mdbMultiSession;
        private bool mdbPaymentSofort;

        public UcKeyBehavior(FormConnector formConnector) : base()
        {
            InitializeComponent();
            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += new System.EventHandler(SaveData);
            ucSaveCancel.btnCancel.Click += new System.EventHandler(Cancel);
            ucSaveCancel.Dock = DockStyle.Bottom;
            SetButtomControl(ucSaveCancel);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.Text);
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            // The form connector must be set before GetDataLoader and before LoadData reads
            // FormConnector.DBKey.
            SetFormConnector(formConnector);
            moduleCtl = GetDataLoader().GetModuleCtl();
            TranslateComponent();
            SetEditable(LoadData());
            // Setting the checkbox and dropdown selections here fires their change handlers, which
            // write into cloneModule. So cloneModule and ucHeader must already exist at this
            // point.
            DisplayData();
            ValidateModule();
        }

        protected override void UpdateData()
        {
            // Index 0 of the payment dropdown means immediate release, and index 0 of the
            // operating-mode dropdown means single session. These mirror the selections
            // DisplayData makes.
            if (drpMdbAdvancePayment.SelectedIndex == 0)
            {
                mdbPaymentSofort = true;
            }
            else
            {
                mdbPaymentSofort = false;
            }
            if (drpMDBBetriebsmodus.SelectedIndex == 0)
            {
                mdbMultiSession = false;
            }
            else
            {
                mdbMultiSession = true;
            }
            // Example: payment index 0 and mode index 1 give GetMdbAdvancePayment(true, true).
            cloneModule.MdbAdvancePayment = MuxModule.GetMdbAdvancePayment(mdbMultiSession, mdbPaymentSofort);
            CheckFormComponendTracker();
        }

        public override bool SaveData()
        {
            bool success = moduleCtl.Update(cloneModule, FormConnector.DBKey);
            // The question about other modules is asked even when the update failed.
            CheckApplyToOtherModuls();
            ValidateModule();
            if (success)
            {
                // Reloading only on success leaves unsaved edits in the form after a failed
                // update.
                SetEditable(LoadData());
            }
            return success;
        }

        private void CheckApplyToOtherModuls()
        {
            // The question is only asked when more than one module exists, and it defaults to No.
            if (DataLoaderFactory.Instance.GetModuls().Count > 1)
            {
                DialogResult dialogResult;

                dialogResult = MessageBox.Show(Ausgabetexte.AskApplyToOtherModuls, Ausgabetexte.Question,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (dialogResult.Equals(DialogResult.Yes))
                {
                    BtnApplyToModuls_Click(null, null);
                }
            }
        }

        internal override bool DataChanged()
        {
            // UpdateData runs first so that MdbAdvancePayment reflects the current dropdown
            // selections before the comparison.
            UpdateData();
            Module reservoirModule = moduleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
            if (cloneModule.Equals(reservoirModule))
            {
                // The apply-to-modules button is enabled only while the clone equals the stored
                // module, that is, when there are no pending edits.
                btnApplyToModuls.Enabled = true;
                return false;
            }
            else
            {
                btnApplyToModuls.Enabled = false;
                return true;
            }
        }

        protected override SmartProduct LoadData()
        {
            // Edits go to a copy, so the reservoir's module is unchanged until moduleCtl.Update
            // runs.
            cloneModule = Module.Clone(moduleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));

            // Whether the stored value counts as multi-session depends on the loaded major
            // version, while the immediate-payment flag does not.
            mdbMultiSession = MuxModule.IsMdbMultiSession(cloneModule.MdbAdvancePayment, DataLoaderFactory.Instance.GetMajorVersion());
            mdbPaymentSofort = MuxModule.IsMdbPaymentSofort(cloneModule.MdbAdvancePayment);

            // The tracker must be created after both MDB flags are set, because it records them as
            // the unchanged baseline.
            InitFormComponendTracker();
            return cloneModule;
        }

        protected override void DisplayData()
        {
            chkPreDraw.Checked = cloneModule.PreDraw;

            drpPourButtonMode.Items.Clear();
            Selector buttonModeSelector = new Selector(typeof(PourButtonModeEnum));
            drpPourButtonMode.Items.AddRange(buttonModeSelector.GetSelectors());
            drpPourButtonMode.DisplayMember = buttonModeSelector.DisplayMember;
            drpPourButtonMode.SelectedItem = buttonModeSelector.GetSelectorItem(cloneModule.PourButtonMode);

            drpMDBBetriebsmodus.Items.Clear();
            MDBBetriebsmodusEnum[] availableBetriebsmodi = MuxModule.GetAvailableMdbBetriebsmodi(DataLoaderFactory.Instance.GetMajorVersion());
            foreach (MDBBetriebsmodusEnum betriebsmodus in availableBetriebsmodi)
            {
                drpMDBBetriebsmodus.Items.Add(Util.EnumTranslate(betriebsmodus));
            }

            // Multi-session is assumed to be the second entry of the available modes. If the
            // version offers fewer than two modes while mdbMultiSession is true, setting index 1
            // throws ArgumentOutOfRangeException.
            if (mdbMultiSession)
            {
                drpMDBBetriebsmodus.SelectedIndex = 1;
            }
            else
            {
                drpMDBBetriebsmodus.SelectedIndex = 0;
            }

            drpMdbAdvancePayment.Items.Clear();
            Selector mdbPaymentSelector = new Selector(typeof(ProduktfreigabeBeiMDBEnum));
            drpMdbAdvancePayment.Items.AddRange(mdbPaymentSelector.GetSelectors());
            drpMdbAdvancePayment.DisplayMember = mdbPaymentSelector.DisplayMember;
            if (mdbPaymentSofort)
            {
                // Selector item 0 is immediate release, matching UpdateData's index 0 check.
                drpMdbAdvancePayment.SelectedItem = mdbPaymentSelector.GetSelectorItem(0);
            }
            else
            {
                drpMdbAdvancePayment.SelectedItem = mdbPaymentSelector.GetSelectorItem(1);
            }

            drpTapStartMode.Items.Clear();
            Selector tapStartSelector = new Selector(typeof(TapStartModeEnum));
            drpTapStartMode.Items.AddRange(tapStartSelector.GetSelectors());
            drpTapStartMode.DisplayMember = tapStartSelector.DisplayMember;
            drpTapStartMode.SelectedItem = tapStartSelector.GetSelectorItem(cloneModule.TapStartMode);

            SetVisible();
        }

        private void SetVisible()
        {
            lblPreDraw.Visible = true;
            chkPreDraw.Visible = true;
            SetComponentVisible(false);
        }

        private void TranslateComponent()
        {
            lblPreDraw.Text = Ausgabetexte.PreDrawAllowed;
            lblPourButtonMode.Text = Ausgabetexte.PourButtonMode;
            lblMDBBetriebsmodus.Text = Ausgabetexte.MDBBetriebsmodus;
            lblMdbAdvancePayment.Text = Ausgabetexte.ProductReleaseForMDB;
            lblTapStartMode.Text = Ausgabetexte.TapStartMode;
            btnApplyToModuls.Text = Ausgabetexte.ApplyToModuls;
            btnApplyToModuls.Text = Ausgabetexte.ApplyToModuls;
        }

        private void ChkPreDraw_CheckedChanged(object sender, System.EventArgs e)
        {
            // The header messages are refreshed after every pre-draw change.
            cloneModule.PreDraw = chkPreDraw.Checked;
            ValidateModule();
        }

        private void DrpPourButtonMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cloneModule.PourButtonMode = FormUtils.GetDrpValue(sender, cloneModule.PourButtonMode);
        }

        private void DrpTapStartMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cloneModule.TapStartMode = FormUtils.GetDrpValue(sender, cloneModule.TapStartMode);
        }

        private void ValidateModule()
        {
            // Passes the clone to the connector, then shows that connector's message container and
            // the clone in the header.
            FormConnector.Update(cloneModule);
            ucHeader.SetHeaderInfo(FormConnector.GetMessageContainer(), cloneModule, true);
        }

        private void BtnApplyToModuls_Click(object sender, System.EventArgs e)
        {
            // The sender and arguments are unused, so CheckApplyToOtherModuls can call this with
            // nulls.
            FrmDuplicate frmDuplicate = new FrmDuplicate(FormConnector);
            frmDuplicate.ShowDialog();
        }

        private void InitFormComponendTracker()
        {
            // Baseline values for change colouring: boolean for the checkbox and the MDB
            // dropdowns, integer for the mode dropdowns.
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentBool(chkPreDraw, lblPreDraw, cloneModule.PreDraw);
            formComponentTracker.InitComponentBool(drpMdbAdvancePayment, lblMdbAdvancePayment, mdbPaymentSofort);
            formComponentTracker.InitComponentBool(drpMDBBetriebsmodus, lblMDBBetriebsmodus, mdbMultiSession);
            formComponentTracker.InitComponentInt(drpPourButtonMode, lblPourButtonMode, cloneModule.PourButtonMode);
            formComponentTracker.InitComponentInt(drpTapStartMode, lblTapStartMode, cloneModule.TapStartMode);
        }

        private void CheckFormComponendTracker()
        {
            // The guard covers calls made before LoadData has created the tracker and the clone.
            if (formComponentTracker != null && cloneModule != null)
            {
                formComponentTracker.SetColorIfChangedBool(chkPreDraw, lblPreDraw, cloneModule.PreDraw);
                formComponentTracker.SetColorIfChangedBool(drpMdbAdvancePayment, lblMdbAdvancePayment, mdbPaymentSofort);
                formComponentTracker.SetColorIfChangedBool(drpMDBBetriebsmodus, lblMDBBetriebsmodus, mdbMultiSession);
                formComponentTracker.SetColorIfChangedInt(drpPourButtonMode, lblPourButtonMode, cloneModule.PourButtonMode);
                formComponentTracker.SetColorIfChangedInt(drpTapStartMode, lblTapStartMode, cloneModule.TapStartMode);
            }
        }
    }
}
