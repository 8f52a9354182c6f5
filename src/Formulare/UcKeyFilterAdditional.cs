/*
 * Shows fourteen optional key-attribute filters, each a check box paired with a drop-down, and
 * keeps them in step with the AttributeFilters of a KeyFilter handed in by the caller. The
 * constructor first fills the drop-downs and ticks boxes from the filter's current state, while
 * the initActive flag stops the change handlers from writing anything back. After that, every
 * check-box toggle, drop-down selection or All/None click runs SetAllFilter, which rewrites all
 * fourteen attribute filters from the controls and then raises FilterChangedAdditional once. The
 * close image does not dispose the control; it only hides the host panel passed to the
 * constructor.
 */
using System.Windows.Forms;
using System;
using ObsaTra.Model;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare
{
    public partial class UcKeyFilterAdditional : SmartUserControl
    {
        /// <summary>
        /// Host panel supplied by the caller; the close image hides it rather than removing this
        /// control, so the caller can show it again later.
        /// </summary>
        private readonly Panel MyPanel;
        /// <summary>
        /// While true, SetAllFilter returns at once, so programmatic changes to check boxes and
        /// drop-downs neither overwrite KeyFilter nor raise FilterChangedAdditional; set around the
        /// constructor's initial fill and the bulk All/None resets.
        /// </summary>
        private bool initActive;

        /// <summary>
        /// The same instance the caller passed in; SetAllFilter changes its AttributeFilters in
        /// place, so the caller sees the new state without any copy being returned.
        /// </summary>
        public KeyFilter KeyFilter { get; }

        /// <summary>
        /// Raised once at the end of every SetAllFilter run that is not suppressed by initActive,
        /// after all attribute filters have been updated.
        /// </summary>
        public event EventHandler FilterChangedAdditional;

        protected virtual void OnFilterChangedAdditional(EventArgs e)
        {
            // The null-conditional call makes raising the event harmless when nobody has
            // subscribed.
            FilterChangedAdditional?.Invoke(this, e);
        }

        public UcKeyFilterAdditional(Panel myPanel, KeyFilter keyFilter, bool showClose = true)
        {
            // Must run first, because every later step reads or writes the designer-created
            // controls.
            InitializeComponent();

            MyPanel = myPanel;
            KeyFilter = keyFilter;
            // Passing showClose false hides the close image, so the user has no way from this
            // control to hide the host panel.
            pbxClose.Visible = showClose;
            // Replaces the designer placeholder captions with translated texts before anything
            // else is shown.
            TranslateComponent();
            // Suppression covers both the reset and the fill, because ticking boxes and selecting
            // items below fires the handlers that would otherwise call SetAllFilter.
            initActive = true;
            // All boxes start unchecked by default, so this unchecking raises no CheckedChanged;
            // the explicit Enabled = false inside ResettAdditionalFilter is what greys out every
            // drop-down.
            ResettAdditionalFilter(false);
            InitUc(keyFilter);
            // From here on, user changes flow into KeyFilter through SetAllFilter.
            initActive = false;
        }

        /// <summary>
        /// Fills each drop-down with its choices, then, only for attribute filters that are already
        /// active, ticks the box and selects the stored value. Ticking comes before selecting so
        /// the CheckedChanged handler has already enabled the matching drop-down.
        /// </summary>
        private void InitUc(KeyFilter keyFilter)
        {
            // Start/stop behaviour choices come from a dedicated selector type rather than from
            // the generic enum-based selector used for restrictions.
            Selector selector = new SelectorStartStopBehaviour();
            cmbxStartStopBehaviourFilter.Items.Clear();
            cmbxStartStopBehaviourFilter.Items.AddRange(selector.GetSelectors());
            cmbxStartStopBehaviourFilter.DisplayMember = selector.DisplayMember;

            // An inactive filter leaves the box unchecked and the drop-down with no selection and
            // disabled.
            if (keyFilter.AttributeFilters.StartStopBehaviour.IsActive)
            {
                chkStartStopBehaviourFilter.Checked = true;
                cmbxStartStopBehaviourFilter.SetDrpValueEnum(keyFilter.AttributeFilters.StartStopBehaviour.Value);
            }

            // Restriction choices are built from every value of the enum type, unlike credit
            // automode and debit permanent, whose lists depend on the version.
            selector = new Selector(typeof(TastenfreigabeEnum));
            cmbxRestrictionFilter.Items.Clear();
            cmbxRestrictionFilter.Items.AddRange(selector.GetSelectors());
            cmbxRestrictionFilter.DisplayMember = selector.DisplayMember;

            if (keyFilter.AttributeFilters.Restriction.IsActive)
            {
                chkRestrictionFilter.Checked = true;
                cmbxRestrictionFilter.SetDrpValueEnum(keyFilter.AttributeFilters.Restriction.Value);
            }

            // The credit automode list is version-dependent; see CrtSelectorCreditAutomode.
            selector = CrtSelectorCreditAutomode();
            cmbxCreditAutomodeFilter.Items.Clear();
            cmbxCreditAutomodeFilter.Items.AddRange(selector.GetSelectors());
            cmbxCreditAutomodeFilter.DisplayMember = selector.DisplayMember;

            if (keyFilter.AttributeFilters.CreditAutomode.IsActive)
            {
                chkCreditAutomodeFilter.Checked = true;
                cmbxCreditAutomodeFilter.SetDrpValueEnum(keyFilter.AttributeFilters.CreditAutomode.Value);
            }

            // Yes must stay at index 0 and No at index 1: SetAllFilter turns SelectedIndex == 0
            // into true. The same ordering rule applies to every Yes/No drop-down below.
            cmbxStaffAllowedFilter.Items.Clear();
            cmbxStaffAllowedFilter.Items.Add(Ausgabetexte.Yes);
            cmbxStaffAllowedFilter.Items.Add(Ausgabetexte.No);

            if (keyFilter.AttributeFilters.StaffAllowed.IsActive)
            {
                chkStaffAllowedFilter.Checked = true;
                // A stored value of true selects the Yes text, and false selects No; selecting by
                // the same text object keeps the index mapping consistent with SetAllFilter.
                cmbxStaffAllowedFilter.SelectedItem = keyFilter.AttributeFilters.StaffAllowed.Value == true
                    ? Ausgabetexte.Yes : Ausgabetexte.No;
            }

            cmbxBreakfastAllowedFilter.Items.Clear();
            cmbxBreakfastAllowedFilter.Items.Add(Ausgabetexte.Yes);
            cmbxBreakfastAllowedFilter.Items.Add(Ausgabetexte.No);

            if (keyFilter.AttributeFilters.BreakfastAllowed.IsActive)
            {
                chkBreakfastAllowedFilter.Checked = true;
                cmbxBreakfastAllowedFilter.SelectedItem = keyFilter.AttributeFilters.BreakfastAllowed.Value == true
                    ? Ausgabetexte.Yes : Ausgabetexte.No;
            }

            cmbxBreakfastModeFilter.Items.Clear();
            cmbxBreakfastModeFilter.Items.Add(Ausgabetexte.Yes);
            cmbxBreakfastModeFilter.Items.Add(Ausgabetexte.No);

            if (keyFilter.AttributeFilters.BreakfastMode.IsActive)
            {
                chkBreakfastModeFilter.Checked = true;
                cmbxBreakfastModeFilter.SelectedItem = keyFilter.AttributeFilters.BreakfastMode.Value == true
                    ? Ausgabetexte.Yes : Ausgabetexte.No;
            }

            // The debit permanent list is version-dependent; see CrtSelecttorDebitPermanent.
            selector = CrtSelecttorDebitPermanent();
            cmbxDebitPermanentFilter.Items.Clear();
            cmbxDebitPermanentFilter.Items.AddRange(selector.GetSelectors());
            cmbxDebitPermanentFilter.DisplayMember = selector.DisplayMember;

            if (keyFilter.AttributeFilters.DebitPermanent.IsActive)
            {
                chkDebitPermanentFilter.Checked = true;
                cmbxDebitPermanentFilter.SetDrpValueEnum(keyFilter.AttributeFilters.DebitPermanent.Value);
            }

            cmbxUserDisallowedFilter.Items.Clear();
            cmbxUserDisallowedFilter.Items.Add(Ausgabetexte.Yes);
            cmbxUserDisallowedFilter.Items.Add(Ausgabetexte.No);

            if (keyFilter.AttributeFilters.UserDisallowed.IsActive)
            {
                chkUserDisallowedFilter.Checked = true;
                cmbxUserDisallowedFilter.SelectedItem = keyFilter.AttributeFilters.UserDisallowed.Value == true ? Ausgabetexte.Yes : Ausgabetexte.No;
            }

            cmbxManagerDisallowedFilter.Items.Clear();
            cmbxManagerDisallowedFilter.Items.Add(Ausgabetexte.Yes);
            cmbxManagerDisallowedFilter.Items.Add(Ausgabetexte.No);

            if (keyFilter.AttributeFilters.ManagerDisallowed.IsActive)
            {
                chkManagerDisallowedFilter.Checked = true;
                cmbxManagerDisallowedFilter.SelectedItem = keyFilter.AttributeFilters.ManagerDisallowed.Value == true ? Ausgabetexte.Yes : Ausgabetexte.No;
            }

            cmbxCleaningDisallowedFilter.Items.Clear();
            cmbxCleaningDisallowedFilter.Items.Add(Ausgabetexte.Yes);
            cmbxCleaningDisallowedFilter.Items.Add(Ausgabetexte.No);

            if (keyFilter.AttributeFilters.CleaningDisallowed.IsActive)
            {
                chkCleaningDisallowedFilter.Checked = true;
                cmbxCleaningDisallowedFilter.SelectedItem = keyFilter.AttributeFilters.CleaningDisallowed.Value == true
                    ? Ausgabetexte.Yes : Ausgabetexte.No;
            }

            cmbxPredrawWaiterDisallowedFilter.Items.Clear();
            cmbxPredrawWaiterDisallowedFilter.Items.Add(Ausgabetexte.Yes);
            cmbxPredrawWaiterDisallowedFilter.Items.Add(Ausgabetexte.No);

            if (keyFilter.AttributeFilters.PredrawWaiterDisallowed.IsActive)
            {
                chkPredrawWaiterDisallowedFilter.Checked = true;
                cmbxPredrawWaiterDisallowedFilter.SelectedItem = keyFilter.AttributeFilters.PredrawWaiterDisallowed.Value == true
                    ? Ausgabetexte.Yes : Ausgabetexte.No;
            }

            cmbxDebitWaiterDisallowedFilter.Items.Clear();
            cmbxDebitWaiterDisallowedFilter.Items.Add(Ausgabetexte.Yes);
            cmbxDebitWaiterDisallowedFilter.Items.Add(Ausgabetexte.No);

            if (keyFilter.AttributeFilters.DebitWaiterDisallowed.IsActive)
            {
                chkDebitWaiterDisallowedFilter.Checked = true;
                cmbxDebitWaiterDisallowedFilter.SelectedItem = keyFilter.AttributeFilters.DebitWaiterDisallowed.Value == true
                    ? Ausgabetexte.Yes : Ausgabetexte.No;
            }

            cmbxSelfServiceDefaultDisallowedFilter.Items.Clear();
            cmbxSelfServiceDefaultDisallowedFilter.Items.Add(Ausgabetexte.Yes);
            cmbxSelfServiceDefaultDisallowedFilter.Items.Add(Ausgabetexte.No);

            if (keyFilter.AttributeFilters.SelfServiceDefaultDisallowed.IsActive)
            {
                chkSelfServiceDefaultDisallowedFilter.Checked = true;
                cmbxSelfServiceDefaultDisallowedFilter.SelectedItem = keyFilter.AttributeFilters.SelfServiceDefaultDisallowed.Value == true
                    ? Ausgabetexte.Yes : Ausgabetexte.No;
            }

            cmbxSelfServiceNotDefaultDisallowedFilter.Items.Clear();
            cmbxSelfServiceNotDefaultDisallowedFilter.Items.Add(Ausgabetexte.Yes);
            cmbxSelfServiceNotDefaultDisallowedFilter.Items.Add(Ausgabetexte.No);

            if (keyFilter.AttributeFilters.SelfServiceNotDefaultDisallowed.IsActive)
            {
                chkSelfServiceNotDefaultDisallowedFilter.Checked = true;
                cmbxSelfServiceNotDefaultDisallowedFilter.SelectedItem = keyFilter.AttributeFilters.SelfServiceNotDefaultDisallowed.Value == true
                    ? Ausgabetexte.Yes : Ausgabetexte.No;
            }
        }

        /// <summary>
        /// Only check-box captions are translated; drop-down entries get their texts from the
        /// selectors or from the Yes/No texts.
        /// </summary>
        private void TranslateComponent()
        {
            chkStartStopBehaviourFilter.Text = Ausgabetexte.StartStopBehaviour;
            chkRestrictionFilter.Text = Ausgabetexte.Restrictions;
            chkCreditAutomodeFilter.Text = Ausgabetexte.CreditAutomode;
            chkDebitPermanentFilter.Text = Ausgabetexte.DebitPermanent;
            chkStaffAllowedFilter.Text = Ausgabetexte.StaffAllowed;
            chkBreakfastAllowedFilter.Text = Ausgabetexte.BreakfastAllowed;
            chkBreakfastModeFilter.Text = Ausgabetexte.BreakfastMode;
            chkUserDisallowedFilter.Text = Ausgabetexte.UserDisallowed;
            chkPredrawWaiterDisallowedFilter.Text = Ausgabetexte.PredrawWaiterDisallowed;
            chkCleaningDisallowedFilter.Text = Ausgabetexte.CleaningDisallowed;
            chkManagerDisallowedFilter.Text = Ausgabetexte.ManagerDisallowed;
            chkDebitWaiterDisallowedFilter.Text = Ausgabetexte.DebitWaiterDisallowed;
            chkSelfServiceDefaultDisallowedFilter.Text = Ausgabetexte.SelfServiceDefaultDisallowed;
            chkSelfServiceNotDefaultDisallowedFilter.Text = Ausgabetexte.SelfServiceNotDefaultDisallowed;
        }

        /// <summary>
        /// Offers only the credit automode values that MuxKey lists as available for the major
        /// version reported by the data loader. Each item carries the enum's integer value, and
        /// GetDrpValueEnum reads that value back in SetAllFilter.
        /// </summary>
        private Selector CrtSelectorCreditAutomode()
        {
            var selector = new Selector();
            foreach (CreditAutomodeEnum creditAutomode in MuxKey.GetAvailableCreditAutomodeValues(GetDataLoader().GetMajorVersion()))
            {
                selector.Add(new SelectorItem(creditAutomode.EnumTranslate(), (int)creditAutomode));
            }
            return selector;
        }

        /// <summary>
        /// Same scheme as CrtSelectorCreditAutomode, applied to debit permanent values.
        /// </summary>
        private Selector CrtSelecttorDebitPermanent()
        {
            var selector = new Selector();
            foreach (DebitPermanentEnum debitPermanent in MuxKey.GetAvailableDebitPermanentValues(GetDataLoader().GetMajorVersion()))
            {
                selector.Add(new SelectorItem(debitPermanent.EnumTranslate(), (int)debitPermanent));
            }
            return selector;
        }

        /// <summary>
        /// Ticks every box and enables every drop-down with the handlers suppressed, then writes
        /// the result back once. A ticked box whose drop-down has nothing selected still clears its
        /// filter in SetAllFilter, so clicking this button activates only those filters that
        /// already have a value chosen.
        /// </summary>
        private void BtnAllChecked_Click(object sender, EventArgs e)
        {
            initActive = true;
            ResettAdditionalFilter(true);
            initActive = false;
            SetAllFilter();
        }

        /// <summary>
        /// Unticks and disables everything with the handlers suppressed, then runs SetAllFilter
        /// once, which clears all fourteen attribute filters and raises the change event a single
        /// time.
        /// </summary>
        private void BtnAllUnchecked_Click(object sender, EventArgs e)
        {
            initActive = true;
            ResettAdditionalFilter(false);
            initActive = false;
            SetAllFilter();
        }
  
        /// <summary>
        /// Only hides the host panel; the filter state in KeyFilter stays as it is.
        /// </summary>
        private void PbxClose_Click(object sender, EventArgs e)
        {
            MyPanel.Visible = false;
        }

        /// <summary>
        /// Shared by all fourteen check boxes. The matching drop-down is found by naming
        /// convention: chkRestrictionFilter becomes RestrictionFilter and then
        /// cmbxRestrictionFilter. A renamed control that breaks this pattern is simply not enabled
        /// or disabled.
        /// </summary>
        private void ChkFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox chk)
            {
                // Replace removes every occurrence of "chk", not just the prefix, so the mapping
                // holds only while the rest of the name contains no such text.
                var name = chk.Name.Replace("chk", "");
                var ctrlName = $"cmbx{name}";
                // The search has to be recursive because the drop-downs sit inside the table
                // layout nested in two panels, not directly in this control.
                var ctrlFoundList = Controls.Find(ctrlName, true);
                if (ctrlFoundList.Length > 0)
                {
                    if (ctrlFoundList[0] is ComboBox ctrlFound)
                    {
                        ctrlFound.Enabled = chk.Checked;
                    }
                }
            }

            // Runs on every toggle, including unticking, so the filter for that row is cleared at
            // once.
            SetAllFilter();
        }

        /// <summary>
        /// Sets every drop-down's Enabled state and every box's Checked state to the same value.
        /// Enabled is set explicitly because CheckedChanged does not fire for a box that already
        /// has the target state, so the per-box handler alone would leave some drop-downs out of
        /// step.
        /// </summary>
        private void ResettAdditionalFilter(bool enable)
        {
            cmbxStartStopBehaviourFilter.Enabled = enable;
            cmbxRestrictionFilter.Enabled = enable;
            cmbxCreditAutomodeFilter.Enabled = enable;
            cmbxDebitPermanentFilter.Enabled = enable;
            cmbxStaffAllowedFilter.Enabled = enable;
            cmbxBreakfastAllowedFilter.Enabled = enable;
            cmbxBreakfastModeFilter.Enabled = enable;
            cmbxUserDisallowedFilter.Enabled = enable;
            cmbxPredrawWaiterDisallowedFilter.Enabled = enable;
            cmbxCleaningDisallowedFilter.Enabled = enable;
            cmbxManagerDisallowedFilter.Enabled = enable;
            cmbxDebitWaiterDisallowedFilter.Enabled = enable;
            cmbxSelfServiceDefaultDisallowedFilter.Enabled = enable;
            cmbxSelfServiceNotDefaultDisallowedFilter.Enabled = enable;

            chkStartStopBehaviourFilter.Checked = enable;
            chkRestrictionFilter.Checked = enable;
            chkCreditAutomodeFilter.Checked = enable;
            chkDebitPermanentFilter.Checked = enable;
            chkStaffAllowedFilter.Checked = enable;
            chkBreakfastAllowedFilter.Checked = enable;
            chkBreakfastModeFilter.Checked = enable;
            chkUserDisallowedFilter.Checked = enable;
            chkPredrawWaiterDisallowedFilter.Checked = enable;
            chkCleaningDisallowedFilter.Checked = enable;
            chkManagerDisallowedFilter.Checked = enable;
            chkDebitWaiterDisallowedFilter.Checked = enable;
            chkSelfServiceDefaultDisallowedFilter.Checked = enable;
            chkSelfServiceNotDefaultDisallowedFilter.Checked = enable;
        }

        /// <summary>
        /// Any selection change in any drop-down rewrites the whole filter set, not only the row
        /// that changed.
        /// </summary>
        private void CmbxFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAllFilter();
        }

        /// <summary>
        /// Rebuilds all fourteen attribute filters from the controls on every call, so nothing
        /// depends on which control changed. A filter is set only when its box is ticked and its
        /// drop-down has a selection; in every other case it is cleared.
        /// </summary>
        private void SetAllFilter()
        {
            if (initActive)
                return;

            // Enum-backed rows read the selected item's stored integer back as the enum type.
            if (chkStartStopBehaviourFilter.Checked && cmbxStartStopBehaviourFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.StartStopBehaviour.Set(
                    cmbxStartStopBehaviourFilter.GetDrpValueEnum<StartStopBehaviourEnum>());
            }
            else
            {
                KeyFilter.AttributeFilters.StartStopBehaviour.Clear();
            }

            if (chkRestrictionFilter.Checked && cmbxRestrictionFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.Restriction.Set(
                    cmbxRestrictionFilter.GetDrpValueEnum<TastenfreigabeEnum>());
            }
            else
            {
                KeyFilter.AttributeFilters.Restriction.Clear();
            }

            if (chkCreditAutomodeFilter.Checked && cmbxCreditAutomodeFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.CreditAutomode.Set(
                    cmbxCreditAutomodeFilter.GetDrpValueEnum<CreditAutomodeEnum>());
            }
            else
            {
                KeyFilter.AttributeFilters.CreditAutomode.Clear();
            }

            if (chkDebitPermanentFilter.Checked && cmbxDebitPermanentFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.DebitPermanent.Set(
                    cmbxDebitPermanentFilter.GetDrpValueEnum<DebitPermanentEnum>());
            }
            else
            {
                KeyFilter.AttributeFilters.DebitPermanent.Clear();
            }

            // For Yes/No rows, index 0 (Yes) gives true and index 1 (No) gives false; this depends
            // on the Add order used in InitUc.
            if (chkStaffAllowedFilter.Checked && cmbxStaffAllowedFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.StaffAllowed.Set(cmbxStaffAllowedFilter.SelectedIndex == 0);
            }
            else
            {
                KeyFilter.AttributeFilters.StaffAllowed.Clear();
            }

            if (chkBreakfastAllowedFilter.Checked && cmbxBreakfastAllowedFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.BreakfastAllowed.Set(cmbxBreakfastAllowedFilter.SelectedIndex == 0);
            }
            else
            {
                KeyFilter.AttributeFilters.BreakfastAllowed.Clear();
            }

            if (chkBreakfastModeFilter.Checked && cmbxBreakfastModeFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.BreakfastMode.Set(cmbxBreakfastModeFilter.SelectedIndex == 0);
            }
            else
            {
                KeyFilter.AttributeFilters.BreakfastMode.Clear();
            }

            if (chkUserDisallowedFilter.Checked && cmbxUserDisallowedFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.UserDisallowed.Set(cmbxUserDisallowedFilter.SelectedIndex == 0);
            }
            else
            {
                KeyFilter.AttributeFilters.UserDisallowed.Clear();
            }

            if (chkPredrawWaiterDisallowedFilter.Checked && cmbxPredrawWaiterDisallowedFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.PredrawWaiterDisallowed.Set(cmbxPredrawWaiterDisallowedFilter.SelectedIndex == 0);
            }
            else
            {
                KeyFilter.AttributeFilters.PredrawWaiterDisallowed.Clear();
            }

            if (chkCleaningDisallowedFilter.Checked && cmbxCleaningDisallowedFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.CleaningDisallowed.Set(cmbxCleaningDisallowedFilter.SelectedIndex == 0);
            }
            else
            {
                KeyFilter.AttributeFilters.CleaningDisallowed.Clear();
            }

            if (chkManagerDisallowedFilter.Checked && cmbxManagerDisallowedFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.ManagerDisallowed.Set(cmbxManagerDisallowedFilter.SelectedIndex == 0);
            }
            else
            {
                KeyFilter.AttributeFilters.ManagerDisallowed.Clear();
            }

            if (chkDebitWaiterDisallowedFilter.Checked && cmbxDebitWaiterDisallowedFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.DebitWaiterDisallowed.Set(cmbxDebitWaiterDisallowedFilter.SelectedIndex == 0);
            }
            else
            {
                KeyFilter.AttributeFilters.DebitWaiterDisallowed.Clear();
            }

            if (chkSelfServiceDefaultDisallowedFilter.Checked && cmbxSelfServiceDefaultDisallowedFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.SelfServiceDefaultDisallowed.Set(cmbxSelfServiceDefaultDisallowedFilter.SelectedIndex == 0);
            }
            else
            {
                KeyFilter.AttributeFilters.SelfServiceDefaultDisallowed.Clear();
            }

            if (chkSelfServiceNotDefaultDisallowedFilter.Checked && cmbxSelfServiceNotDefaultDisallowedFilter.SelectedItem != null)
            {
                KeyFilter.AttributeFilters.SelfServiceNotDefaultDisallowed.Set(cmbxSelfServiceNotDefaultDisallowedFilter.SelectedIndex == 0);
            }
            else
            {
                KeyFilter.AttributeFilters.SelfServiceNotDefaultDisallowed.Clear();
            }

            // Raised once after all updates, so subscribers always see a complete, consistent set
            // of attribute filters.
            OnFilterChangedAdditional(EventArgs.Empty);
        }
    }
}
