/*
 * Edits a batch of product keys at once. Each setting row has a checkbox that enables a dropdown,
 * and only ticked rows are written to the keys. On opening, the keys with a non-empty DBKey are
 * loaded, and each dropdown is filled and preselected with the majority value among those keys,
 * while all checkboxes are cleared. Three filter controls share the cloned KeyFilter, and any
 * change in them rebuilds the key list from the CAN nodes, types and visibility that filter
 * allows. Saving clones every key, applies the ticked rows, validates, splits the results by
 * active module, asks for confirmation with a per-key change list, then updates the controllers or
 * the domain manager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Tools;
using ObsaTra.Model.Validater;

namespace ObsaTra.Formulare
{
    public partial class FrmEditKeys : Form
    {
        /// <summary>
        /// Pixels added to the form width when the additional-filter panel is shown, and removed
        /// again when it is hidden; see BtnAdditionalFilter_Click.
        /// </summary>
        private const int AdditionalFilterWidthDelta = 400;
        private readonly CanNodeCtl canNodeCtl;
        private readonly CircuitBoardCtl circuitBoardCtl;
        private readonly KeyCtl keyCtl;
        private readonly TapKeyCtl tapKeyCtl;
        /// <summary>
        /// Working set of keys being edited. LoadData keeps only entries whose DBKey is not empty,
        /// and UcKeyFilter_Changed replaces the list whenever the filter changes.
        /// </summary>
        private List<Key> keys;
        /// <summary>
        /// Tap keys requested for the current keys, reloaded together with them in LoadData; only
        /// the start/stop majority vote and SaveData's start/stop branch depend on tap key data.
        /// </summary>
        private List<TapKey> tapKeys;
        private UcKeyFilterType ucKeyFilterType;
        private UcKeyFilterCanNode ucKeyFilterCanNode;
        private UcKeyFilterAdditional ucKeyFilterAdditional;
        /// <summary>
        /// The clone of the caller's filter that all three filter controls receive, exposed through
        /// a getter-only property.
        /// </summary>
        public KeyFilter KeyFilter { get; }
        /// <summary>
        /// Gate read by FrmEditKeys_FormClosing: while false, the close is cancelled. AllesOK sets
        /// it to false when SaveData returns false, and Cancel sets it back to true.
        /// </summary>
        private bool UcIsValid;

        public FrmEditKeys(List<Key> argKeys, KeyFilter keyFilter)
        {
            InitializeComponent();
            FormUtils.SetMainFrameMidScheme(this);
            // NumericUpDown throws when Value is set outside Minimum and Maximum, and its default
            // range is small; widening it to the int limits lets GetDefPermanentDebitAllowed
            // assign the stored pause values.
            nmDebitPermanent.Minimum = int.MinValue;
            nmDebitPermanent.Maximum = int.MaxValue;
            // Placeholder width; DefineFilter later sizes the panel to the additional filter
            // control it hosts.
            pnlAdditionalFilter.Width = 10;
            KeyFilter = keyFilter.Clone();
            // The clone is prepared from argKeys before any filter control is built in
            // DefineFilter.
            KeyFilter.InitKeyFilterTypeAndNode(argKeys);
            canNodeCtl = GetDataLoader().GetCanNodeCtl();
            circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();
            keyCtl = GetDataLoader().GetKeyCtl();
            tapKeyCtl = GetDataLoader().GetTapKeyCtl();
            // LoadData must run before SettComponendData and DisplayData, which count over keys
            // and tapKeys.
            LoadData(argKeys);
            // InitComponent adds the dropdown items first. The Select methods then set
            // SelectedIndex 0 or 1 or SelectedItem, which needs those items present; index 1 on an
            // empty list would throw.
            InitComponent();
            TranslateComponent();
            SettComponendData();
            DisplayData();
            // The filter controls are created and subscribed only after the initial load and
            // preselection; from here on their change events drive UcKeyFilter_Changed.
            DefineFilter();
            UcSaveExit ucSaveExit = new UcSaveExit(Ausgabetexte.ApplyData);
            // AllesOK runs on save and Cancel on exit; both set UcIsValid before the resulting
            // close reaches FrmEditKeys_FormClosing.
            ucSaveExit.btnSave.Click += this.AllesOK;
            ucSaveExit.btnExit.Click += this.Cancel;
            ucSaveExit.Dock = DockStyle.Bottom;
            ucSaveExit.SetDataChangedControl(true);
            Controls.Add(ucSaveExit);
            // The buttons carry OK and Cancel as their DialogResult, and Enter and Esc are mapped
            // to them through AcceptButton and CancelButton.
            ucSaveExit.btnSave.DialogResult = DialogResult.OK;
            ucSaveExit.btnExit.DialogResult = DialogResult.Cancel;
            AcceptButton = ucSaveExit.btnSave;
            CancelButton = ucSaveExit.btnExit;
            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Text = Ausgabetexte.ProductKeys;
            // The form starts in a closable state; only a false result from SaveData in AllesOK
            // changes this.
            UcIsValid = true;
        }

        /// <summary>
        /// Every controller and the domain manager are fetched through the shared DataLoader of
        /// DataLoaderFactory.Instance.
        /// </summary>
        private DataLoader GetDataLoader()
        {
            return DataLoaderFactory.Instance.GetDataLoader();
        }

        /// <summary>
        /// Exit button handler: re-allows closing, also after an earlier save attempt left
        /// UcIsValid false.
        /// </summary>
        private void Cancel(object sender, System.EventArgs e)
        {
            UcIsValid = true;
        }

        /// <summary>
        /// Save button handler. If SaveData returns false, which happens only when the user answers
        /// Cancel in the confirmation, it logs a warning, replaces the form's DialogResult with
        /// Retry and blocks the close, so editing can continue. Every other outcome, including
        /// "nothing changed", lets the dialog close.
        /// </summary>
        private void AllesOK(object sender, System.EventArgs e)
        {
            if (SaveData())
            {
                UcIsValid = true;
            }
            else
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Dialog nicht geschlossen, da " + nameof(SaveData) + "() false zurück gibt!");
                this.DialogResult = DialogResult.Retry;
                UcIsValid = false;
            }
        }

        /// <summary>
        /// Cancels any close attempt while UcIsValid is false. The exit button gets through because
        /// its Cancel handler sets the flag to true first.
        /// </summary>
        private void FrmEditKeys_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!UcIsValid)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fills the item lists of all fourteen dropdowns, then syncs each dropdown's Enabled state
        /// with its checkbox. The designer leaves every checkbox unchecked.
        /// </summary>
        private void InitComponent()
        {
            FillStartStopBehaviour();
            FillRestrictions();
            FillKreditPermanent();
            FillStaffAllowed();
            FillBreakfastAllowed();
            FillBreakfastMode();
            FillDebitPermanent();
            FillUserDisallowed();
            FillPredrawWaiterDisallowed();
            FillCleaningDisallowed();
            FillManagerDisallowed();
            FillDebitWaiterDisallowed();
            FillSelfServiceDefaultDisallowed();
            FillSelfServiceNotDefaultDisallowed();
            drpStartStopBehaviour.Enabled = chkStartStopBehaviour.Checked;
            drpRestrictions.Enabled = chkRestrictions.Checked;
            drpKreditPermanent.Enabled = chkKreditPermanent.Checked;
            drpStaffAllowed.Enabled = chkStaffAllowed.Checked;
            drpBreakfastAllowed.Enabled = chkBreakfastAllowed.Checked;
            drpBreakfastMode.Enabled = chkBreakfastMode.Checked;
            drpDebitPermanent.Enabled = chkKreditPermanent.Checked;
            nmDebitPermanent.Enabled = chkKreditPermanent.Checked;
            drpUserDisallowed.Enabled = chkUserDisallowed.Checked;
            drpPredrawWaiterDisallowed.Enabled = chkPredrawWaiterDisallowed.Checked;
            drpCleaningDisallowed.Enabled = chkCleaningDisallowed.Checked;
            drpManagerDisallowed.Enabled = chkManagerDisallowed.Checked;
            drpDebitWaiterDisallowed.Enabled = chkDebitWaiterDisallowed.Checked;
            drpSelfServiceDefaultDisallowed.Enabled = chkSelfServiceDefaultDisallowed.Checked;
            drpSelfServiceNotDefaultDisallowed.Enabled = chkSelfServiceNotDefaultDisallowed.Checked;
            // Puts the additional-filter button into its "on" position in column 4 with the
            // matching text.
            ResetAdditionalFilter(); 
        }

        /// <summary>
        /// Only moves and relabels the button through DisplayAdditionalFilterButton(false); the
        /// attribute filters held in KeyFilter are not touched here.
        /// </summary>
        private void ResetAdditionalFilter()
        {
            DisplayAdditionalFilterButton(false);
        }
        /// <summary>
        /// Replaces both working lists. Keys whose DBKey is empty are dropped, and tap keys are
        /// requested for the remaining keys only.
        /// </summary>
        private void LoadData(List<Key> argKeys)
        {
            keys = new List<Key>(argKeys.Where(x => !x.DBKey.IsEmpty));
            tapKeys = new List<TapKey>(tapKeyCtl.GetTapKeys(keys));
        }

        /// <summary>
        /// Builds the three filter controls on the shared KeyFilter. The CAN node filter is offered
        /// the nodes that canNodeCtl returns for the main module of every module in the
        /// SscComposite. The change event of each of the three controls goes to
        /// UcKeyFilter_Changed.
        /// </summary>
        private void DefineFilter()
        {
            List<CanNode> mainModulesOfDomains = new List<CanNode>();
            foreach (var module in DataLoaderFactory.Instance.SscComposite.GetModules())
            {
                var mainModule = canNodeCtl.GetMainModule((short)module.ModuleId);
                mainModulesOfDomains.Add(mainModule);
            }

            // The CAN node control gets its host panel and the shared filter; its selectable nodes
            // are set a few lines below.
            ucKeyFilterCanNode = new UcKeyFilterCanNode(this.pnlFilterCanNode, KeyFilter);
            ucKeyFilterCanNode.FilterChangedCanNode += UcKeyFilter_Changed;
            ucKeyFilterCanNode.Dock = DockStyle.Fill;
            ucKeyFilterCanNode.BorderStyle = BorderStyle.None;
            ucKeyFilterCanNode.SetCanNodes(canNodeCtl.GetCanNodesForProductKeys(mainModulesOfDomains));

            ucKeyFilterType = new UcKeyFilterType(this.pnlFilterKeyType, KeyFilter);
            ucKeyFilterType.FilterChangedType += UcKeyFilter_Changed;
            ucKeyFilterType.Dock = DockStyle.Fill;
            ucKeyFilterType.BorderStyle = BorderStyle.None;

            ucKeyFilterAdditional = new UcKeyFilterAdditional(this.pnlAdditionalFilter, KeyFilter);
            ucKeyFilterAdditional.FilterChangedAdditional += UcKeyFilter_Changed;
            ucKeyFilterAdditional.Dock = DockStyle.Fill;

            // The additional panel starts visible only when the attribute filters are already
            // active. It is sized to its control before that control is added.
            pnlAdditionalFilter.Visible = KeyFilter.AttributeFilters.IsActive;
            pnlAdditionalFilter.Width = ucKeyFilterAdditional.Width;
            pnlAdditionalFilter.Height = ucKeyFilterAdditional.Height;
            pnlAdditionalFilter.Controls.Add(ucKeyFilterAdditional);
            pnlFilterCanNode.Controls.Add(ucKeyFilterCanNode);
            pnlFilterKeyType.Controls.Add(ucKeyFilterType);
        }

        /// <summary>
        /// Preselects every dropdown from the majority value among the loaded keys. Each GetDef
        /// method also unchecks its row's checkbox, so nothing is written until the user ticks a
        /// row.
        /// </summary>
        private void SettComponendData()
        {
            SelectStartStopBehaviour();
            SelectRestrictions();
            SelectKreditPermanent();
            SelectStaffAllowed();
            SelectBreakfastAllowed();
            SelectBreakfastMode();
            SelectDebitPermanent();
            SelectUserDisallowed();
            SelectPredrawWaiterDisallowed();
            SelectCleaningDisallowed();
            SelectManagerDisallowed();
            SelectDebitWaiterDisallowed();
            SelectSelfServiceDefaultDisallowed();
            SelectSelfServiceNotDefaultDisallowed();
        }

        private void DisplayData()
        {
            // The {0} placeholder in XKeysSelected is replaced textually with keys.Count, not
            // through string.Format.
            lblCountKeys.Text = Ausgabetexte.XKeysSelected.Replace("{0}", Convert.ToString(keys.Count));
        }

        /// <summary>
        /// Rebuilds the working set from the filter. For every CAN node in KeyFilter.FilterCanNode,
        /// it loads that node's keys and keeps those whose type is in FilterType and that
        /// KeyFilter.IsVisible accepts. disAllowedKeys collects the keys that pass these checks.
        /// </summary>
        private void UcKeyFilter_Changed(object sender, System.EventArgs e)
        {
            List<Key> disAllowedKeys = new List<Key>();
            foreach (CanNode canNode in KeyFilter.FilterCanNode)
            {
                List<Key> keys1 = keyCtl.GetKeys(canNode);
                foreach (Key key in keys1)
                {
                    if (KeyFilter.FilterType.Contains(key.Type) && KeyFilter.IsVisible(key))
                    {
                        disAllowedKeys.Add(key);
                    }
                }
            }
            // Only keys, tapKeys and the count label change here. Dropdown selections and checkbox
            // states keep their earlier values, and SaveData applies them to the new list.
            LoadData(disAllowedKeys);
            DisplayData();
        }

        /// <summary>
        /// Index 0 is Yes and index 1 is No; SaveData maps index 0 to true.
        /// </summary>
        private void FillStaffAllowed()
        {
            drpStaffAllowed.Items.Clear();
            drpStaffAllowed.Items.Add(Ausgabetexte.Yes);
            drpStaffAllowed.Items.Add(Ausgabetexte.No);
        }

        /// <summary>
        /// A true majority selects Yes (index 0); otherwise No.
        /// </summary>
        private void SelectStaffAllowed()
        {
            if (GetDefStaffAllowed())
            {
                drpStaffAllowed.SelectedIndex = 0;
            }
            else
            {
                drpStaffAllowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Majority vote over StaffAllowed. CountABC counts false (0) into countYes and true (1)
        /// into countNo; countOthers stays 0, since a bool converts only to 0 or 1. GetMaxCount
        /// returns 0 or 1 on a strict majority and 999 on a tie, which Convert.ToBoolean turns into
        /// true. Example: true, true, false gives counts 1, 2, 0 and returns 1, so Yes. Two true
        /// and two false, or no keys at all, give 999, so also Yes.
        /// </summary>
        private bool GetDefStaffAllowed()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys)
            {
                CountABC(Convert.ToInt16(key.StaffAllowed), 0, 1, 999, ref countYes, ref countNo, ref countOthers);
            }
            // Resetting the checkbox here means every opening starts with this row excluded from
            // SaveData.
            chkStaffAllowed.Checked = false;
            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countYes, countNo, countOthers));
        }

        /// <summary>
        /// Frühstück erlaubt
        /// </summary>
        private void FillBreakfastAllowed()
        {
            drpBreakfastAllowed.Items.Clear();
            drpBreakfastAllowed.Items.Add(Ausgabetexte.Yes);
            drpBreakfastAllowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectBreakfastAllowed()
        {
            if (GetDefBreakfastAllowed())
            {
                drpBreakfastAllowed.SelectedIndex = 0;
            }
            else
            {
                drpBreakfastAllowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Same vote as GetDefStaffAllowed, over BreakfastAllowed; a tie or an empty list yields
        /// true.
        /// </summary>
        private bool GetDefBreakfastAllowed()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys)
            {
                CountABC(Convert.ToInt16(key.BreakfastAllowed), 0, 1, 999, ref countYes, ref countNo, ref countOthers);
            }
            chkBreakfastAllowed.Checked = false;
            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countYes, countNo, countOthers));
        }

        /// <summary>
        /// Frühstücksmodus
        /// </summary>
        private void FillBreakfastMode()
        {
            drpBreakfastMode.Items.Clear();
            drpBreakfastMode.Items.Add(Ausgabetexte.Yes);
            drpBreakfastMode.Items.Add(Ausgabetexte.No);
        }

        private void SelectBreakfastMode()
        {
            if (GetDefBreakfastMode())
            {
                drpBreakfastMode.SelectedIndex = 0;
            }
            else
            {
                drpBreakfastMode.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Same vote over BreakfastMode; a tie or an empty list yields true.
        /// </summary>
        private bool GetDefBreakfastMode()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys)
            {
                CountABC(Convert.ToInt16(key.BreakfastMode), 0, 1, 999, ref countYes, ref countNo, ref countOthers);
            }
            chkBreakfastMode.Checked = false;
            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countYes, countNo, countOthers));
        }

        /// <summary>
        /// Items come from SelectorStartStopBehaviour and are shown through its DisplayMember.
        /// </summary>
        private void FillStartStopBehaviour()
        {
            var sel = new SelectorStartStopBehaviour();
            drpStartStopBehaviour.Items.Clear();
            drpStartStopBehaviour.Items.AddRange(sel.GetSelectors());
            drpStartStopBehaviour.DisplayMember = sel.DisplayMember;
        }

        /// <summary>
        /// A fresh selector is built here. ComboBox.SelectedItem looks the object up in Items by
        /// equality, so the returned item must compare equal to the one FillStartStopBehaviour
        /// added.
        /// </summary>
        private void SelectStartStopBehaviour()
        {
            var sel = new SelectorStartStopBehaviour();
            drpStartStopBehaviour.SelectedItem = sel.GetSelectorItem(GetDefStartStopBehaviour());
        }

        /// <summary>
        /// Votes over the tap keys, not the keys, among the values 0, 1 and 2 after normalising;
        /// values outside these three are not counted. A tie or an empty list returns 2. Example:
        /// normalised values 1, 1, 0 give counts 1, 2, 0 and return 1.
        /// </summary>
        private int GetDefStartStopBehaviour()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (TapKey key in tapKeys)
            {
                // Normalize, weil "0" die komplexere Logik enthält, die hier nicht von Interesse ist.
                CountABC((int)MuxKey.NormalizeStartStopBehaviour(key.StartStopBehaviour), 0, 1, 2, ref countYes, ref countNo, ref countOthers);
            }
            chkStartStopBehaviour.Checked = false;
            return GetMaxCount(0, 1, 2, countYes, countNo, countOthers);
        }

        /// <summary>
        /// Items are the TastenfreigabeEnum entries produced by Selector.
        /// </summary>
        private void FillRestrictions()
        {
            var sel = new Selector(typeof(TastenfreigabeEnum));
            drpRestrictions.Items.Clear();
            drpRestrictions.Items.AddRange(sel.GetSelectors());
            drpRestrictions.DisplayMember = sel.DisplayMember;
        }

        private void SelectRestrictions()
        {
            var sel = new Selector(typeof(TastenfreigabeEnum));
            drpRestrictions.SelectedItem = sel.GetSelectorItem(GetDefRestrictions());
        }

        /// <summary>
        /// Majority of Restrictions among the values 0, 1 and 2; a tie or no keys returns 2.
        /// Example: 0, 0, 2 gives counts 2, 0, 1 and returns 0.
        /// </summary>
        private int GetDefRestrictions()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys)
            {
                CountABC((int)key.Restrictions, 0, 1, 2, ref countYes, ref countNo, ref countOthers);
            }
            chkRestrictions.Checked = false;
            return GetMaxCount(0, 1, 2, countYes, countNo, countOthers);
        }

        private void FillKreditPermanent()
        {
            var sel = CrtSelectorKreditPermanent();
            drpKreditPermanent.Items.Clear();
            drpKreditPermanent.Items.AddRange(sel.GetSelectors());
            drpKreditPermanent.DisplayMember = sel.DisplayMember;
        }

        private void SelectKreditPermanent()
        {
            var sel = CrtSelectorKreditPermanent();
            drpKreditPermanent.SelectedItem = sel.GetSelectorItem(GetDefKreditPermanent());
        }

        /// <summary>
        /// Offers only the CreditAutomodeEnum values that MuxKey lists for the major version
        /// reported by DataLoaderFactory, each shown by its translated name and keyed by its int
        /// value. Fill and Select both call this, so both work from the same set.
        /// </summary>
        private static Selector CrtSelectorKreditPermanent()
        {
            var availableCreditAutomodeValues = MuxKey.GetAvailableCreditAutomodeValues(DataLoaderFactory.Instance.GetMajorVersion());            
            var sel = new Selector();
            foreach (var value in availableCreditAutomodeValues)
            {
                sel.Add(new SelectorItem(Util.EnumTranslate(value), (int)value, null));
            }
            return sel;
        }

        /// <summary>
        /// Majority of CreditAutomode among 0, 1 and 2; a tie or no keys returns 2.
        /// </summary>
        private int GetDefKreditPermanent()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys)
            {
                CountABC((int)key.CreditAutomode, 0, 1, 2, ref countYes, ref countNo, ref countOthers);
            }
            chkKreditPermanent.Checked = false;
            return GetMaxCount(0, 1, 2, countYes, countNo, countOthers);
        }

        /// <summary>
        /// Items are the DebitPermanentEnum values that MuxKey lists for the current major version.
        /// </summary>
        private void FillDebitPermanent()
        {
            var sel = CrtSelecttorDebitPermanent();
            drpDebitPermanent.Items.Clear();
            drpDebitPermanent.Items.AddRange(sel.GetSelectors());
            drpDebitPermanent.DisplayMember = sel.DisplayMember;
        }

        /// <summary>
        /// Picks ALLOWED when most keys have PermanentDebitAllowed, else ACTIVE when most have
        /// PermanentDebitActive, else INACTIVE. The pause box and its unit label are shown only for
        /// the first two. Both votes return true on a tie, so an empty key list ends on ALLOWED.
        /// </summary>
        private void SelectDebitPermanent()
        {
            var sel = CrtSelecttorDebitPermanent();
            if (GetDefPermanentDebitAllowed())
            {
                drpDebitPermanent.SelectedItem = sel.GetSelectorItem((int)DebitPermanentEnum.ALLOWED);
                SetNmDebitPermanetVisible(true);
            }
            else if (GetDefPermanentDebitActive())
            {
                drpDebitPermanent.SelectedItem = sel.GetSelectorItem((int)DebitPermanentEnum.ACTIVE);
                SetNmDebitPermanetVisible(true);
            }
            else
            {
                drpDebitPermanent.SelectedItem = sel.GetSelectorItem((int)DebitPermanentEnum.INACTIVE);
                SetNmDebitPermanetVisible(false);
            }
        }

        private static Selector CrtSelecttorDebitPermanent()
        {
            var availableDebitPermanentValues = MuxKey.GetAvailableDebitPermanentValues(DataLoaderFactory.Instance.GetMajorVersion());            
            var sel = new Selector();
            foreach (var value in availableDebitPermanentValues)
            {
                sel.Add(new SelectorItem(Util.EnumTranslate(value), (int)value, null));
            }
            return sel;
        }

        /// <summary>
        /// Same vote as the other flags, over PermanentDebitAllowed; it also unchecks
        /// chkDebitPermanent for the whole debit-permanent row.
        /// </summary>
        private bool GetDefPermanentDebitAllowed()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys)
            {
                CountABC(Convert.ToInt16(key.PermanentDebitAllowed), 0, 1, 999, ref countYes, ref countNo, ref countOthers);
                // Each key overwrites the value, so the box ends on the pause of the last key in
                // the list, or keeps its value when there are no keys.
                nmDebitPermanent.Value = key.DebitPermPauseMs;
            }
            chkDebitPermanent.Checked = false;
            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countYes, countNo, countOthers));
        }

        /// <summary>
        /// Vote over PermanentDebitActive. It leaves the checkbox alone, since SelectDebitPermanent
        /// always calls GetDefPermanentDebitAllowed first.
        /// </summary>
        private bool GetDefPermanentDebitActive()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys)
            {
                CountABC(Convert.ToInt16(key.PermanentDebitActive), 0, 1, 999, ref countYes, ref countNo, ref countOthers);
            }
            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countYes, countNo, countOthers));
        }

        /// <summary>
        /// Buchung mit Kellnerkarte disallowed (YES/NO)
        /// </summary>
        private void FillDebitWaiterDisallowed()
        {
            drpDebitWaiterDisallowed.Items.Clear();
            drpDebitWaiterDisallowed.Items.Add(Ausgabetexte.Yes);
            drpDebitWaiterDisallowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectDebitWaiterDisallowed()
        {
            if (GetDefDebitWaiterDisallowed())
            {
                drpDebitWaiterDisallowed.SelectedIndex = 0;
            }
            else
            {
                drpDebitWaiterDisallowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Only keys on a main-module CAN node vote (see IsMainModule), matching SaveData, which
        /// applies this flag to those keys only. Without any such key, the tie rule gives true, so
        /// Yes.
        /// </summary>
        private bool GetDefDebitWaiterDisallowed()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys.Where(x => IsMainModule(x)))
            {
                CountABC(Convert.ToInt16(key.DebitWaiterDisallowed), 0, 1, 999, ref countYes, ref countNo, ref countOthers);
            }
            chkDebitWaiterDisallowed.Checked = false;
            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countYes, countNo, countOthers));
        }

        /// <summary>
        /// Selbstbedienung (an einer Zapfstelle)(YES/NO) zulässig (default)
        /// </summary>
        private void FillSelfServiceDefaultDisallowed()
        {
            drpSelfServiceDefaultDisallowed.Items.Clear();
            drpSelfServiceDefaultDisallowed.Items.Add(Ausgabetexte.Yes);
            drpSelfServiceDefaultDisallowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectSelfServiceDefaultDisallowed()
        {
            if (GetDefSelfServiceDefaultDisallowed())
            {
                drpSelfServiceDefaultDisallowed.SelectedIndex = 0;
            }
            else
            {
                drpSelfServiceDefaultDisallowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Main-module-only vote over SelfServiceDefaultDisallowed; true on a tie or when there are
        /// no main-module keys.
        /// </summary>
        private bool GetDefSelfServiceDefaultDisallowed()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys.Where(x => IsMainModule(x)))
            {
                CountABC(Convert.ToInt16(key.SelfServiceDefaultDisallowed), 0, 1, 999, ref countYes, ref countNo, ref countOthers);
            }
            chkSelfServiceDefaultDisallowed.Checked = false;
            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countYes, countNo, countOthers));
        }
        
        /// <summary>
        /// Selbstbedienung (an einer Zapfstelle)(YES/NO) nicht-zulässig (default)
        /// </summary>
        private void FillSelfServiceNotDefaultDisallowed()
        {
            drpSelfServiceNotDefaultDisallowed.Items.Clear();
            drpSelfServiceNotDefaultDisallowed.Items.Add(Ausgabetexte.Yes);
            drpSelfServiceNotDefaultDisallowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectSelfServiceNotDefaultDisallowed()
        {
            if (GetDefSelfServiceNotDefaultDisallowed())
            {
                drpSelfServiceNotDefaultDisallowed.SelectedIndex = 0;
            }
            else
            {
                drpSelfServiceNotDefaultDisallowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Main-module-only vote over SelfServiceNotDefaultDisallowed; true on a tie or when there
        /// are no main-module keys.
        /// </summary>
        private bool GetDefSelfServiceNotDefaultDisallowed()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys.Where(x => IsMainModule(x)))
            {
                CountABC(Convert.ToInt16(key.SelfServiceNotDefaultDisallowed), 0, 1, 999, ref countYes, ref countNo, ref countOthers);
            }
            chkSelfServiceNotDefaultDisallowed.Checked = false;
            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countYes, countNo, countOthers));
        }

        /// <summary>
        /// Betrieb mit User-CAN-Board disallowed (YES/NO)
        /// </summary>
        private void FillManagerDisallowed()
        {
            drpManagerDisallowed.Items.Clear();
            drpManagerDisallowed.Items.Add(Ausgabetexte.Yes);
            drpManagerDisallowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectManagerDisallowed()
        {
            if (GetDefManagerDisallowed())
            {
                drpManagerDisallowed.SelectedIndex = 0;
            }
            else
            {
                drpManagerDisallowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Main-module-only vote over ManagerDisallowed; true on a tie or when there are no
        /// main-module keys.
        /// </summary>
        private bool GetDefManagerDisallowed()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys.Where(x => IsMainModule(x)))
            {
                CountABC(Convert.ToInt16(key.ManagerDisallowed), 0, 1, 999, ref countYes, ref countNo, ref countOthers);
            }
            chkManagerDisallowed.Checked = false;
            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countYes, countNo, countOthers));
        }

        /// <summary>
        ///  Reinigung ohne Anmeldung erlaubt (betrifft Hauptmodulzapfstellen!) (YES/NO)
        /// </summary>
        private void FillCleaningDisallowed()
        {
            drpCleaningDisallowed.Items.Clear();
            drpCleaningDisallowed.Items.Add(Ausgabetexte.Yes);
            drpCleaningDisallowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectCleaningDisallowed()
        {
            if (GetDefCleaningDisallowed())
            {
                drpCleaningDisallowed.SelectedIndex = 0;
            }
            else
            {
                drpCleaningDisallowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Main-module-only vote over CleaningDisallowed; true on a tie or when there are no
        /// main-module keys.
        /// </summary>
        private bool GetDefCleaningDisallowed()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys.Where(x => IsMainModule(x)))
            {
                CountABC(Convert.ToInt16(key.CleaningDisallowed), 0, 1, 999, ref countYes, ref countNo, ref countOthers);
            }
            chkCleaningDisallowed.Checked = false;
            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countYes, countNo, countOthers));
        }

        /// <summary>
        /// Vordrucken mit Kellnerkarte erlaubt (YES/NO)
        /// </summary>
        private void FillPredrawWaiterDisallowed()
        {
            drpPredrawWaiterDisallowed.Items.Clear();
            drpPredrawWaiterDisallowed.Items.Add(Ausgabetexte.Yes);
            drpPredrawWaiterDisallowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectPredrawWaiterDisallowed()
        {
            if (GetDefPredrawWaiterDisallowed())
            {
                drpPredrawWaiterDisallowed.SelectedIndex = 0;
            }
            else
            {
                drpPredrawWaiterDisallowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Main-module-only vote over PredrawWaiterDisallowed; true on a tie or when there are no
        /// main-module keys.
        /// </summary>
        private bool GetDefPredrawWaiterDisallowed()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys.Where(x=> IsMainModule(x)))
            {
                CountABC(Convert.ToInt16(key.PredrawWaiterDisallowed), 0, 1, 999, ref countYes, ref countNo, ref countOthers);
            }
            chkPredrawWaiterDisallowed.Checked = false;
            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countYes, countNo, countOthers));
        }

        /// <summary>
        /// Benutzer Kellnerkarte erlaubt (YES/NO)
        /// </summary>
        private void FillUserDisallowed()
        {
            drpUserDisallowed.Items.Clear();
            drpUserDisallowed.Items.Add(Ausgabetexte.Yes);
            drpUserDisallowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectUserDisallowed()
        {
            if (GetDefUserDisallowed())
            {
                drpUserDisallowed.SelectedIndex = 0;
            }
            else
            {
                drpUserDisallowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Main-module-only vote over UserDisallowed; true on a tie or when there are no
        /// main-module keys.
        /// </summary>
        private bool GetDefUserDisallowed()
        {
            int countYes = 0;
            int countNo = 0;
            int countOthers = 0;
            foreach (Key key in keys.Where(x => IsMainModule(x)))
            {
                CountABC(Convert.ToInt16(key.UserDisallowed), 0, 1, 999, ref countYes, ref countNo, ref countOthers);
            }
            chkUserDisallowed.Checked = false;
            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countYes, countNo, countOthers));
        }

        /// <summary>
        /// Sets all visible texts from Ausgabetexte. The lblInfo labels name the key types or key
        /// groups a row applies to, built from translated KeyTypeEnum names joined with commas and
        /// line breaks.
        /// </summary>
        private void TranslateComponent()
        {
            lblDebitPermanentMs.Text = Ausgabetexte.msek;
            lblInfoStartStopBehaviour.Text = Util.EnumTranslate(KeyTypeEnum.TAP);
            lblInfoKreditPermanent.Text = Util.EnumTranslate(KeyTypeEnum.MODULE) + ", " + Util.EnumTranslate(KeyTypeEnum.TAPPOOL) + Environment.NewLine + Util.EnumTranslate(KeyTypeEnum.TAP) + ", " + Util.EnumTranslate(KeyTypeEnum.CONTAINER) + Environment.NewLine + Util.EnumTranslate(KeyTypeEnum.DEVICE);
            lblInfoDebitPermanent.Text = Util.EnumTranslate(KeyTypeEnum.TAPPOOL) + Environment.NewLine + Util.EnumTranslate(KeyTypeEnum.TAP);
            lblInfoRestrictions.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys;
            lblInfoStaffAllowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys;
            lblInfoBreakfastAllowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys;
            lblInfoBreakfastMode.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys;
            chkStartStopBehaviour.Text = Ausgabetexte.StartStopBehaviour;
            chkRestrictions.Text = Ausgabetexte.Restrictions;
            chkKreditPermanent.Text = Ausgabetexte.CreditAutomode;
            chkDebitPermanent.Text = Ausgabetexte.DebitPermanent;
            chkStaffAllowed.Text = Ausgabetexte.StaffAllowed;
            chkBreakfastAllowed.Text = Ausgabetexte.BreakfastAllowed;
            chkBreakfastMode.Text = Ausgabetexte.BreakfastMode;
            chkUserDisallowed.Text = Ausgabetexte.UserDisallowed;
            chkPredrawWaiterDisallowed.Text = Ausgabetexte.PredrawWaiterDisallowed;
            chkCleaningDisallowed.Text = Ausgabetexte.CleaningDisallowed;
            chkManagerDisallowed.Text = Ausgabetexte.ManagerDisallowed;
            chkDebitWaiterDisallowed.Text = Ausgabetexte.DebitWaiterDisallowed;
            chkSelfServiceDefaultDisallowed.Text = Ausgabetexte.SelfServiceDefaultDisallowed;
            chkSelfServiceNotDefaultDisallowed.Text = Ausgabetexte.SelfServiceNotDefaultDisallowed;
            lblInfoUserDisallowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys + " " + Ausgabetexte.Mainmodule;
            lblInfoPredrawWaiterDisallowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys + " " + Ausgabetexte.Mainmodule;
            lblInfoCleaningDisallowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys + " " + Ausgabetexte.Mainmodule;
            lblInfoManagerDisallowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys + " " + Ausgabetexte.Mainmodule;
            lblInfoDebitWaiterDisallowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys + " " + Ausgabetexte.Mainmodule;
            lblInfoSelfServiceDefaultDisallowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys + " " + Ausgabetexte.Mainmodule;
            lblInfoSelfServiceNotDefaultDisallowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys + " " + Ausgabetexte.Mainmodule;
        }

        /// <summary>
        /// The numeric pause box and its unit label always share visibility.
        /// </summary>
        private void SetNmDebitPermanetVisible(bool visible)
        {
            nmDebitPermanent.Visible = visible;
            lblDebitPermanentMs.Visible = visible;
        }

        /// <summary>
        /// Applies the ticked rows to a clone of every key in keys, validates the results, and
        /// sorts them into four lists by record type and by whether ModuleNr equals the active
        /// module. After ConfirmChanges answers OK, the local controllers get the active module's
        /// records and the domain manager gets the rest. Returns false only for a Cancel answer; No
        /// (nothing changed) and any other answer return true without saving.
        /// </summary>
        private bool SaveData()
        {
            // Records of this module are saved through the local controllers; all others go
            // through the domain manager.
            var actModuleNr = DataLoaderFactory.Instance.GetActModule().ModuleNr;
            var tapKeysActModule = new List<TapKey>();
            var keysActModule = new List<Key>();
            var tapKeysDomain = new List<TapKey>();
            var keysDomain = new List<Key>();

            foreach (var key in keys)
            {
                // Edits go to the result of Key.Clone. ConfirmChanges later fetches the stored key
                // through keyCtl as the baseline for the delta.
                var fkey = Key.Clone(key);
                // Only key types that support start/stop, and only when the row is ticked, get
                // their tap key edited; keys without a tap key are skipped.
                if (MuxKey.SupportsStartStop(fkey.Type) && chkStartStopBehaviour.Checked)
                {
                    var tapkey = TapKey.Clone(tapKeyCtl.GetTapKey(fkey));
                    if (tapkey != null)
                    {
                        // The local variable shadows the field of the same name, so this. is
                        // needed to reach the combo box. The tap key's current value is passed as
                        // the second argument of GetDrpValue.
                        var drpStartStopBehaviour = (StartStopBehaviourEnum)FormUtils.GetDrpValue(this.drpStartStopBehaviour, (int)tapkey.StartStopBehaviour);
                        // The stored behaviour depends on both the selection and whether the tap
                        // key has a StartKey.
                        tapkey.StartStopBehaviour = MuxKey.ResolveStartStopBehaviour(drpStartStopBehaviour, tapkey.StartKey != null);
                        // Tap keys that fail TapKeyValidator are left out of every list, so they
                        // are neither shown in the confirmation nor saved.
                        if (new TapKeyValidator().IsValid(tapkey))
                        {
                            if (tapkey.Key.ModuleNr == actModuleNr)
                                tapKeysActModule.Add(tapkey);
                            else
                                tapKeysDomain.Add(tapkey);
                        }
                    }
                }

                if (chkRestrictions.Checked)
                {
                    // Devices get the new restriction only if a device record exists and its mode
                    // supports key restrictions; every other key type takes the selection
                    // directly.
                    if (fkey.Type == KeyTypeEnum.DEVICE)
                    {
                        Device device = GetDataLoader().GetDeviceCtl().GetDevice(fkey);
                        if (device != null && MuxDevice.SupportsKeyRestrictions(device.Mode))
                        {
                            fkey.Restrictions = (TastenfreigabeEnum)FormUtils.GetDrpValue(drpRestrictions, (int)fkey.Restrictions);
                        } // else: keine Anpassung erlaubt
                    }
                    else
                    {
                        fkey.Restrictions = (TastenfreigabeEnum)FormUtils.GetDrpValue(drpRestrictions, (int)fkey.Restrictions);
                    }
                }
                // Key types that support credit automode take the selection here.
                if (MuxKey.SupportsCreditAutomode(fkey.Type) && chkKreditPermanent.Checked)
                {
                    fkey.CreditAutomode = (CreditAutomodeEnum)FormUtils.GetDrpValue(drpKreditPermanent, (int)fkey.CreditAutomode);
                }
                // A separate check for DEVICE keys: with a device record in a keyless mode, the
                // selection is applied whatever SupportsCreditAutomode answered for the type.
                if (fkey.Type == KeyTypeEnum.DEVICE)
                {
                    Device device = GetDataLoader().GetDeviceCtl().GetDevice(fkey);
                    if (chkKreditPermanent.Checked && device != null && MuxDevice.IsKeylessMode(device.Mode))
                    {
                        fkey.CreditAutomode = (CreditAutomodeEnum)FormUtils.GetDrpValue(drpKreditPermanent, (int)fkey.CreditAutomode);
                    } // else: keine Anpassung erlaubt
                }
                // For the Yes/No rows, dropdown index 0 (Yes) stores true and index 1 stores
                // false.
                if (chkStaffAllowed.Checked)
                {
                    fkey.StaffAllowed = drpStaffAllowed.SelectedIndex == 0;                    
                }
                if (chkBreakfastAllowed.Checked)
                {
                    fkey.BreakfastAllowed = drpBreakfastAllowed.SelectedIndex == 0; 
                }
                if (chkBreakfastMode.Checked)
                {
                    fkey.BreakfastMode = drpBreakfastMode.SelectedIndex == 0; 
                }
                // Mode and pause are written together. The pause comes from the numeric box even
                // while it is hidden for INACTIVE.
                if (chkDebitPermanent.Checked && MuxKey.SupportsDebitPermanent(fkey.Type))
                {
                    var selectedValue = (DebitPermanentEnum)FormUtils.GetDrpValue(drpDebitPermanent, (int)fkey.DebitPermanent);
                    fkey.DebitPermanent = selectedValue;
                    fkey.DebitPermPauseMs = Convert.ToInt32(nmDebitPermanent.Value);
                }
                // Called for every key, whether or not any debit-permanent row was ticked.
                fkey.ResetDebitPermanentIfUnsupported();

                // entpricht: CmpOps.VK_ModuleMainBoard 
                if (IsMainModule(fkey))
                {
                    // Main-module keys take each disallow flag only when its row is ticked.
                    if (chkUserDisallowed.Checked)
                    {
                        fkey.UserDisallowed = drpUserDisallowed.SelectedIndex == 0;
                    }
                    if (chkPredrawWaiterDisallowed.Checked)
                    {
                        fkey.PredrawWaiterDisallowed = drpPredrawWaiterDisallowed.SelectedIndex == 0; 
                    }
                    if (chkCleaningDisallowed.Checked)
                    {
                        fkey.CleaningDisallowed = drpCleaningDisallowed.SelectedIndex == 0;
                    }
                    if (chkManagerDisallowed.Checked)
                    {
                        fkey.ManagerDisallowed = drpManagerDisallowed.SelectedIndex == 0;
                    }
                    if (chkDebitWaiterDisallowed.Checked)
                    {
                        fkey.DebitWaiterDisallowed = drpDebitWaiterDisallowed.SelectedIndex == 0;
                    }
                    if (chkSelfServiceDefaultDisallowed.Checked)
                    {
                        fkey.SelfServiceDefaultDisallowed = drpSelfServiceDefaultDisallowed.SelectedIndex == 0;
                    }
                    if (chkSelfServiceNotDefaultDisallowed.Checked)
                    {
                        fkey.SelfServiceNotDefaultDisallowed = drpSelfServiceNotDefaultDisallowed.SelectedIndex == 0;
                    }
                }
                else // sonst Zurücksetzen der Werte, falls vorhanden!
                {
                    // Keys outside a main module always get all seven flags cleared, whatever the
                    // checkboxes say, so a stored true shows up as a change in the confirmation.
                    fkey.UserDisallowed = false;
                    fkey.PredrawWaiterDisallowed = false;
                    fkey.CleaningDisallowed = false;
                    fkey.ManagerDisallowed = false;
                    fkey.DebitWaiterDisallowed = false;
                    fkey.SelfServiceDefaultDisallowed = false;
                    fkey.SelfServiceNotDefaultDisallowed = false;
                }
                // Keys that fail KeyValidator are dropped: no update and no line in the
                // confirmation.
                if (new KeyValidator().IsValid(fkey))
                {
                    if (fkey.ModuleNr == actModuleNr)
                        keysActModule.Add(fkey);
                    else
                        keysDomain.Add(fkey);
                }
            }
            DialogResult res = ConfirmChanges(tapKeysActModule, keysActModule, tapKeysDomain, keysDomain);
            if (res == DialogResult.OK)
            {
                foreach (TapKey tapKey in tapKeysActModule)
                {
                    // Active-module tap keys are written only when they differ from the stored
                    // record; plain keys below are written unconditionally.
                    if (!tapKeyCtl.GetTapKey(tapKey.Key).Equals(tapKey))
                    {
                        tapKeyCtl.Update(tapKey, tapKey.DBKey);
                    }
                }
                foreach (Key updKey in keysActModule)
                {
                    keyCtl.Update(updKey, updKey.DBKey);
                }
                // Update der Datenstrukturen im DomainMaster und alle anderen AMs

                GetDataLoader().GetDomainManager().UpdateDomainTapKeys(tapKeysDomain);
                // Records of other modules go to the domain manager in full, changed or not.
                GetDataLoader().GetDomainManager().UpdateDomainKeys(keysDomain);
            }
            if (res == DialogResult.Cancel)
            {
                // Cancel keeps the dialog open through AllesOK; OK, No and any other answer let it
                // close.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Collects the distinct module numbers across any mix of TapKey and Key lists, which pass
        /// as IEnumerable&lt;object&gt; through covariance. A TapKey contributes the ModuleNr of
        /// its Key. Example: tap keys on module 2 and keys on modules 2 and 5 give 2 and 5.
        /// </summary>
        private static List<short> GetUniqueModuleNumbers(params IEnumerable<object>[] keyLists)
        {
            return keyLists.SelectMany(keys => keys.Select(key => key.GetType() == typeof(TapKey) ? ((TapKey)key).Key.ModuleNr : ((Key)key).ModuleNr)).Distinct().ToList();
        }

        /// <summary>
        /// Compares each prepared record with the stored one through DBUtilities.DeltaString; an
        /// empty delta counts as unchanged and adds no line. If anything changed, it shows a
        /// ConfirmationForm and returns its result; otherwise it shows a message box and returns
        /// No.
        /// </summary>
        private DialogResult ConfirmChanges(List<TapKey> tapKeysActModule, List<Key> keysActModule, List<TapKey> tapKeysDomain, List<Key> keysDomain)
        {
            var deltaString = new StringBuilder();
            var changedActModule = false;
            var changedDomain = false;
            foreach (var tapKey in tapKeysActModule)
            {
                // Tap keys are compared with the stored tap key of the same Key; plain keys are
                // compared with the record fetched by DBKey.
                var ds = DBUtilities.DeltaString(tapKeyCtl.GetTapKey(tapKey.Key), tapKey, false);
                if (!string.IsNullOrEmpty(ds))
                {
                    changedActModule = true;
                    AddConfirmInfo(deltaString, tapKey.Key, ds);
                }
            }
            foreach (var key in keysActModule)
            {
                var ds = DBUtilities.DeltaString(keyCtl.GetKey(key.DBKey), key, false);
                if (!string.IsNullOrEmpty(ds))
                {
                    changedActModule = true;
                    AddConfirmInfo(deltaString, key, ds);
                }
            }

            foreach (var tapKey in tapKeysDomain)
            {
                var ds = DBUtilities.DeltaString(tapKeyCtl.GetTapKey(tapKey.Key), tapKey, false);
                if (!string.IsNullOrEmpty(ds))
                {
                    changedDomain = true;
                    AddConfirmInfo(deltaString, tapKey.Key, ds);
                }
            }

            foreach (var key in keysDomain)
            {
                var ds = DBUtilities.DeltaString(keyCtl.GetKey(key.DBKey), key, false);
                if (!string.IsNullOrEmpty(ds))
                {
                    changedDomain = true;
                    AddConfirmInfo(deltaString, key, ds);
                }
            }

            if (changedActModule || changedDomain)
            {
                // The count covers all prepared keys in both key lists, changed or not, and
                // excludes tap keys. Example: 3 keys of the active module and 2 of other modules
                // give 5.
                string msg = $"{Ausgabetexte.Count} {Ausgabetexte.ProductKeys} {keysActModule.Count + keysDomain.Count}." + $"        {Ausgabetexte.SaveDataYesNoCancel}";
                string warning = "";
                // The module warning appears only when a record of another module changed, but it
                // lists the modules of all four lists, the active module included.
                if (changedDomain)
                {
                    var modules = GetUniqueModuleNumbers(tapKeysActModule, keysActModule, tapKeysDomain, keysDomain);
                    var moduleString = string.Join(", ", modules);
                    warning = Ausgabetexte.DataWillBeChangeOfModules.Replace("{0}", moduleString);
                }
                var confirmationForm = new ConfirmationForm(msg, warning, deltaString.ToString());
                return confirmationForm.ShowDialog();
            }
            else
            {
                // When no change is detected, SaveData returns true and the dialog closes without
                // writing anything.
                MessageBox.Show("Es werden keine Daten geändert.");
            }
            return DialogResult.No;
        }

        /// <summary>
        /// Appends one line per changed record; for module 3 and Id 17 it reads "Key 3,17 : "
        /// followed by the delta. Tap keys are reported under their Key.
        /// </summary>
        private static void AddConfirmInfo(StringBuilder deltaStringBuilder, Key key, string deltaString)
        {
            deltaStringBuilder.Append("Key ");
            deltaStringBuilder.Append(key.ModuleNr.ToString() + "," + key.Id.ToString());
            deltaStringBuilder.Append(" : ");
            deltaStringBuilder.AppendLine(deltaString);
        }

        /// <summary>
        /// Adds one to each counter whose comparison value equals the input. A value matching none
        /// of the three is ignored; if two comparison values were equal, both counters would rise.
        /// </summary>
        private void CountABC(int value, int valA, int valB, int valC, ref int countA, ref int countB, ref int countC)
        {
            if (value == valA)
            {
                countA = countA + 1;
            }
            if (value == valB)
            {
                countB = countB + 1;
            }
            if (value == valC)
            {
                countC = countC + 1;
            }
        }

        /// <summary>
        /// Returns valA or valB only on a strict majority over both other counts; any tie at the
        /// top, or all counts zero, falls to valC. Example: counts 2, 2, 0 return valC, and counts
        /// 3, 1, 0 return valA.
        /// </summary>
        private int GetMaxCount(int valA, int valB, int valC, int countA, int countB, int countC)
        {
            if (countA > countB && countA > countC)
            {
                return valA;
            }
            if (countB > countC && countB > countA)
            {
                return valB;
            }
            return valC;
        }

        /// <summary>
        /// A key without a CAN node counts as not on a main module.
        /// </summary>
        private bool IsMainModule(Key key)
        {
            return key.CanNode != null && key.CanNode.IsMainModule();
        }

        /// <summary>
        /// Each checkbox handler enables its dropdown only while the row is ticked.
        /// </summary>
        private void ChkbxEditStartStoppVerhalten_CheckedChanged(object sender, EventArgs e)
        {
            drpStartStopBehaviour.Enabled = chkStartStopBehaviour.Checked;
        }

        private void ChkbxEditRestrictions_CheckedChanged(object sender, EventArgs e)
        {
            drpRestrictions.Enabled = chkRestrictions.Checked;
        }

        private void ChkbxEditKreditPermanent_CheckedChanged(object sender, EventArgs e)
        {
            drpKreditPermanent.Enabled = chkKreditPermanent.Checked;
        }

        private void ChkbxEditStaffAllowed_CheckedChanged(object sender, EventArgs e)
        {
            drpStaffAllowed.Enabled = chkStaffAllowed.Checked;
        }

        private void ChkbxEditBreakfastAllowed_CheckedChanged(object sender, EventArgs e)
        {
            drpBreakfastAllowed.Enabled = chkBreakfastAllowed.Checked;
        }

        private void ChkbxEditBreakfastMode_CheckedChanged(object sender, EventArgs e)
        {
            drpBreakfastMode.Enabled = chkBreakfastMode.Checked;
        }

        /// <summary>
        /// The pause box follows this checkbox together with the mode dropdown.
        /// </summary>
        private void ChkEditDebitPermanent_CheckedChanged(object sender, EventArgs e)
        {
            drpDebitPermanent.Enabled = chkDebitPermanent.Checked;
            nmDebitPermanent.Enabled = chkDebitPermanent.Checked;
        }

        /// <summary>
        /// Shows the pause box and its label for every mode except INACTIVE; this also fires when
        /// SelectDebitPermanent changes the selection.
        /// </summary>
        private void DrpDebitPermanent_SelectedIndexChanged(object sender, EventArgs e)
        {
            DebitPermanentEnum debitPermanentEnum = (DebitPermanentEnum)FormUtils.GetDrpValue(drpDebitPermanent);
            SetNmDebitPermanetVisible(debitPermanentEnum != DebitPermanentEnum.INACTIVE);
        }

        private void ChkUserDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            drpUserDisallowed.Enabled = chkUserDisallowed.Checked;
        }

        private void ChkManagerDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            drpManagerDisallowed.Enabled = chkManagerDisallowed.Checked;
        }

        private void ChkCleaningDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            drpCleaningDisallowed.Enabled = chkCleaningDisallowed.Checked;
        }

        private void ChkDebitWaiterDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            drpDebitWaiterDisallowed.Enabled = chkDebitWaiterDisallowed.Checked;
        }

        private void ChkPredrawWaiterDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            drpPredrawWaiterDisallowed.Enabled = chkPredrawWaiterDisallowed.Checked;
        }

        private void ChkSelfServiceDefaultDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            drpSelfServiceDefaultDisallowed.Enabled = chkSelfServiceDefaultDisallowed.Checked;
        }

        private void ChkSelfServiceNotDefaultDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            drpSelfServiceNotDefaultDisallowed.Enabled = chkSelfServiceNotDefaultDisallowed.Checked;
        }

        /// <summary>
        /// Toggles the additional-filter panel, moves the button next to it or back, and grows or
        /// shrinks the form by AdditionalFilterWidthDelta. Hiding does not clear the attribute
        /// filter values in KeyFilter.
        /// </summary>
        private void BtnAdditionalFilter_Click(object sender, EventArgs e)
        {
            bool show = !pnlAdditionalFilter.Visible;
            if (show)
            {
                pnlAdditionalFilter.Visible = true;
                DisplayAdditionalFilterButton(true);
            }
            else
            {
                DisplayAdditionalFilterButton(false);
                ResetAdditionalFilter();
                pnlAdditionalFilter.Visible = false;
            }
            // The sign follows show: +400 when opening, −400 when closing.
            this.Width += show ? AdditionalFilterWidthDelta : -(AdditionalFilterWidthDelta);
        }

        /// <summary>
        /// A TableLayoutPanel cell is given when a control is added, so the button is removed and
        /// re-added. While the panel shows, it sits in column 5 docked left with the "off" text;
        /// otherwise in column 4 docked right with the "on" text.
        /// </summary>
        private void DisplayAdditionalFilterButton(bool visible)
        {
            if (visible)
            {
                this.tableLayoutPanel1.Controls.Remove(this.btnAdditionalFilter);
                this.btnAdditionalFilter.Dock = DockStyle.Left;
                this.tableLayoutPanel1.Controls.Add(this.btnAdditionalFilter, 5, 1);
                this.btnAdditionalFilter.Text = Ausgabetexte.AdditionalFilterOff;
            }
            else
            {
                this.tableLayoutPanel1.Controls.Remove(this.btnAdditionalFilter);
                this.btnAdditionalFilter.Dock = DockStyle.Right;
                this.tableLayoutPanel1.Controls.Add(this.btnAdditionalFilter, 4, 1);
                this.btnAdditionalFilter.Text = Ausgabetexte.AdditionalFilterOn;
            }
        }

        /// <summary>
        /// Maps a checkbox to a combo box by name: every "chk" in the checkbox name is removed and
        /// "cmbx" is prepended, so "chkStaffAllowed" looks for "cmbxStaffAllowed" anywhere among
        /// the form's child controls. A match that is a ComboBox follows the checkbox; the key list
        /// is then rebuilt from the filter.
        /// </summary>
        private void ChkFilter_CheckedChanged(object sender, EventArgs e)
        {
            var cb = sender as CheckBox;
            if (cb != null)
            {
                string cmbxName = cb.Name.Replace("chk", "");
                string ctlName = "cmbx" + cmbxName;
                var buttons = Controls.Find(ctlName, true);
                if (buttons.Length > 0)
                {
                    var cmbx = buttons[0] as ComboBox;
                    if (cmbx != null)
                    {
                        cmbx.Enabled = cb.Checked;
                    }
                }
            }
            // Passing null sender and arguments works because UcKeyFilter_Changed reads neither.
            UcKeyFilter_Changed(null, null);
        }
    }
}
