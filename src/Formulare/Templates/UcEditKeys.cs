/*
 * Edits settings of several keys at once. The constructor keeps only keys with a non-empty DBKey,
 * then each Fill method preselects the value most common among those keys and ticks that setting's
 * edit checkbox only when the keys agree. Each checkbox enables its dropdown, and SaveData writes
 * only the checked settings, limited by key type and, for devices, by device mode. Keys of the
 * active module are updated directly through the key and tap-key controllers. Keys of other
 * modules are collected and handed to the domain manager after the loop.
 */
using ObsaTra.DataManager;
using ObsaTra.formulare.model;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Templates
{
    public partial class UcEditKeys : SmartUserControl
    {
        private Model.DataCtl.CanNodeCtl canNodeCtl;
        private Model.Components.CircuitBoardCtl circuitBoardCtl;
        /// <summary>
        /// Both controllers write the changed key and tap key in SaveData when it belongs to the
        /// active module.
        /// </summary>
        private Model.DataCtl.KeyCtl keyCtl;
        private Model.DataCtl.TapKeyCtl tapKeyCtl;
        /// <summary>
        /// Working set of keys: the passed keys minus those whose DBKey is empty. Every default,
        /// checkbox state and save runs over this list.
        /// </summary>
        private List<Key> keys;
        /// <summary>
        /// Tap keys for the working set. Only GetDefStartStopBehaviour reads this list; SaveData
        /// looks each tap key up again.
        /// </summary>
        private List<TapKey> tapKeys;

        /// <summary>
        /// InitializeComponent must run first because every later step touches designer controls.
        /// The Fill calls also set the edit checkboxes, so the enabled states are set again after
        /// them.
        /// </summary>
        public UcEditKeys(FormConnector formConnector, List<Key> argKeys)
        {
            InitializeComponent();

            // Wertebereiche prüfen
            nmDebitPermanent.Minimum = int.MinValue;
            // Together with the minimum above, this widens the field from the NumericUpDown
            // default of 0 to 100, whose Value setter throws outside Minimum and Maximum.
            // GetDefPermanentDebitAllowed can then assign any stored pause. This must happen
            // before FillDrpDebitPermanent.
            nmDebitPermanent.Maximum = int.MaxValue;

            canNodeCtl = GetDataLoader().GetCanNodeCtl();
            circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();
            keyCtl = GetDataLoader().GetKeyCtl();
            tapKeyCtl = GetDataLoader().GetTapKeyCtl();

            // Keys with an empty DBKey are dropped here. They are neither counted for defaults nor
            // saved.
            keys = new List<Key>(argKeys.Where(x => !x.DBKey.IsEmpty));
            tapKeys = new List<TapKey>(tapKeyCtl.GetTapKeys(keys));

            // The count uses argKeys, not the filtered list. Example: five keys passed, one with
            // an empty DBKey, shows five while four are edited.
            lblCountKeys.Text = Ausgabetexte.XKeysSelected.Replace("{0}", argKeys.Count().ToString());

            TranslateComponent();
            drpStartStopBehaviour.Enabled = true;
            drpRestrictions.Enabled = true;
            drpKreditPermanent.Enabled = true;
            drpStaffAllowed.Enabled = true;
            drpBreakfastAllowed.Enabled = true;
            drpBreakfastMode.Enabled = true;
            drpDebitPermanent.Enabled = true;

            // Each Fill call also sets its edit checkbox through its GetDef method, except the
            // pause field, which is set in GetDefPermanentDebitAllowed.
            FillStartStopBehaviour();
            FillRestrictions();
            FillDrpKreditPermanent();
            FillStaffAllowed();
            FillBreakfastAllowed();
            FillBreakfastMode();
            FillDrpDebitPermanent();

            // CheckedChanged fires only when Checked actually changes, so a checkbox left
            // unchecked never ran its handler. These assignments align every dropdown with its
            // final checkbox state either way.
            drpStartStopBehaviour.Enabled = chkbxEditStartStoppVerhalten.Checked;
            drpRestrictions.Enabled = chkbxEditRestrictions.Checked;
            drpKreditPermanent.Enabled = chkbxEditKreditPermanent.Checked;
            drpStaffAllowed.Enabled = chkbxEditStaffAllowed.Checked;
            drpBreakfastAllowed.Enabled = chkbxEditBreakfastAllowed.Checked;
            drpBreakfastMode.Enabled = chkbxEditBreakfastMode.Checked;
            drpDebitPermanent.Enabled = chkbxEditDebitPermanent.Checked;

            SetFormConnector(formConnector);
        }


        /// <summary>
        /// Index 0 is Yes and index 1 is No. SaveData maps SelectedIndex 0 to true, so this order
        /// must stay.
        /// </summary>
        private void FillStaffAllowed()
        {
            drpStaffAllowed.Items.Clear();
            drpStaffAllowed.Items.Add(Ausgabetexte.Yes);
            drpStaffAllowed.Items.Add(Ausgabetexte.No);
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
        /// The flag becomes 0 or 1, so the third value 999 is never matched and countC stays 0.
        /// Example: three keys false and one true give counts 3, 1, 0, which returns 0, so "No" is
        /// selected and the checkbox stays unchecked. A 2:2 tie, or no keys at all, falls through
        /// to 999, and Convert.ToBoolean(999) yields true.
        /// </summary>
        private bool GetDefStaffAllowed()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;

            foreach (Key key in keys)
            {
                int val = Convert.ToInt16(key.StaffAllowed);
                CountABC(val, 0, 1, 999, ref countA, ref countB, ref countC);
            }

            chkbxEditStaffAllowed.Checked = OnlyOneResult(countA, countB, countC);

            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countA, countB, countC));
        }//ef

        /// <summary>
        /// Same Yes/No order as FillStaffAllowed; SaveData relies on index 0 meaning true.
        /// </summary>
        private void FillBreakfastAllowed()
        {
            drpBreakfastAllowed.Items.Clear();
            drpBreakfastAllowed.Items.Add(Ausgabetexte.Yes);
            drpBreakfastAllowed.Items.Add(Ausgabetexte.No);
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
        /// Same Yes/No order; SaveData writes BreakfastMode as SelectedIndex == 0.
        /// </summary>
        private void FillBreakfastMode()
        {
            drpBreakfastMode.Items.Clear();
            drpBreakfastMode.Items.Add(Ausgabetexte.Yes);
            drpBreakfastMode.Items.Add(Ausgabetexte.No);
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
        /// Same counting as GetDefStaffAllowed, applied to BreakfastAllowed; ties and an empty list
        /// give true.
        /// </summary>
        private bool GetDefBreakfastAllowed()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;

            foreach (Key key in keys)
            {
                int val = Convert.ToInt16(key.BreakfastAllowed);
                CountABC(val, 0, 1, 999, ref countA, ref countB, ref countC);
            }

            chkbxEditBreakfastAllowed.Checked = OnlyOneResult(countA, countB, countC);

            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countA, countB, countC));
        }//ef

        /// <summary>
        /// Same counting as GetDefStaffAllowed, applied to BreakfastMode.
        /// </summary>
        private bool GetDefBreakfastMode()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;

            foreach (Key key in keys)
            {
                int val = Convert.ToInt16(key.BreakfastMode);
                CountABC(val, 0, 1, 999, ref countA, ref countB, ref countC);
            }

            chkbxEditBreakfastMode.Checked = OnlyOneResult(countA, countB, countC);

            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countA, countB, countC));
        }//ef


        /// <summary>
        /// Builds three start/stop options, each carrying the enum's integer value, and selects the
        /// option whose value GetDefStartStopBehaviour returns.
        /// </summary>
        private void FillStartStopBehaviour()
        {
            Selector selector = new Selector();
            selector.Add(new SelectorItem("StartStopBehaviourEnum_" + StartStopBehaviourEnum.ZapfmaskeStarttaste.ToString(), (Int32)StartStopBehaviourEnum.ZapfmaskeStarttaste));
            selector.Add(new SelectorItem("StartStopBehaviourEnum_" + StartStopBehaviourEnum.SofortstartNurUnterbrechung.ToString(), (Int32)StartStopBehaviourEnum.SofortstartNurUnterbrechung));
            selector.Add(new SelectorItem("StartStopBehaviourEnum_" + StartStopBehaviourEnum.SofortstartZapfpauseRestmenge.ToString(), (Int32)StartStopBehaviourEnum.SofortstartZapfpauseRestmenge));
            drpStartStopBehaviour.Items.Clear();
            drpStartStopBehaviour.Items.AddRange(selector.GetSelectors());
            drpStartStopBehaviour.DisplayMember = selector.DisplayMember;
            drpStartStopBehaviour.SelectedItem = (object)selector.GetSelectorItem(GetDefStartStopBehaviour());
        }

        /// <summary>
        /// Counts over tap keys rather than keys, comparing the enum's integer value with 0, 1 and
        /// 2. A tie between 0 and 1, or no tap keys, returns 2.
        /// </summary>
        private int GetDefStartStopBehaviour()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;

            foreach (TapKey tapKey in tapKeys)
            {
                CountABC((int)tapKey.StartStopBehaviour, 0, 1, 2, ref countA, ref countB, ref countC);
            }

            chkbxEditStartStoppVerhalten.Checked = OnlyOneResult(countA, countB, countC);

            return GetMaxCount(0, 1, 2, countA, countB, countC);
        }

        /// <summary>
        /// The options come from TastenfreigabeEnum as a whole. The default is looked up among them
        /// by the integer from GetDefRestrictions.
        /// </summary>
        private void FillRestrictions()
        {
            drpRestrictions.Items.Clear();
            Selector selector = new Selector(typeof(TastenfreigabeEnum));
            drpRestrictions.Items.AddRange(selector.GetSelectors());
            drpRestrictions.DisplayMember = selector.DisplayMember;
            drpRestrictions.SelectedItem = (object)selector.GetSelectorItem(GetDefRestrictions());
        }


        /// <summary>
        /// A Restrictions value other than 0, 1 or 2 is not counted. Example: keys with 0, 0, 1, 1
        /// give counts 2, 2, 0, and the tie returns 2.
        /// </summary>
        private int GetDefRestrictions()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;

            foreach (Key key in keys)
            {
                CountABC(key.Restrictions, 0, 1, 2, ref countA, ref countB, ref countC);
            }

            chkbxEditRestrictions.Checked = OnlyOneResult(countA, countB, countC);

            return GetMaxCount(0, 1, 2, countA, countB, countC);
        }

        /// <summary>
        /// The third option is offered only when the loader reports major version 49 or higher.
        /// Values 0, 1 and 2 are what SaveData casts back to CreditAutomodeEnum.
        /// </summary>
        private void FillDrpKreditPermanent()
        {
            Selector selector = new Selector();
            selector.Add(new SelectorItem(Model.Util.EnumTranslate(CreditAutomodeEnum.NOT_ACTIVE), 0));
            selector.Add(new SelectorItem(Model.Util.EnumTranslate(CreditAutomodeEnum.ACTIVE), 1));
            if (DataLoaderFactory.Instance.GetMajorVersion() >= 49)
            {
                selector.Add(new SelectorItem(Model.Util.EnumTranslate(CreditAutomodeEnum.IMMEDIATELY), 2));
            }
            drpKreditPermanent.Items.Clear();
            drpKreditPermanent.Items.AddRange(selector.GetSelectors());
            drpKreditPermanent.DisplayMember = selector.DisplayMember;
            drpKreditPermanent.SelectedItem = (object)selector.GetSelectorItem(GetDefKreditPermanent());
        }

        /// <summary>
        /// The CreditAutomode integer is counted against 0, 1 and 2, and ties fall to 2. The count
        /// ignores key type, while SaveData applies the value only to some types.
        /// </summary>
        private int GetDefKreditPermanent()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;
            
            foreach (Key key in keys)
            {
                CountABC((int)key.CreditAutomode, 0, 1, 2, ref countA, ref countB, ref countC);
            }

            chkbxEditKreditPermanent.Checked = OnlyOneResult(countA, countB, countC);

            return GetMaxCount(0, 1, 2, countA, countB, countC);
        }

        /// <summary>
        /// The options depend on the major version: none below 46, two from 46, three from 48. A
        /// majority for allowed takes precedence over active. The pause field is shown whenever the
        /// selection is not the first option.
        /// </summary>
        private void FillDrpDebitPermanent()
        {
            Selector selector = new Selector();
            if(DataLoaderFactory.Instance.GetMajorVersion() >= 46)
            {
                selector.Add(new SelectorItem(Model.Util.EnumTranslate(DebitPermanentEnum.NOT_ACTIVE), 0));
                selector.Add(new SelectorItem(Model.Util.EnumTranslate(DebitPermanentEnum.ACTIVE), 1));
            }
            if (DataLoaderFactory.Instance.GetMajorVersion() >= 48)
            {
                selector.Add(new SelectorItem(Model.Util.EnumTranslate(DebitPermanentEnum.ALLOWED), 2));
            }
            drpDebitPermanent.Items.Clear();
            drpDebitPermanent.Items.AddRange(selector.GetSelectors());
            drpDebitPermanent.DisplayMember = selector.DisplayMember;
            if(GetDefPermanentDebitAllowed())
            {
                drpDebitPermanent.SelectedItem = (object)selector.GetSelectorItem(2); // Ausgeschaltet / Eingeschaltet / Zulässig
                SetNmDebitPermanetVisible(true);
            }
            else
            {
                if (GetDefPermanentDebitActive())
                {
                    drpDebitPermanent.SelectedItem = (object)selector.GetSelectorItem(1); // Ausgeschaltet / Eingeschaltet / Zulässig
                    SetNmDebitPermanetVisible(true);
                }
                else
                {
                    drpDebitPermanent.SelectedItem = (object)selector.GetSelectorItem(0); // Ausgeschaltet / Eingeschaltet / Zulässig
                    SetNmDebitPermanetVisible(false);
                }
            }
        }

        /// <summary>
        /// Besides counting, this assigns each key's pause to the numeric field, so the last key's
        /// value is what remains. The edit checkbox reflects agreement on the allowed flag only,
        /// not on the active flag.
        /// </summary>
        private bool GetDefPermanentDebitAllowed()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;

            foreach (Key key in keys)
            {
                CountABC(Convert.ToInt16(key.PermanentDebitAllowed), 0, 1, 999, ref countA, ref countB, ref countC);
                nmDebitPermanent.Value = key.DebitPermPauseMs;
            }

            chkbxEditDebitPermanent.Checked = OnlyOneResult(countA, countB, countC);

            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countA, countB, countC));
        }//ef

        /// <summary>
        /// Only decides the preselection. The edit checkbox was already set by
        /// GetDefPermanentDebitAllowed.
        /// </summary>
        private bool GetDefPermanentDebitActive()
        {
            int countA = 0;
            int countB = 0;
            int countC = 0;

            foreach (Key key in keys)
            {
                CountABC(Convert.ToInt16(key.PermanentDebitActive), 0, 1, 999, ref countA, ref countB, ref countC);
            }

            return Convert.ToBoolean(GetMaxCount(0, 1, 999, countA, countB, countC));
        }//ef


        /// <summary>
        /// The info labels name the key types each setting reaches in SaveData: start/stop for
        /// taps, credit automode for module, tap pool, tap, container and device, and permanent
        /// debit for tap pool and tap.
        /// </summary>
        private void TranslateComponent()
        {
            // Regler
            lblStartStopBehaviour.Text = Ausgabetexte.StartStopBehaviour;
            lblRestrictions.Text = Ausgabetexte.Restrictions;
            lblCreditautostart.Text = Ausgabetexte.CreditAutomode;
            lblDebitPermanent.Text = Ausgabetexte.DebitPermanent;
            lblStaffAllowed.Text = Ausgabetexte.StaffAllowed;
            lblBreakfastAllowed.Text = Ausgabetexte.BreakfastAllowed;
            lblBreakfastMode.Text = Ausgabetexte.BreakfastMode;
            lblDebitPermanentMs.Text = Ausgabetexte.msek;

            // Einschränkung
            lblInfoStartStopBehaviour.Text = ObsaTra.Model.Util.EnumTranslate(KeyTypeEnum.TAP);
            lblInfoKreditPermanent.Text = ObsaTra.Model.Util.EnumTranslate(KeyTypeEnum.MODULE) + ", " + ObsaTra.Model.Util.EnumTranslate(KeyTypeEnum.TAPPOOL) + Environment.NewLine +
                                          ObsaTra.Model.Util.EnumTranslate(KeyTypeEnum.TAP) + ", " + ObsaTra.Model.Util.EnumTranslate(KeyTypeEnum.CONTAINER) + Environment.NewLine +
                                          ObsaTra.Model.Util.EnumTranslate(KeyTypeEnum.DEVICE);
            lblInfoDebitPermanent.Text = ObsaTra.Model.Util.EnumTranslate(KeyTypeEnum.TAPPOOL) + Environment.NewLine +
                                         ObsaTra.Model.Util.EnumTranslate(KeyTypeEnum.TAP);
            lblInfoRestrictions.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys;
            lblInfoStaffAllowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys;
            lblInfoBreakfastAllowed.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys;
            lblInfoBreakfastMode.Text = Ausgabetexte.All + " " + Ausgabetexte.ProductKeys;
        }//ef

        /// <summary>
        /// The pause field and its millisecond label are always shown or hidden together.
        /// </summary>
        private void SetNmDebitPermanetVisible(bool visible)
        {
            nmDebitPermanent.Visible = visible;
            lblDebitPermanentMs.Visible = visible;
        }

        /// <summary>
        /// Soll verdeckt werden von SmartUserControl, weil unabdingbar!
        /// </summary>
        internal override bool DataChanged()
        {
            return false;
        }

        /// <summary>
        /// Soll verdeckt werden von SmartUserControl, weil unabdingbar!
        /// </summary>
        protected override void UpdateData()
        {
        }

        /// <summary>
        /// Per key: clone it, apply each checked setting allowed for its type, and validate. Valid
        /// keys of the active module are updated at once; the others are queued. Keys that fail
        /// validation are skipped without a message.
        /// </summary>
        public override bool SaveData()
        {
            int actModulNr = GetDataLoader().GetActModule().ModulNr;
            List<TapKey> tempTapKeys = new List<TapKey>();
            List<Key> tempKeys = new List<Key>();
            
            foreach (Key keySrc in keys)
            {
                Key item = Key.Clone(keySrc);
                #region TAP
                // The start/stop setting lives on the tap key, not on the key, so it is saved
                // separately.
                if (item.Type == KeyTypeEnum.TAP && chkbxEditStartStoppVerhalten.Checked)
                {
                    TapKey tapKey = TapKey.Clone(tapKeyCtl.GetTapKey(item));
                    if (tapKey != null)
                    {
                        tapKey.StartStopBehaviour = (StartStopBehaviourEnum)FormUtils.GetDrpValue(drpStartStopBehaviour, (int)tapKey.StartStopBehaviour);

                        // The tap key is stored even if the key itself later fails KeyValidator.
                        if (new Validater.TapKeyValidator().IsValid(tapKey))
                        {
                            if (tapKey.Key.ModuleNr == actModulNr)
                            {
                                tapKeyCtl.Update(tapKey, tapKey.DBKey);
                            }
                            else
                            {
                                tempTapKeys.Add(tapKey);
                            }
                        }
                    }
                }
                #endregion

                // Devices take the restriction only when the device is found and runs in
                // KEY_NO_WAITER mode. Every other key type always takes it.
                if (chkbxEditRestrictions.Checked)
                {
                    if (item.Type == KeyTypeEnum.DEVICE)
                    {
                        Device device = GetDataLoader().GetDeviceCtl().GetDevice(item);
                        if (device != null && device.Mode == DeviceEntryOperatingModeEnum.KEY_NO_WAITER)
                        {
                            item.Restrictions = FormUtils.GetDrpValue(drpRestrictions, item.Restrictions);
                        }
                    }
                    else
                    {
                        item.Restrictions = FormUtils.GetDrpValue(drpRestrictions, item.Restrictions);
                    }
                }

                #region modulweite Einstellungen
                // Credit automode applies directly to these four types; devices are handled below.
                if (item.Type == KeyTypeEnum.MODULE || item.Type == KeyTypeEnum.TAPPOOL || item.Type == KeyTypeEnum.TAP || item.Type == KeyTypeEnum.CONTAINER)
                {
                    if (chkbxEditKreditPermanent.Checked)
                    {
                        item.CreditAutomode = (CreditAutomodeEnum)FormUtils.GetDrpValue(drpKreditPermanent, (int)item.CreditAutomode);
                    }
                }

                // A device takes credit automode only in the two NO_KEY modes; a device that is
                // not found is left unchanged.
                if (item.Type == KeyTypeEnum.DEVICE && chkbxEditKreditPermanent.Checked)
                {
                    Device device = GetDataLoader().GetDeviceCtl().GetDevice(item);
                    if (device != null)
                    {
                        if (device.Mode == DeviceEntryOperatingModeEnum.NO_KEY_NO_WAITER
                           || device.Mode == DeviceEntryOperatingModeEnum.NO_KEY_WITH_WAITER
                        )
                        {
                            item.CreditAutomode = (CreditAutomodeEnum)FormUtils.GetDrpValue(drpKreditPermanent, (int)item.CreditAutomode);
                        }
                    }
                }
                #endregion

                // These yes/no settings apply to every key type.
                if (chkbxEditStaffAllowed.Checked)
                {
                    item.StaffAllowed = drpStaffAllowed.SelectedIndex == 0;
                }

                if (chkbxEditBreakfastAllowed.Checked)
                {
                    item.BreakfastAllowed = drpBreakfastAllowed.SelectedIndex == 0;
                }
                if (chkbxEditBreakfastMode.Checked)
                {
                    item.BreakfastMode = drpBreakfastMode.SelectedIndex == 0;
                }

                // Permanent debit applies only to tap pools and taps.
                if (item.Type == KeyTypeEnum.TAPPOOL || item.Type == KeyTypeEnum.TAP)
                {
                    if (chkbxEditDebitPermanent.Checked)
                    {
                        int value = FormUtils.GetDrpValue(drpDebitPermanent);
                        // 0 clears both flags. 1 sets active and clears allowed. 2 sets only allowed,
                        // leaving active as it was.
                        if (value == 0)
                        {
                            item.PermanentDebitActive = false;
                            item.PermanentDebitAllowed = false;
                        }
                        if (value == 1)
                        {
                            item.PermanentDebitActive = true;
                            item.PermanentDebitAllowed = false;
                        }
                        if (value == 2)
                        {
                            item.PermanentDebitAllowed = true;
                        }

                        // The pause is written whenever the checkbox is ticked, whatever option is
                        // selected, including 0. The conversion fits because the field is bounded
                        // to the int range.
                        item.DebitPermPauseMs = Convert.ToInt32(nmDebitPermanent.Value);
                    }
                }
                // The module number decides the path: the current module is written through
                // keyCtl, and other modules are batched.
                if (new Validater.KeyValidator().IsValid(item))
                {
                    if (item.ModuleNr == actModulNr)
                    {
                        keyCtl.Update(item, item.DBKey);
                    }
                    else
                    {
                        tempKeys.Add(item);
                    }
                }
            }
            // Tap keys of other modules are passed before keys, in one call each, even when the
            // lists are empty.
            GetDataLoader().GetDomainManager().UpdateDomainTapKeys(tempTapKeys);
            GetDataLoader().GetDomainManager().UpdateDomainKeys(tempKeys);
            // The result is always true; validation failures do not change it.
            return true;
        }

        /// <summary>
        /// The value is compared with all three targets independently, and a value matching none of
        /// them is not counted. Example: value 1 with targets 0, 1, 2 increments only countB.
        /// </summary>
        private void CountABC(int value, int valA, int valB, int valC, ref int countA, ref int countB, ref int countC)
        {
            if (value == valA)
            {
                ++countA;
            }
            if (value == valB)
            {
                ++countB;
            }
            if (value == valC)
            {
                ++countC;
            }
        }

        /// <summary>
        /// Needs a strict maximum. Example: counts 4, 1, 0 return valA. Any tie for the top, and
        /// the all-zero case, fall through to valC.
        /// </summary>
        private int GetMaxCount(int valA, int valB, int valC, int countA, int countB, int countC)
        {
            if (countA > countB && countA > countC)
                return valA;

            if (countB > countC && countB > countA)
                return valB;

            return valC;

        }

        /// <summary>
        /// Returns true when at least two counters are zero, so at most one of the values occurred.
        /// This includes the case of no keys at all. Example: 0, 3, 0 gives true; 1, 2, 0 gives
        /// false.
        /// </summary>
        private bool OnlyOneResult(int countA, int countB, int countC)
        {
            // AB
            if (countA == 0 && countB == 0)
                return true;
            // BC
            if (countB == 0 && countC == 0)
                return true;
            // CA
            if (countC == 0 && countA == 0)
                return true;

            return false;
        }

        /// <summary>
        /// Each edit checkbox enables its own dropdown. SaveData reads the checkbox, not the
        /// enabled state.
        /// </summary>
        private void ChkbxEditStartStoppVerhalten_CheckedChanged(object sender, EventArgs e)
        {
            drpStartStopBehaviour.Enabled = chkbxEditStartStoppVerhalten.Checked;
        }

        private void ChkbxEditRestrictions_CheckedChanged(object sender, EventArgs e)
        {
            drpRestrictions.Enabled = chkbxEditRestrictions.Checked;
        }

        private void ChkbxEditKreditPermanent_CheckedChanged(object sender, EventArgs e)
        {
            drpKreditPermanent.Enabled = chkbxEditKreditPermanent.Checked;
        }

        private void ChkbxEditStaffAllowed_CheckedChanged(object sender, EventArgs e)
        {
            drpStaffAllowed.Enabled = chkbxEditStaffAllowed.Checked;
        }

        private void ChkbxEditBreakfastAllowed_CheckedChanged(object sender, EventArgs e)
        {
            drpBreakfastAllowed.Enabled = chkbxEditBreakfastAllowed.Checked;
        }

        private void ChkbxEditBreakfastMode_CheckedChanged(object sender, EventArgs e)
        {
            drpBreakfastMode.Enabled = chkbxEditBreakfastMode.Checked;
        }
        private void ChkEditDebitPermanent_CheckedChanged(object sender, EventArgs e)
        {
            drpDebitPermanent.Enabled = chkbxEditDebitPermanent.Checked;
        }

        /// <summary>
        /// Runs whenever the selection changes, including during FillDrpDebitPermanent. The pause
        /// field is hidden only for NOT_ACTIVE and shown for both active and allowed.
        /// </summary>
        private void DrpDebitPermanent_SelectedIndexChanged(object sender, EventArgs e)
        {
            DebitPermanentEnum val = (DebitPermanentEnum)FormUtils.GetDrpValue(drpDebitPermanent);
            
            SetNmDebitPermanetVisible(val != DebitPermanentEnum.NOT_ACTIVE);
        }
    }//ec
}//en
