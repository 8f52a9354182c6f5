/*
 * Shows a fixed list of seven key types as checked items. Each tick or untick writes that type
 * into the shared KeyFilter and then raises FilterChangedType. The constructor fills the list with
 * every type checked, so the filter starts out holding all seven. The Alle/Keine buttons suspend
 * the per-item handler with filterModuleChgAll, update the filter themselves and send a single
 * event. IsAllChecked compares the filter's type count with the list's item count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare.Auswahllisten
{
    public partial class UcKeyFilterType : SmartUserControl
    {
        /// <summary>
        /// While true, ItemCheck skips its work because the bulk handlers write keyFilter
        /// themselves.
        /// </summary>
        private bool filterModuleChgAll = false;
        /// <summary>
        /// Set only while CrtFilterType runs, which suppresses FilterChangedType for the initial
        /// checks.
        /// </summary>
        private bool init = false;

        /// <summary>
        /// Key Filter
        /// </summary>
        private KeyFilter keyFilter;
        private Panel myPanel;

        public event EventHandler FilterChangedType;

        protected virtual void OnFilterChangedType(EventArgs e)
        {
            FilterChangedType?.Invoke(this, e);
        }

        public UcKeyFilterType(KeyFilter keyFilter, Panel myPanel)
        {
            InitializeComponent();

            this.keyFilter = keyFilter;
            this.myPanel = myPanel;

            // Runs inside the constructor, so no handler can be attached yet. The list still
            // pushes every type into keyFilter as checked.
            CrtFilterType();
        }

        private void CrtFilterType()
        {
            init = true;
            Selector selectorType = new Selector();
            // Each item keeps the enum's int as Id, which the handlers cast back to KeyTypeEnum;
            // Tag stays null.
            selectorType.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.DEVICE), (int)KeyTypeEnum.DEVICE, null));
            selectorType.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.MODULE), (int)KeyTypeEnum.MODULE, null));
            selectorType.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.TAPPOOL), (int)KeyTypeEnum.TAPPOOL, null));
            selectorType.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.TAP), (int)KeyTypeEnum.TAP, null));
            selectorType.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.POURER), (int)KeyTypeEnum.POURER, null));
            selectorType.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.PIECES), (int)KeyTypeEnum.PIECES, null));
            selectorType.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.CONTAINER), (int)KeyTypeEnum.CONTAINER, null));

            this.chklstbxType.Items.Clear();
            this.chklstbxType.Items.AddRange(selectorType.GetSelectors());
            this.chklstbxType.DisplayMember = selectorType.DisplayMember;

            for (int i = 0; i < this.chklstbxType.Items.Count; i++)
            {
                this.chklstbxType.SetItemChecked(i, true);
            }

            init = false;
        }

        /// <summary>
        /// Änderung einer Auswahl in der Filter Liste
        /// </summary>
        private void ChklstbxModul_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!filterModuleChgAll)
            {
                // e.NewValue is the pending state; at this point the list itself still shows the
                // old one.
                KeyTypeEnum keyTypeEnum = (KeyTypeEnum)(this.chklstbxType.Items[e.Index] as SelectorItem).Id;
                if (e.NewValue == CheckState.Checked)
                {
                    // Item checked
                    keyFilter.SetFilterKeyType(keyTypeEnum, true);
                }
                else
                {
                    // Item unchecked
                    keyFilter.SetFilterKeyType(keyTypeEnum, false);
                }

                if (!init)
                {
                    OnFilterChangedType(EventArgs.Empty);
                }
            }
        }

        private void BtnAllType_Click(object sender, EventArgs e)
        {
            filterModuleChgAll = true;
            for (int i = 0; i < this.chklstbxType.Items.Count; i++)
            {
                // ItemCheck ignores this while filterModuleChgAll is true, so the next lines
                // update keyFilter.
                this.chklstbxType.SetItemChecked(i, true);

                KeyTypeEnum keyTypeEnum = (KeyTypeEnum)(this.chklstbxType.Items[i] as SelectorItem).Id;
                keyFilter.SetFilterKeyType(keyTypeEnum, true);
            }
            filterModuleChgAll = false;

            // Sends one event for the whole bulk change.
            OnFilterChangedType(EventArgs.Empty);
        }

        private void BtnNoType_Click(object sender, EventArgs e)
        {
            filterModuleChgAll = true;
            for (int i = 0; i < this.chklstbxType.Items.Count; i++)
            {
                this.chklstbxType.SetItemChecked(i, false);

                KeyTypeEnum keyTypeEnum = (KeyTypeEnum)(this.chklstbxType.Items[i] as SelectorItem).Id;
                keyFilter.SetFilterKeyType(keyTypeEnum, false);
            }
            filterModuleChgAll = false;

            OnFilterChangedType(EventArgs.Empty);
        }

        /// <summary>
        /// Prüft, ob alle Typen selektiert sind
        /// </summary>
        /// <returns>True = Alle selektiert</returns>
        public bool IsAllChecked()
        {
            // With all seven types in the filter and seven items listed, this returns true.
            if (keyFilter.FilterType.Count == chklstbxType.Items.Count)
            {
                return true;
            }

            return false;
        }

        private void PbxClose_Click(object sender, EventArgs e)
        {
            // Hides the host panel passed to the constructor, not this control.
            myPanel.Visible = false;
        }
    }
}
