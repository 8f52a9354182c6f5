/*
 * Lets the user apply one set of property changes to many keys at once and shows how many keys are
 * affected. The constructor loads the keys, fills each drop-down, and then preselects the value
 * most common among the loaded keys, counting with CountABC and choosing with GetMaxCount. Each
 * property has a check box, and only ticked properties are written; ticking also enables the
 * matching drop-down. Three embedded filter controls share KeyFilter, and when it changes they
 * rebuild the key list through UcKeyFilter_Changed. SaveData applies the ticked settings to the
 * result of Key.Clone, validates it, splits records by module, asks for confirmation with a list
 * of deltas, and writes through the key controllers or the domain manager.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Tools;
using ObsaTra.Model.Validater;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public partial class UcEditKeys : SmartUserControl
    {
        /// <summary>
        /// Shared with the three filter controls built in DefineFilter. They change it, and
        /// UcKeyFilter_Changed reads its CAN node list, its type list and its visibility test to
        /// rebuild the keys.
        /// </summary>
        public KeyFilter KeyFilter { get; }

        /// <summary>
        /// Data controllers fetched once in the constructor from the data loader. keyCtl and
        /// tapKeyCtl are also used by SaveData and ConfirmChanges to read the stored records and
        /// write the edited ones.
        /// </summary>
        readonly CanNodeCtl canNodeCtl;
        readonly CircuitBoardCtl circuitBoardCtl;
        readonly KeyCtl keyCtl;
        readonly TapKeyCtl tapKeyCtl;
        /// <summary>
        /// Keys being edited, with empty database keys removed. LoadData replaces the whole list on
        /// each filter change, and every GetDef method and SaveData read it.
        /// </summary>
        List<Key> keys;
        /// <summary>
        /// Tap key records for the current keys, reloaded together with them. Only the start/stop
        /// default is computed from this list.
        /// </summary>
        List<TapKey> tapKeys;

        /// <summary>
        /// Filter controls created in DefineFilter and hosted in the panels laid out in
        /// InitializeComponent. Each raises a change event that is wired to UcKeyFilter_Changed.
        /// </summary>
        UcKeyFilterType ucKeyFilterType;
        UcKeyFilterCanNode ucKeyFilterCanNode;
        UcKeyFilterAdditional ucKeyFilterAdditional;

        /// <summary>
        /// The steps run in a fixed order. The data controllers must exist before LoadData uses
        /// tapKeyCtl. InitComponent must fill the drop-downs before SettComponendData sets a
        /// selected index in them. DefineFilter comes last, so UcKeyFilter_Changed is subscribed
        /// only after the lists and the controls are set up.
        /// </summary>
        public UcEditKeys(FormConnector formConnector, List<Key> argKeys, KeyFilter keyFilter)
        {
            this.InitializeComponent();
            // The range is widened to the full int range before any key value is assigned. Under
            // the NumericUpDown default of 0 to 100, a stored pause such as 250 would throw when
            // GetDefPermanentDebitAllowed assigns it to Value.
            this.nmDebitPermanent.Minimum = int.MinValue;
            this.nmDebitPermanent.Maximum = int.MaxValue;
            // Keeps the additional-filter column narrow until DefineFilter resizes the panel to
            // fit its filter control.
            this.pnlAdditionalFilter.Width = 10;
            this.KeyFilter = keyFilter;
            // The filter is prepared from the full argument list, before LoadData drops the keys
            // that have an empty database key.
            keyFilter.InitKeyFilterTypeAndNode(argKeys);

            this.canNodeCtl = this.GetDataLoader().GetCanNodeCtl();
            this.circuitBoardCtl = this.GetDataLoader().GetCircuitBoardCtl();
            this.keyCtl = this.GetDataLoader().GetKeyCtl(null);
            this.tapKeyCtl = this.GetDataLoader().GetTapKeyCtl();

            this.SetFormConnector(formConnector);
            this.LoadData(argKeys);
            this.InitComponent();
            this.TranslateComponent();
            this.SettComponendData();
            this.DisplayData();
            this.DefineFilter();
        }

        /// <summary>
        /// Fills all twelve drop-downs, sets each drop-down's enabled state from its check box, and
        /// puts the additional-filter button in its closed position.
        /// </summary>
        private void InitComponent()
        {
            this.FillStartStopBehaviour();

            this.FillRestrictions();

            this.FillKreditPermanent();

            this.FillStaffAllowed();

            this.FillBreakfastAllowed();

            this.FillBreakfastMode();

            this.FillDebitPermanent();

            this.FillUserDisallowed();

            this.FillPredrawWaiterDisallowed();

            this.FillCleaningDisallowed();

            this.FillManagerDisallowed();

            this.FillDebitWaiterDisallowed();

            // InitializeComponent never sets the check boxes, so they start unchecked and every
            // drop-down starts disabled. From then on the CheckedChanged handlers keep each pair
            // in step.
            this.drpStartStopBehaviour.Enabled = this.chkStartStopBehaviour.Checked;
            this.drpRestrictions.Enabled = this.chkRestrictions.Checked;
            this.drpKreditPermanent.Enabled = this.chkKreditPermanent.Checked;
            this.drpStaffAllowed.Enabled = this.chkStaffAllowed.Checked;
            this.drpBreakfastAllowed.Enabled = this.chkBreakfastAllowed.Checked;
            this.drpBreakfastMode.Enabled = this.chkBreakfastMode.Checked;
            this.drpDebitPermanent.Enabled = this.chkKreditPermanent.Checked;
            this.nmDebitPermanent.Enabled = this.chkKreditPermanent.Checked;
            this.drpUserDisallowed.Enabled = this.chkUserDisallowed.Checked;
            this.drpPredrawWaiterDisallowed.Enabled = this.chkPredrawWaiterDisallowed.Checked;
            this.drpCleaningDisallowed.Enabled = this.chkCleaningDisallowed.Checked;
            this.drpManagerDisallowed.Enabled = this.chkManagerDisallowed.Checked;
            this.drpDebitWaiterDisallowed.Enabled = this.chkDebitWaiterDisallowed.Checked;

            this.ResettAdditionalFilter();
        }

        /// <summary>
        /// Only moves the toggle button back to column 4 and gives it the 'on' text. The panel's
        /// visibility and the filter contents are left alone.
        /// </summary>
        private void ResettAdditionalFilter()
        {
            this.DisplayAdditionalFilterButton(false);
        }

        /// <summary>
        /// Rebuilds both working lists. The constructor calls it once, and UcKeyFilter_Changed
        /// calls it again after each filter change.
        /// </summary>
        private void LoadData(List<Key> argKeys)
        {
            // Keys with an empty database key are dropped, so they are neither counted nor saved.
            // Example: 10 keys passed in, 2 of them with an empty DBKey, leave 8, and the count
            // label shows 8.
            keys = new List<Key>(argKeys.Where(x => !x.DBKey.IsEmpty));
            // Tap keys are looked up for the filtered list only, so they stay in line with keys.
            tapKeys = new List<TapKey>(tapKeyCtl.GetTapKeys(keys));
        }

        /// <summary>
        /// Builds the three filter controls on their panels. The CAN node filter is offered the
        /// product-key nodes that belong to the main module of each module in the SSC composite.
        /// </summary>
        private void DefineFilter()
        {
            List<CanNode> canNodes = new List<CanNode>();
            foreach (var sscModule in DataLoaderFactory.Instance.SscComposite.GetModules())
            {
                // ModuleId is narrowed to short before it is passed to GetMainModule.
                canNodes.Add(this.canNodeCtl.GetMainModule((short)sscModule.ModuleId));
            }

            this.ucKeyFilterCanNode = new UcKeyFilterCanNode(this.pnlFilterCanNode, KeyFilter, false);
            this.ucKeyFilterCanNode.FilterChangedCanNode += this.UcKeyFilter_Changed;
            this.ucKeyFilterCanNode.Dock = DockStyle.Fill;
            this.ucKeyFilterCanNode.BorderStyle = BorderStyle.None;
            // Only the nodes that the controller returns for product keys appear as choices.
            this.ucKeyFilterCanNode.SetCanNodes(this.canNodeCtl.GetCanNodesForProductKeys(canNodes));

            this.ucKeyFilterType = new UcKeyFilterType(this.pnlFilterKeyType, KeyFilter, false);
            this.ucKeyFilterType.FilterChangedType += this.UcKeyFilter_Changed;
            this.ucKeyFilterType.Dock = DockStyle.Fill;
            this.ucKeyFilterType.BorderStyle = BorderStyle.None;

            this.ucKeyFilterAdditional = new UcKeyFilterAdditional(this.pnlAdditionalFilter, KeyFilter, false);
            this.ucKeyFilterAdditional.FilterChangedAdditional += this.UcKeyFilter_Changed;
            this.ucKeyFilterAdditional.Dock = DockStyle.Fill;

            // The additional panel opens already visible when the filter has active attribute
            // filters. It then takes the size of its filter control in place of the 10 pixels set
            // in the constructor.
            this.pnlAdditionalFilter.Visible = KeyFilter.AttributeFilters.IsActive;
            this.pnlAdditionalFilter.Width = ucKeyFilterAdditional.Width;
            this.pnlAdditionalFilter.Height = ucKeyFilterAdditional.Height;
            this.pnlAdditionalFilter.Controls.Add(ucKeyFilterAdditional);

            this.pnlFilterCanNode.Controls.Add(this.ucKeyFilterCanNode);
            this.pnlFilterKeyType.Controls.Add(this.ucKeyFilterType);

        }

        /// <summary>
        /// Preselects each drop-down from the loaded keys. Each Select method calls a GetDef method
        /// that also clears the matching check box, so after this runs no property is marked for
        /// change until the user ticks a box.
        /// </summary>
        private void SettComponendData()
        {
            this.SelectStartStopBehaviour();

            this.SelectRestrictions();

            this.SelectKreditPermanent();

            this.SelectStaffAllowed();

            this.SelectBreakfastAllowed();

            this.SelectBreakfastMode();

            this.SelectDebitPermanent();

            this.SelectUserDisallowed();

            this.SelectPredrawWaiterDisallowed();

            this.SelectCleaningDisallowed();

            this.SelectManagerDisallowed();

            this.SelectDebitWaiterDisallowed();
        }

        protected override void DisplayData()
        {
            // The {0} placeholder in the localized text is replaced by the number of keys left
            // after LoadData, for example 8.
            lblCountKeys.Text = Ausgabetexte.XKeysSelected.Replace("{0}", this.keys.Count.ToString());
        }

        /// <summary>
        /// Rebuilds the key list from the current filter state. For every selected CAN node it
        /// takes that node's keys whose type is selected and which the filter reports as visible.
        /// Only the count label is refreshed; the drop-down selections made during construction are
        /// not recomputed.
        /// </summary>
        private void UcKeyFilter_Changed(object sender, EventArgs e)
        {
            List<Key> keyList = new List<Key>();
            foreach (CanNode canNode in KeyFilter.FilterCanNode)
            {
                foreach (Key key in keyCtl.GetKeys(canNode))
                {
                    if (KeyFilter.FilterType.Contains(key.Type) && KeyFilter.IsVisible(key))
                    {
                        keyList.Add(key);
                    }
                }
            }
            // LoadData then drops the keys with an empty database key and reloads the tap keys for
            // the rest.
            LoadData(keyList);
            this.DisplayData();
        }

        /// <summary>
        /// The Yes/No lists put Yes at index 0 and No at index 1. The Select methods depend on that
        /// order, and so does SaveData, which writes SelectedIndex == 0 as true.
        /// </summary>
        private void FillStaffAllowed()
        {
            this.drpStaffAllowed.Items.Clear();
            this.drpStaffAllowed.Items.Add(Ausgabetexte.Yes);
            this.drpStaffAllowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectStaffAllowed()
        {
            if (this.GetDefStaffAllowed())
            {
                this.drpStaffAllowed.SelectedIndex = 0;
            }
            else
            {
                this.drpStaffAllowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Majority vote over the keys' StaffAllowed flags. A flag converts to 0 or 1, and 999 is a
        /// third bucket that no bool can reach, so countC stays 0. GetMaxCount needs a strict lead:
        /// 4 true against 2 false returns 1, which selects Yes. A 3 to 3 tie, or an empty key list,
        /// falls through to 999, which Convert.ToBoolean turns into true.
        /// </summary>
        private bool GetDefStaffAllowed()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (Key key in this.keys)
            {
                this.CountABC(Convert.ToInt16(key.StaffAllowed),
                              0,
                              1,
                              999,
                              ref countA,
                              ref countB,
                              ref countC);
            }
            // Clearing the box leaves the property unmarked, so SaveData writes it only if the
            // user ticks the box afterwards.
            this.chkStaffAllowed.Checked = false;

            return Convert.ToBoolean(this.GetMaxCount(0,
                                                      1,
                                                      999,
                                                      countA,
                                                      countB,
                                                      countC));
        }

        private void FillBreakfastAllowed()
        {
            this.drpBreakfastAllowed.Items.Clear();
            this.drpBreakfastAllowed.Items.Add(Ausgabetexte.Yes);
            this.drpBreakfastAllowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectBreakfastAllowed()
        {
            if (this.GetDefBreakfastAllowed())
            {
                this.drpBreakfastAllowed.SelectedIndex = 0;
            }
            else
            {
                this.drpBreakfastAllowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Same vote as GetDefStaffAllowed, taken over BreakfastAllowed. A tie or an empty list
        /// gives true.
        /// </summary>
        private bool GetDefBreakfastAllowed()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (Key key in this.keys)
            {
                this.CountABC(Convert.ToInt16(key.BreakfastAllowed),
                              0,
                              1,
                              999,
                              ref countA,
                              ref countB,
                              ref countC);
            }
            this.chkBreakfastAllowed.Checked = false;

            return Convert.ToBoolean(this.GetMaxCount(0,
                                                      1,
                                                      999,
                                                      countA,
                                                      countB,
                                                      countC));
        }

        private void FillBreakfastMode()
        {
            this.drpBreakfastMode.Items.Clear();
            this.drpBreakfastMode.Items.Add(Ausgabetexte.Yes);
            this.drpBreakfastMode.Items.Add(Ausgabetexte.No);
        }

        private void SelectBreakfastMode()
        {
            if (this.GetDefBreakfastMode())
            {
                this.drpBreakfastMode.SelectedIndex = 0;
            }
            else
            {
                this.drpBreakfastMode.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Same vote, taken over BreakfastMode. A tie or an empty list gives true and selects Yes.
        /// </summary>
        private bool GetDefBreakfastMode()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (Key key in this.keys)
            {
                this.CountABC(Convert.ToInt16(key.BreakfastMode),
                              0,
                              1,
                              999,
                              ref countA,
                              ref countB,
                              ref countC);
            }
            this.chkBreakfastMode.Checked = false;

            return Convert.ToBoolean(this.GetMaxCount(0,
                                                      1,
                                                      999,
                                                      countA,
                                                      countB,
                                                      countC));
        }

        /// <summary>
        /// The items come from SelectorStartStopBehaviour and are shown through that selector's
        /// DisplayMember.
        /// </summary>
        private void FillStartStopBehaviour()
        {
            Selector selector = new SelectorStartStopBehaviour();
            this.drpStartStopBehaviour.Items.Clear();
            this.drpStartStopBehaviour.Items.AddRange(selector.GetSelectors());
            this.drpStartStopBehaviour.DisplayMember = selector.DisplayMember;
        }

        private void SelectStartStopBehaviour()
        {
            Selector selector = new SelectorStartStopBehaviour();
            // Builds a fresh selector to turn the voted number back into an item to select.
            this.drpStartStopBehaviour.SelectedItem = selector.GetSelectorItem(GetDefStartStopBehaviour());
        }

        /// <summary>
        /// The vote runs over the tap keys, not the keys, with buckets 0, 1 and 2, and a value
        /// outside those buckets is not counted. Without a strict winner, for example counts 2, 2,
        /// 0, the result is 2.
        /// </summary>
        private int GetDefStartStopBehaviour()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (TapKey tapKey in this.tapKeys)
            {
                this.CountABC((int)tapKey.StartStopBehaviour,
                              0,
                              1,
                              2,
                              ref countA,
                              ref countB,
                              ref countC);
            }
            this.chkStartStopBehaviour.Checked = false;
            return this.GetMaxCount(0,
                                    1,
                                    2,
                                    countA,
                                    countB,
                                    countC);
        }

        /// <summary>
        /// The items cover the TastenfreigabeEnum values, built through Selector.
        /// </summary>
        private void FillRestrictions()
        {
            Selector selector = new Selector(typeof(TastenfreigabeEnum));
            this.drpRestrictions.Items.Clear();
            this.drpRestrictions.Items.AddRange(selector.GetSelectors());
            this.drpRestrictions.DisplayMember = selector.DisplayMember;
        }

        private void SelectRestrictions()
        {
            Selector selector = new Selector(typeof(TastenfreigabeEnum));
            this.drpRestrictions.SelectedItem = selector.GetSelectorItem(GetDefRestrictions());
        }

        /// <summary>
        /// Vote over the Restrictions enum read as the ints 0, 1 and 2. A tie or an empty key list
        /// gives 2.
        /// </summary>
        private int GetDefRestrictions()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (Key key in this.keys)
            {
                this.CountABC((int)key.Restrictions,
                              0,
                              1,
                              2,
                              ref countA,
                              ref countB,
                              ref countC);
            }
            this.chkRestrictions.Checked = false;
            return this.GetMaxCount(0,
                                    1,
                                    2,
                                    countA,
                                    countB,
                                    countC);
        }

        private void FillKreditPermanent()
        {
            Selector selector = CrtSelectorKreditPermanent();
            this.drpKreditPermanent.Items.Clear();
            this.drpKreditPermanent.Items.AddRange(selector.GetSelectors());
            this.drpKreditPermanent.DisplayMember = selector.DisplayMember;
        }

        private void SelectKreditPermanent()
        {
            Selector selector = CrtSelectorKreditPermanent();
            this.drpKreditPermanent.SelectedItem = selector.GetSelectorItem(GetDefKreditPermanent());
        }

        /// <summary>
        /// The credit automode choices carry the values 0 and 1. Value 2 is added only when
        /// DataLoaderFactory reports a major version of at least 49, so at version 48 the list
        /// holds two items.
        /// </summary>
        private static Selector CrtSelectorKreditPermanent()
        {
            Selector list = new Selector();
            list.Add(new SelectorItem(Util.EnumTranslate(CreditAutomodeEnum.NOT_ACTIVE), 0));
            list.Add(new SelectorItem(Util.EnumTranslate(CreditAutomodeEnum.ACTIVE), 1));
            if (DataLoaderFactory.Instance.GetMajorVersion() >= 49)
            {
                list.Add(new SelectorItem(Util.EnumTranslate(CreditAutomodeEnum.IMMEDIATELY), 2));
            }

            return list;
        }

        /// <summary>
        /// Vote over CreditAutomode read as 0, 1 or 2. A tie or an empty list gives 2.
        /// </summary>
        private int GetDefKreditPermanent()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (Key key in this.keys)
            {
                this.CountABC((int)key.CreditAutomode,
                              0,
                              1,
                              2,
                              ref countA,
                              ref countB,
                              ref countC);
            }
            this.chkKreditPermanent.Checked = false;
            return this.GetMaxCount(0,
                                    1,
                                    2,
                                    countA,
                                    countB,
                                    countC);
        }

        /// <summary>
        /// Filled from CrtSelecttorDebitPermanent, so the number of items depends on the major
        /// version.
        /// </summary>
        private void FillDebitPermanent()
        {
            Selector selector = CrtSelecttorDebitPermanent();
            drpDebitPermanent.Items.Clear();
            drpDebitPermanent.Items.AddRange(selector.GetSelectors());
            drpDebitPermanent.DisplayMember = selector.DisplayMember;
        }

        /// <summary>
        /// Chooses one of three states from two separate votes. Allowed is tested first, so it wins
        /// whenever its vote is true, even if Active also votes true. The pause field is shown for
        /// Allowed and Active and hidden for Not active. With no keys both votes give true, and the
        /// item with value 2 is chosen.
        /// </summary>
        private void SelectDebitPermanent()
        {
            Selector selector = CrtSelecttorDebitPermanent();
            // GetDefPermanentDebitAllowed also sets the pause field and clears chkDebitPermanent.
            bool permanentDebitAllowed = GetDefPermanentDebitAllowed();
            bool permanentDebitActive = GetDefPermanentDebitActive();
            if (permanentDebitAllowed)
            {
                drpDebitPermanent.SelectedItem = selector.GetSelectorItem(2);
                this.SetNmDebitPermanetVisible(true);
            }
            else if (permanentDebitActive)
            {
                drpDebitPermanent.SelectedItem = selector.GetSelectorItem(1);
                this.SetNmDebitPermanetVisible(true);
            }
            else
            {
                drpDebitPermanent.SelectedItem = selector.GetSelectorItem(0);
                this.SetNmDebitPermanetVisible(false);
            }
        }

        /// <summary>
        /// Values 0 and 1 are added from major version 46, and value 2 from version 48. Below 46
        /// the list is empty; at 47 it holds two items; from 48 on it holds three.
        /// </summary>
        private static Selector CrtSelecttorDebitPermanent()
        {
            Selector list = new Selector();
            if (DataLoaderFactory.Instance.GetMajorVersion() >= 46)
            {
                list.Add(new SelectorItem(Util.EnumTranslate(DebitPermanentEnum.NOT_ACTIVE), 0));
                list.Add(new SelectorItem(Util.EnumTranslate(DebitPermanentEnum.ACTIVE), 1));
            }

            if (DataLoaderFactory.Instance.GetMajorVersion() >= 48)
            {
                list.Add(new SelectorItem(Util.EnumTranslate(DebitPermanentEnum.ALLOWED), 2));
            }

            return list;
        }

        /// <summary>
        /// Vote over PermanentDebitAllowed like the other flag votes, so a tie gives true. The loop
        /// also copies each key's pause into the numeric field, so the field ends with the last
        /// key's DebitPermPauseMs. With no keys the field keeps its previous value.
        /// </summary>
        private bool GetDefPermanentDebitAllowed()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (Key key in this.keys)
            {
                this.CountABC(Convert.ToInt16(key.PermanentDebitAllowed),
                              0,
                              1,
                              999,
                              ref countA,
                              ref countB,
                              ref countC);
                // This assignment relies on the range widened in the constructor, because stored
                // pauses can exceed the default maximum of 100.
                nmDebitPermanent.Value = key.DebitPermPauseMs;
            }
            this.chkDebitPermanent.Checked = false;
            return Convert.ToBoolean(this.GetMaxCount(0,
                                                      1,
                                                      999,
                                                      countA,
                                                      countB,
                                                      countC));
        }

        /// <summary>
        /// Same vote, taken over PermanentDebitActive. It clears no check box; chkDebitPermanent is
        /// cleared in GetDefPermanentDebitAllowed.
        /// </summary>
        private bool GetDefPermanentDebitActive()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (Key key in this.keys)
            {
                this.CountABC(Convert.ToInt16(key.PermanentDebitActive),
                              0,
                              1,
                              999,
                              ref countA,
                              ref countB,
                              ref countC);
            }
            return Convert.ToBoolean(this.GetMaxCount(0,
                                                      1,
                                                      999,
                                                      countA,
                                                      countB,
                                                      countC));
        }

        private void FillDebitWaiterDisallowed()
        {
            this.drpDebitWaiterDisallowed.Items.Clear();
            this.drpDebitWaiterDisallowed.Items.Add(Ausgabetexte.Yes);
            this.drpDebitWaiterDisallowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectDebitWaiterDisallowed()
        {
            if (this.GetDefDebitWaiterDisallowed())
            {
                this.drpDebitWaiterDisallowed.SelectedIndex = 0;
            }
            else
            {
                this.drpDebitWaiterDisallowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Only keys on a main-module CAN node vote, which matches SaveData: it writes this flag
        /// only for such keys. If there are no such keys, all counts are 0 and the result is true.
        /// </summary>
        private bool GetDefDebitWaiterDisallowed()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (Key key in this.keys.Where(x => IsMainModule(x)))
            {
                this.CountABC(Convert.ToInt16(key.DebitWaiterDisallowed),
                              0,
                              1,
                              999,
                              ref countA,
                              ref countB,
                              ref countC);
            }
            this.chkDebitWaiterDisallowed.Checked = false;

            return Convert.ToBoolean(this.GetMaxCount(0,
                                                      1,
                                                      999,
                                                      countA,
                                                      countB,
                                                      countC));
        }

        private void FillManagerDisallowed()
        {
            this.drpManagerDisallowed.Items.Clear();
            this.drpManagerDisallowed.Items.Add(Ausgabetexte.Yes);
            this.drpManagerDisallowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectManagerDisallowed()
        {
            if (this.GetDefManagerDisallowed())
            {
                this.drpManagerDisallowed.SelectedIndex = 0;
            }
            else
            {
                this.drpManagerDisallowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Same main-module-only vote, taken over ManagerDisallowed. A tie gives true.
        /// </summary>
        private bool GetDefManagerDisallowed()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (Key key in this.keys.Where(x => IsMainModule(x)))
            {
                this.CountABC(Convert.ToInt16(key.ManagerDisallowed),
                              0,
                              1,
                              999,
                              ref countA,
                              ref countB,
                              ref countC);
            }
            this.chkManagerDisallowed.Checked = false;

            return Convert.ToBoolean(this.GetMaxCount(0,
                                                      1,
                                                      999,
                                                      countA,
                                                      countB,
                                                      countC));
        }

        private void FillCleaningDisallowed()
        {
            this.drpCleaningDisallowed.Items.Clear();
            this.drpCleaningDisallowed.Items.Add(Ausgabetexte.Yes);
            this.drpCleaningDisallowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectCleaningDisallowed()
        {
            if (this.GetDefCleaningDisallowed())
            {
                this.drpCleaningDisallowed.SelectedIndex = 0;
            }
            else
            {
                this.drpCleaningDisallowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Same main-module-only vote, taken over CleaningDisallowed. A tie gives true.
        /// </summary>
        private bool GetDefCleaningDisallowed()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (Key key in this.keys.Where(x => IsMainModule(x)))
            {
                this.CountABC(Convert.ToInt16(key.CleaningDisallowed),
                              0,
                              1,
                              999,
                              ref countA,
                              ref countB,
                              ref countC);
            }
            this.chkCleaningDisallowed.Checked = false;

            return Convert.ToBoolean(this.GetMaxCount(0,
                                                      1,
                                                      999,
                                                      countA,
                                                      countB,
                                                      countC));
        }

        private void FillPredrawWaiterDisallowed()
        {
            this.drpPredrawWaiterDisallowed.Items.Clear();
            this.drpPredrawWaiterDisallowed.Items.Add(Ausgabetexte.Yes);
            this.drpPredrawWaiterDisallowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectPredrawWaiterDisallowed()
        {
            if (this.GetDefPredrawWaiterDisallowed())
            {
                this.drpPredrawWaiterDisallowed.SelectedIndex = 0;
            }
            else
            {
                this.drpPredrawWaiterDisallowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Same main-module-only vote, taken over PredrawWaiterDisallowed. A tie gives true.
        /// </summary>
        private bool GetDefPredrawWaiterDisallowed()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (Key key in this.keys.Where(x => IsMainModule(x)))
            {
                this.CountABC(Convert.ToInt16(key.PredrawWaiterDisallowed),
                              0,
                              1,
                              999,
                              ref countA,
                              ref countB,
                              ref countC);
            }
            this.chkPredrawWaiterDisallowed.Checked = false;

            return Convert.ToBoolean(this.GetMaxCount(0,
                                                      1,
                                                      999,
                                                      countA,
                                                      countB,
                                                      countC));
        }

        private void FillUserDisallowed()
        {
            this.drpUserDisallowed.Items.Clear();
            this.drpUserDisallowed.Items.Add(Ausgabetexte.Yes);
            this.drpUserDisallowed.Items.Add(Ausgabetexte.No);
        }

        private void SelectUserDisallowed()
        {
            if (this.GetDefUserDisallowed())
            {
                this.drpUserDisallowed.SelectedIndex = 0;
            }
            else
            {
                this.drpUserDisallowed.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Same main-module-only vote, taken over UserDisallowed. A tie gives true.
        /// </summary>
        private bool GetDefUserDisallowed()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            foreach (Key key in this.keys.Where(x => IsMainModule(x)))
            {
                this.CountABC(Convert.ToInt16(key.UserDisallowed),
                              0,
                              1,
                              999,
                              ref countA,
                              ref countB,
                              ref countC);
            }
            this.chkUserDisallowed.Checked = false;

            return Convert.ToBoolean(this.GetMaxCount(0,
                                                      1,
                                                      999,
                                                      countA,
                                                      countB,
                                                      countC));
        }

        /// <summary>
        /// Sets the visible texts. The info label beside each setting names the key types, or the
        /// key group, that the setting applies to.
        /// </summary>
        private void TranslateComponent()
        {
            this.lblDebitPermanentMs.Text = Ausgabetexte.msek;

            this.lblInfoStartStopBehaviour.Text = Util.EnumTranslate(KeyTypeEnum.TAP);

            // Lists five key types on three lines: MODULE and TAPPOOL first, then TAP and
            // CONTAINER, then DEVICE.
            this.lblInfoKreditPermanent.Text = Util.EnumTranslate(KeyTypeEnum.MODULE)
                                           + ", " + Util.EnumTranslate(KeyTypeEnum.TAPPOOL) + Environment.NewLine
                                           + Util.EnumTranslate(KeyTypeEnum.TAP)
                                           + ", " + Util.EnumTranslate(KeyTypeEnum.CONTAINER) + Environment.NewLine
                                           + Util.EnumTranslate(KeyTypeEnum.DEVICE);

            // TAPPOOL and TAP are the two types that SaveData accepts for permanent debit.
            this.lblInfoDebitPermanent.Text = Util.EnumTranslate(KeyTypeEnum.TAPPOOL) + Environment.NewLine
                                              + Util.EnumTranslate(KeyTypeEnum.TAP);

            this.lblInfoRestrictions.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys;
            this.lblInfoStaffAllowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys;
            this.lblInfoBreakfastAllowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys;
            this.lblInfoBreakfastMode.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys;

            this.chkStartStopBehaviour.Text = Ausgabetexte.StartStopBehaviour;
            this.chkRestrictions.Text = Ausgabetexte.Restrictions;
            this.chkKreditPermanent.Text = Ausgabetexte.CreditAutomode;
            this.chkDebitPermanent.Text = Ausgabetexte.DebitPermanent;
            this.chkStaffAllowed.Text = Ausgabetexte.StaffAllowed;
            this.chkBreakfastAllowed.Text = Ausgabetexte.BreakfastAllowed;
            this.chkBreakfastMode.Text = Ausgabetexte.BreakfastMode;
            this.chkUserDisallowed.Text = Ausgabetexte.UserDisallowed;
            this.chkPredrawWaiterDisallowed.Text = Ausgabetexte.PredrawWaiterDisallowed;
            this.chkCleaningDisallowed.Text = Ausgabetexte.CleaningDisallowed;
            this.chkManagerDisallowed.Text = Ausgabetexte.ManagerDisallowed;
            this.chkDebitWaiterDisallowed.Text = Ausgabetexte.DebitWaiterDisallowed;

            // The disallow settings add the main-module text because SaveData writes them only for
            // keys on a main-module node.
            this.lblInfoUserDisallowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys + " " + Ausgabetexte.Mainmodule;
            this.lblInfoPredrawWaiterDisallowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys + " " + Ausgabetexte.Mainmodule;
            this.lblInfoCleaningDisallowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys + " " + Ausgabetexte.Mainmodule;
            this.lblInfoManagerDisallowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys + " " + Ausgabetexte.Mainmodule;
            this.lblInfoDebitWaiterDisallowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys + " " + Ausgabetexte.Mainmodule;
        }

        /// <summary>
        /// Shows or hides the pause field together with its ms label.
        /// </summary>
        private void SetNmDebitPermanetVisible(bool visible)
        {
            nmDebitPermanent.Visible = visible;
            lblDebitPermanentMs.Visible = visible;
        }

        /// <summary>
        /// Reports a change in every case.
        /// </summary>
        internal override bool DataChanged()
        {
            return true;
        }

        protected override void UpdateData()
        {
        }

        /// <summary>
        /// Applies every ticked setting to each loaded key, validates the result, and sorts it into
        /// the active module or the domain by module number. Nothing is written unless
        /// ConfirmChanges returns OK. The method returns false only on Cancel, so the No returned
        /// when nothing changed still counts as done.
        /// </summary>
        public override bool SaveData()
        {
            // Records whose module number equals this one go through the local controllers; all
            // others go through the domain manager.
            int actModuleNr = DataLoaderFactory.Instance.GetActModule().ModuleNr;

            List<TapKey> tapKeysActModule = new List<TapKey>();
            List<Key> keysActModule = new List<Key>();

            List<TapKey> tapKeysDomain = new List<TapKey>();
            List<Key> keysDomain = new List<Key>();

            foreach (Key argKey in keys)
            {
                // All edits go to the object returned by Key.Clone. ConfirmChanges later compares
                // that object with the stored record read through keyCtl.
                Key key = Key.Clone(argKey);

                // The tap record is touched only for key types that support start/stop and only
                // while that box is ticked. It is taken from the stored tap key through
                // TapKey.Clone, and only a non-null result is edited.
                if (MuxKey.SupportsStartStop(key.Type))
                {
                    if (chkStartStopBehaviour.Checked)
                    {
                        TapKey tapKey = TapKey.Clone(tapKeyCtl.GetTapKey(key));
                        if (tapKey != null)
                        {
                            tapKey.StartStopBehaviour = (StartStopBehaviourEnum)FormUtils.GetDrpValue(drpStartStopBehaviour, (int)tapKey.StartStopBehaviour);
                            // A tap key that fails validation is dropped without notice and does
                            // not appear in the confirmation.
                            if (new TapKeyValidator().IsValid(tapKey))
                            {
                                // Tap keys are sorted by the module number of their Key.
                                if (tapKey.Key.ModuleNr == actModuleNr)
                                {
                                    tapKeysActModule.Add(tapKey);
                                }
                                else
                                {
                                    tapKeysDomain.Add(tapKey);
                                }
                            }
                        }
                    }
                }

                // Restrictions apply to every key type. Device keys are the exception: they take
                // the restriction only when their device runs in NO_KEY_NO_WAITER mode, and a
                // device that is not found leaves the key unchanged.
                if (chkRestrictions.Checked)
                {
                    if (key.Type == KeyTypeEnum.DEVICE)
                    {
                        Device device = GetDataLoader().GetDeviceCtl().GetDevice(key);
                        if (device != null && device.Mode == DeviceEntryOperatingModeEnum.NO_KEY_NO_WAITER)
                        {
                            key.Restrictions = (TastenfreigabeEnum)FormUtils.GetDrpValue(drpRestrictions, (int)key.Restrictions);
                        }
                    }
                    else
                    {
                        key.Restrictions = (TastenfreigabeEnum)FormUtils.GetDrpValue(drpRestrictions, (int)key.Restrictions);
                    }
                }

                // This path covers the types that MuxKey reports as supporting credit automode.
                // Device keys are also handled by the block below.
                if (MuxKey.SupportsCreditAutomode(key.Type))
                {
                    if (chkKreditPermanent.Checked)
                    {
                        key.CreditAutomode = (CreditAutomodeEnum)FormUtils.GetDrpValue(drpKreditPermanent, (int)key.CreditAutomode);
                    }
                }

                // For devices in either NO_KEY mode, the credit automode is taken from the
                // drop-down when its edit box is checked. When no item is selected,
                // GetDrpValue keeps the existing value.
                if (key.Type == KeyTypeEnum.DEVICE && chkKreditPermanent.Checked)
                {
                    Device device = GetDataLoader().GetDeviceCtl().GetDevice(key);
                    if (device != null)
                    {
                        if (device.Mode == DeviceEntryOperatingModeEnum.NO_KEY_NO_WAITER || device.Mode == DeviceEntryOperatingModeEnum.NO_KEY_WITH_WAITER)
                        {
                            key.CreditAutomode = (CreditAutomodeEnum)FormUtils.GetDrpValue(drpKreditPermanent, (int)key.CreditAutomode);
                        }
                    }
                }

                // The Yes/No drop-downs map index 0 (Yes) to true and any other index to false.
                if (chkStaffAllowed.Checked)
                {
                    key.StaffAllowed = drpStaffAllowed.SelectedIndex == 0;
                }

                if (chkBreakfastAllowed.Checked)
                {
                    key.BreakfastAllowed = drpBreakfastAllowed.SelectedIndex == 0;
                }

                if (chkBreakfastMode.Checked)
                {
                    key.BreakfastMode = drpBreakfastMode.SelectedIndex == 0;
                }

                // Permanent debit applies only to tap pool and tap keys.
                if (key.Type == KeyTypeEnum.TAPPOOL || key.Type == KeyTypeEnum.TAP)
                {
                    if (this.chkDebitPermanent.Checked)
                    {
                        // A value other than 0, 1 or 2 leaves both flags as they are.
                        int selectedIndex = FormUtils.GetDrpValue(drpDebitPermanent);
                        // Index 0 clears both flags. Index 1 sets Active and clears Allowed;
                        // index 2 sets only Allowed, so Active keeps its stored value.
                        if (selectedIndex == 0)
                        {
                            key.PermanentDebitActive = false;
                            key.PermanentDebitAllowed = false;
                        }

                        if (selectedIndex == 1)
                        {
                            key.PermanentDebitActive = true;
                            key.PermanentDebitAllowed = false;
                        }

                        if (selectedIndex == 2)
                        {
                            key.PermanentDebitAllowed = true;
                        }

                        // The pause is written for all three choices, Not active included. The
                        // numeric field's range equals the int range, so Convert.ToInt32 cannot
                        // overflow.
                        key.DebitPermPauseMs = Convert.ToInt32(nmDebitPermanent.Value);
                    }
                }
                
                // For keys on a main-module node, each ticked disallow box sets its flag from its
                // drop-down.
                if (this.IsMainModule(key))
                {
                    if (chkUserDisallowed.Checked)
                    {
                        key.UserDisallowed = drpUserDisallowed.SelectedIndex == 0;
                    }

                    if (chkPredrawWaiterDisallowed.Checked)
                    {
                        key.PredrawWaiterDisallowed = drpPredrawWaiterDisallowed.SelectedIndex == 0;
                    }

                    if (chkCleaningDisallowed.Checked)
                    {
                        key.CleaningDisallowed = drpCleaningDisallowed.SelectedIndex == 0;
                    }

                    if (chkManagerDisallowed.Checked)
                    {
                        key.ManagerDisallowed = drpManagerDisallowed.SelectedIndex == 0;
                    }

                    if (chkDebitWaiterDisallowed.Checked)
                    {
                        key.DebitWaiterDisallowed = drpDebitWaiterDisallowed.SelectedIndex == 0;
                    }
                }
                else
                {
                    // Keys not on a main-module node, including keys with no CAN node, have all
                    // five disallow flags cleared whether or not any box is ticked.
                    key.UserDisallowed = false;
                    key.PredrawWaiterDisallowed = false;
                    key.CleaningDisallowed = false;
                    key.ManagerDisallowed = false;
                    key.DebitWaiterDisallowed = false;
                }                          

                // Keys that fail KeyValidator are left out of both lists, so they are neither
                // confirmed nor saved.
                if (new KeyValidator().IsValid(key))
                {
                    if (key.ModuleNr == actModuleNr)
                    {
                        keysActModule.Add(key);
                    }
                    else
                    {
                        keysDomain.Add(key);
                    }
                }
            }

            // Shows the list of deltas. The result decides both whether anything is written and
            // what SaveData returns.
            DialogResult result = ConfirmChanges(tapKeysActModule, keysActModule, tapKeysDomain, keysDomain);

            if (result == DialogResult.OK)
            {
                foreach (TapKey tapKey in tapKeysActModule)
                {
                    // Tap keys of the active module are written only when they differ from the
                    // stored record. Plain keys of the active module, in the loop below, are
                    // written each time, even when unchanged.
                    if (!tapKeyCtl.GetTapKey(tapKey.Key).Equals(tapKey))
                    {
                        tapKeyCtl.Update(tapKey, tapKey.DBKey);
                    }
                }
                foreach (Key key in keysActModule)
                {
                    keyCtl.Update(key, key.DBKey);
                }
                // Records of other modules go through the domain manager, which is called even
                // when the lists are empty.
                GetDataLoader().GetDomainManager().UpdateDomainTapKeys(tapKeysDomain);
                GetDataLoader().GetDomainManager().UpdateDomainKeys(keysDomain);
            }

            // Cancel returns false. OK, No and any other dialog result return true.
            if (result == DialogResult.Cancel)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Collects the distinct module numbers from lists of keys and tap keys passed as
        /// IEnumerable&lt;object&gt;. A TapKey is read through its Key, and anything else is cast
        /// to Key. Distinct keeps the order in which numbers are first seen, so modules 3, 1, 3
        /// give [3, 1].
        /// </summary>
        private static List<short> GetUniqueModuleNumbers(params IEnumerable<object>[] keyLists)
        {
            return keyLists.SelectMany(keys => keys.Select(key => key.GetType() == typeof(TapKey) ? ((TapKey)key).Key.ModuleNr : ((Key)key).ModuleNr)).Distinct().ToList();
        }

        /// <summary>
        /// Builds one line per changed record by comparing each edited record with the stored one.
        /// The confirmation dialog opens only if at least one record differs; otherwise a message
        /// is shown and No is returned without the dialog.
        /// </summary>
        private DialogResult ConfirmChanges(List<TapKey> tapKeysActModule, List<Key> keysActModule, List<TapKey> tapKeysDomain, List<Key> keysDomain)
        {
            StringBuilder deltaStringBuilder = new StringBuilder();
            bool hasDeltasActModule = false;
            bool hasDeltasDomain = false;

            foreach (TapKey tapKey in tapKeysActModule)
            {
                // Each edited tap key is compared with the record that tapKeyCtl returns for the
                // same key.
                string deltaString = ObsaTra.Model.DBUtilities.DeltaString(tapKeyCtl.GetTapKey(tapKey.Key), tapKey, false, false);
                if (!string.IsNullOrEmpty(deltaString))
                {
                    hasDeltasActModule = true;
                    AddConfirmInfo(deltaStringBuilder, tapKey.Key, deltaString);
                }
            }

            foreach (Key key in keysActModule)
            {
                // Plain keys are compared with the record that keyCtl returns for their database
                // key.
                string deltaString = ObsaTra.Model.DBUtilities.DeltaString(keyCtl.GetKey(key.DBKey), key, false, false);
                if (!string.IsNullOrEmpty(deltaString))
                {
                    hasDeltasActModule = true;
                    AddConfirmInfo(deltaStringBuilder, key, deltaString);
                }
            }

            foreach (TapKey tapKey in tapKeysDomain)
            {
                string deltaString = ObsaTra.Model.DBUtilities.DeltaString(tapKeyCtl.GetTapKey(tapKey.Key), tapKey, false, false);
                if (!string.IsNullOrEmpty(deltaString))
                {
                    hasDeltasActModule = true;
                    AddConfirmInfo(deltaStringBuilder, tapKey.Key, deltaString);
                }
            }

            foreach (Key key in keysDomain)
            {
                string deltaString = ObsaTra.Model.DBUtilities.DeltaString(keyCtl.GetKey(key.DBKey), key, false, false);
                if (!string.IsNullOrEmpty(deltaString))
                {
                    hasDeltasDomain = true;
                    AddConfirmInfo(deltaStringBuilder, key, deltaString);
                }
            }

            if (hasDeltasActModule || hasDeltasDomain)
            {
                // The count in the intro is the number of valid plain keys in both lists, changed
                // or not; tap keys are not counted. Example: 5 keys of the active module and 3 of
                // other modules give 8.
                string introMessage = Ausgabetexte.Count + " " + Ausgabetexte.ProductKeys + " " + (keysActModule.Count + keysDomain.Count).ToString() + "." + 
                                      "        " + Ausgabetexte.SaveDataYesNoCancel;
                string warningMessage = "";
                // The module warning appears only when a plain key of another module changed. It
                // then lists the module numbers from all four lists, the active module included.
                if (hasDeltasDomain)
                {
                    List<short> moduleNumbers = GetUniqueModuleNumbers(tapKeysActModule, keysActModule, tapKeysDomain, keysDomain);
                    string numbers = String.Join(", ", moduleNumbers);
                    warningMessage = Ausgabetexte.DataWillBeChangeOfModules.Replace("{0}", numbers);
                }
                // The dialog's result is passed straight back to SaveData.
                ConfirmationForm cf = new ConfirmationForm(introMessage, warningMessage, deltaStringBuilder.ToString());
                return cf.ShowDialog();
            }
            else
            {
                MessageBox.Show("Es werden keine Daten geändert.");
                return DialogResult.No;
            }
        }

        /// <summary>
        /// Formats one line as 'Key ', the module number and key id joined by a comma, ' : ', and
        /// the delta. Module 2 with id 15 gives 'Key 2,15 : ' followed by the delta text and a line
        /// break.
        /// </summary>
        private static void AddConfirmInfo(StringBuilder deltaStringBuilder, Key key, string deltaString)
        {
            deltaStringBuilder.Append("Key ");
            deltaStringBuilder.Append(key.ModuleNr.ToString() + "," + key.Id.ToString());
            deltaStringBuilder.Append(" : ");
            deltaStringBuilder.AppendLine(deltaString);
        }

        /// <summary>
        /// Adds one to each counter whose reference value equals value. The three tests are
        /// independent, and a value that matches none of them is not counted.
        /// </summary>
        private void CountABC(int value,
                              int valA, int valB, int valC,
                              ref int countA, ref int countB, ref int countC)
        {
            if (value == valA)
            {
                countA++;
            }
            if (value == valB)
            {
                countB++;
            }
            if (value == valC)
            {
                countC++;
            }
        }

        /// <summary>
        /// Returns the value whose count is strictly greater than both other counts, and valC
        /// otherwise. Counts 5, 2, 0 give valA and 2, 5, 0 give valB. Counts 3, 3, 0, all zeros,
        /// and 2, 2, 1 all give valC.
        /// </summary>
        private int GetMaxCount(int valA, int valB, int valC,
                                int countA, int countB, int countC)
        {
            if (countA > countB && countA > countC)
            {
                return valA;
            }
            if (countB > countC && countB > countA)
            {
                return valB;
            }
            // return count C
            return valC;
        }

        /// <summary>
        /// A key without a CAN node counts as not being on a main module.
        /// </summary>
        bool IsMainModule(Key key)
        {
            if (key.CanNode != null)
            {
                return key.CanNode.IsMainModule();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Each check box enables only its own drop-down. SaveData reads the ticked state itself,
        /// not the enabled state.
        /// </summary>
        private void ChkbxEditStartStoppVerhalten_CheckedChanged(object sender, EventArgs e)
        {
            this.drpStartStopBehaviour.Enabled = this.chkStartStopBehaviour.Checked;
        }

        private void ChkbxEditRestrictions_CheckedChanged(object sender, EventArgs e)
        {
            this.drpRestrictions.Enabled = this.chkRestrictions.Checked;
        }

        private void ChkbxEditKreditPermanent_CheckedChanged(object sender, EventArgs e)
        {
            this.drpKreditPermanent.Enabled = this.chkKreditPermanent.Checked;
        }

        private void ChkbxEditStaffAllowed_CheckedChanged(object sender, EventArgs e)
        {
            this.drpStaffAllowed.Enabled = this.chkStaffAllowed.Checked;
        }

        private void ChkbxEditBreakfastAllowed_CheckedChanged(object sender, EventArgs e)
        {
            this.drpBreakfastAllowed.Enabled = this.chkBreakfastAllowed.Checked;
        }

        private void ChkbxEditBreakfastMode_CheckedChanged(object sender, EventArgs e)
        {
            this.drpBreakfastMode.Enabled = this.chkBreakfastMode.Checked;
        }

        /// <summary>
        /// Enables both the mode drop-down and the pause field.
        /// </summary>
        private void ChkEditDebitPermanent_CheckedChanged(object sender, EventArgs e)
        {
            this.drpDebitPermanent.Enabled = this.chkDebitPermanent.Checked;
            this.nmDebitPermanent.Enabled = this.chkDebitPermanent.Checked;
        }

        /// <summary>
        /// Also fires when SelectDebitPermanent sets the item during construction. The pause field
        /// is shown for Active and Allowed and hidden for Not active.
        /// </summary>
        private void DrpDebitPermanent_SelectedIndexChanged(object sender, EventArgs e)
        {
            DebitPermanentEnum selectedEnum = (DebitPermanentEnum)FormUtils.GetDrpValue(drpDebitPermanent);
            bool visible = selectedEnum != DebitPermanentEnum.NOT_ACTIVE;
            SetNmDebitPermanetVisible(visible);
        }

        private void ChkUserDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            this.drpUserDisallowed.Enabled = this.chkUserDisallowed.Checked;
        }

        private void ChkManagerDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            this.drpManagerDisallowed.Enabled = this.chkManagerDisallowed.Checked;
        }

        private void ChkCleaningDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            this.drpCleaningDisallowed.Enabled = this.chkCleaningDisallowed.Checked;
        }

        private void ChkDebitWaiterDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            this.drpDebitWaiterDisallowed.Enabled = this.chkDebitWaiterDisallowed.Checked;
        }

        private void ChkPredrawWaiterDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            this.drpPredrawWaiterDisallowed.Enabled = this.chkPredrawWaiterDisallowed.Checked;
        }



        /// <summary>
        /// Toggles the additional-filter panel and changes the parent's width by 400 pixels. When
        /// showing, the parent's width becomes this control's width plus 400, and then the panel
        /// and the button's 'off' position appear. Hiding runs in the reverse order and sets the
        /// parent's width to this control's width minus 400.
        /// </summary>
        private void BtnAdditionalFilter_Click(object sender, EventArgs e)
        {
            bool visible = !this.pnlAdditionalFilter.Visible;
            if (visible)
            {
                this.Parent.Width = this.Width + 400;
                this.pnlAdditionalFilter.Visible = visible;
                this.DisplayAdditionalFilterButton(visible);
            }
            else
            {
                this.DisplayAdditionalFilterButton(visible);
                this.ResettAdditionalFilter();
                this.pnlAdditionalFilter.Visible = visible;
                this.Parent.Width = this.Width - 400;
            }
        }

        /// <summary>
        /// Moves the button by removing it and adding it again at a new cell. When the panel is
        /// shown, it goes to column 5, docked left, with the 'off' text; otherwise it goes to
        /// column 4, docked right, with the 'on' text.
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

        private void ChkFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox checkBox)
            {
                string filterName = checkBox.Name.Replace("chk", "");
                string cmbx = "cmbx" + filterName;
                Control[] matchingControls = this.Controls.Find(cmbx, true);
                if (matchingControls.Length > 0 && matchingControls[0] is ComboBox comboBox)
                {
                    comboBox.Enabled = checkBox.Checked;
                }
            }
            UcKeyFilter_Changed(null, null);
        }
    }
}
