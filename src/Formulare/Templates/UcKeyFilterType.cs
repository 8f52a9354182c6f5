/*
 * Offers the fixed key types as checkboxes and writes each check change into a shared KeyFilter,
 * then raises FilterChangedType so the host can refilter. The constructor builds the list and
 * checks every type; the init flag keeps these initial checks from raising the event while still
 * enabling each type in the filter. The All and None buttons set filterModuleChgAll so the
 * per-item handler ignores their SetItemChecked calls while they update the filter directly and
 * raise the event once.
 */
using System;
using System.Windows.Forms;

using ObsaTra.Model;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare.Templates {
    public partial class UcKeyFilterType : SmartUserControl {
        /// <summary>
        /// True while All or None runs, making the ItemCheck handler skip.
        /// </summary>
        private bool filterModuleChgAll = false;
        /// <summary>
        /// True only inside CrtFilterType, so the initial checks update the filter without raising
        /// FilterChangedType.
        /// </summary>
        private bool init = false;
        private KeyFilter keyFilter = null;
        private Panel myPanel = null;

        public event EventHandler FilterChangedType;

        protected virtual void OnFilterChangedType(EventArgs e) {
            FilterChangedType?.Invoke(this, e);
        }

        public UcKeyFilterType (KeyFilter keyFilter, Panel myPanel) {
            this.InitializeComponent();

            this.keyFilter = keyFilter;
            this.myPanel = myPanel;

            this.CrtFilterType();
        }

        /// <summary>
        /// Each item's Id is the integer value of its KeyTypeEnum member, which the handlers cast
        /// back; seven items are added and all are checked, enabling each type in keyFilter via the
        /// ItemCheck handler.
        /// </summary>
        private void CrtFilterType () {
            this.init = true;
            Selector typeSelector = new Selector();

            typeSelector.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.DEVICE), (int)KeyTypeEnum.DEVICE, null));
            typeSelector.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.MODULE), (int)KeyTypeEnum.MODULE, null));
            typeSelector.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.TAPPOOL), (int)KeyTypeEnum.TAPPOOL, null));
            typeSelector.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.TAP), (int)KeyTypeEnum.TAP, null));
            typeSelector.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.POURER), (int)KeyTypeEnum.POURER, null));
            typeSelector.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.PIECES), (int)KeyTypeEnum.PIECES, null));
            typeSelector.Add(new SelectorItem(Util.EnumTranslate(KeyTypeEnum.CONTAINER), (int)KeyTypeEnum.CONTAINER, null));

            this.chklstbxType.Items.Clear();
            this.chklstbxType.Items.AddRange(typeSelector.GetSelectors());
            this.chklstbxType.DisplayMember = typeSelector.DisplayMember;

            for (int i = 0; i < this.chklstbxType.Items.Count; i++) {
                this.chklstbxType.SetItemChecked(i, true);
            }
            this.init = false;
        }

        /// <summary>
        /// ItemCheck fires before the box changes, so e.NewValue is the state being set.
        /// </summary>
        private void ChklstbxModul_ItemCheck (object sender, ItemCheckEventArgs e) {
            if (!this.filterModuleChgAll) {
                SelectorItem l = (this.chklstbxType.Items[e.Index] as SelectorItem);
                KeyTypeEnum keyType = (KeyTypeEnum)l.Id;
                if (e.NewValue == CheckState.Checked) {
                    this.keyFilter.SetFilterKeyType(keyType, true);
                } else {
                    this.keyFilter.SetFilterKeyType(keyType, false);
                }
                if (!this.init) {
                    this.OnFilterChangedType(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Checks and enables every type directly, then raises one change event for the whole
        /// batch.
        /// </summary>
        private void BtnAllType_Click (object sender, EventArgs e) {
            this.filterModuleChgAll = true;
            for (int i = 0; i < this.chklstbxType.Items.Count; i++) {
                this.chklstbxType.SetItemChecked(i, true);

                SelectorItem l = (this.chklstbxType.Items[i] as SelectorItem);
                KeyTypeEnum keyType = (KeyTypeEnum)l.Id;
                this.keyFilter.SetFilterKeyType(keyType, true);
            }
            this.filterModuleChgAll = false;
            this.OnFilterChangedType(EventArgs.Empty);
        }

        private void BtnNoType_Click (object sender, EventArgs e) {
            this.filterModuleChgAll = true;
            for (int i = 0; i < this.chklstbxType.Items.Count; i++) {
                this.chklstbxType.SetItemChecked(i, false);
                SelectorItem l = (this.chklstbxType.Items[i] as SelectorItem);
                KeyTypeEnum keyType = (KeyTypeEnum)l.Id;
                this.keyFilter.SetFilterKeyType(keyType, false);
            }
            this.filterModuleChgAll = false;
            this.OnFilterChangedType(EventArgs.Empty);
        }

        /// <summary>
        /// With all seven types enabled, FilterType.Count equals the seven list items and this
        /// returns true.
        /// </summary>
        public bool IsAllChecked () {
            return this.keyFilter.FilterType.Count == this.chklstbxType.Items.Count;
        }

        /// <summary>
        /// Hides the host panel that holds this control.
        /// </summary>
        private void PbxClose_Click (object sender, EventArgs e) {
            this.myPanel.Visible = false;
        }

    }
}
