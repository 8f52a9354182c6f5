/*
 * Shows a checklist of the key types offered by KeyFilter.GetSelectableTypes and mirrors the check
 * marks into KeyFilter's type selection. The constructor builds the list, clears every mark, then
 * checks each item whose Id matches a type in KeyFilter.FilterType. It sets init during this so
 * that no FilterChangedType is raised. Later single check changes call SetFilterKeyType and raise
 * the event. The All and None buttons change every item under filterModuleChgAll and raise the
 * event once at the end. The close picture hides the panel supplied by the host.
 */
using System;
using System.Windows.Forms;

using ObsaTra.Model;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare
{
    public partial class UcKeyFilterType : SmartUserControl
    {
        public KeyFilter KeyFilter { get; }

        private bool filterModuleChgAll;

        public event EventHandler FilterChangedType;
        protected virtual void OnFilterChangedType(EventArgs e)
        {
            FilterChangedType?.Invoke(this, e);
        }

        /// <summary>
        /// Being readonly, this can only be set in the constructor; after construction it stays
        /// false, so every later check change raises FilterChangedType.
        /// </summary>
        private readonly bool init;
        private readonly Panel MyPanel;
        public UcKeyFilterType(Panel myPanel, KeyFilter keyFilter, bool showClose = true)
        {
            InitializeComponent();
            MyPanel = myPanel;
            KeyFilter = keyFilter;

            this.pbxClose.Visible = showClose;

            init = true;
            CrtFilterType();
            for (int i = 0; i < chklstbxType.Items.Count; i++)
            {
                chklstbxType.SetItemChecked(i, false);
            }
            // Each filtered type is matched against every item's Id, so a type that is not
            // selectable checks nothing.
            foreach (KeyTypeEnum type in keyFilter.FilterType)
            {
                for (int i = 0; i < chklstbxType.Items.Count; i++)
                {
                    if ((KeyTypeEnum)(chklstbxType.Items[i] as SelectorItem).Id == type)
                    {
                        chklstbxType.SetItemChecked(i, true);
                    }
                }
            }
            init = false;
        }

        private void CrtFilterType()
        {
            Selector sType = new Selector();
            foreach (KeyTypeEnum type in KeyFilter.GetSelectableTypes())
            {
                // The enum value is stored as the item's Id and cast back to KeyTypeEnum in the
                // handlers; the display text comes from Util.EnumTranslate.
                sType.Add(new SelectorItem(Util.EnumTranslate(type), (int)type));
            }
            chklstbxType.Items.Clear();
            chklstbxType.Items.AddRange(sType.GetSelectors());
            chklstbxType.DisplayMember = sType.DisplayMember;
        }

        private void ChklstbxModul_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!filterModuleChgAll)
            {
                KeyTypeEnum type = (KeyTypeEnum)(chklstbxType.Items[e.Index] as SelectorItem).Id;
                // NewValue is used because ItemCheck fires before the new state is applied.
                if (e.NewValue == CheckState.Checked)
                {
                    KeyFilter.SetFilterKeyType(type, true);
                }
                else
                {
                    KeyFilter.SetFilterKeyType(type, false);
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
            for (int i = 0; i < chklstbxType.Items.Count; i++)
            {
                // ItemCheck is suppressed here by filterModuleChgAll, so the filter is set
                // explicitly and a single event is raised after the loop.
                chklstbxType.SetItemChecked(i, true);
                KeyTypeEnum type = (KeyTypeEnum)(chklstbxType.Items[i] as SelectorItem).Id;
                KeyFilter.SetFilterKeyType(type, true);
            }
            filterModuleChgAll = false;
            OnFilterChangedType(EventArgs.Empty);
        }

        private void BtnNoType_Click(object sender, EventArgs e)
        {
            filterModuleChgAll = true;
            for (int i = 0; i < chklstbxType.Items.Count; i++)
            {
                chklstbxType.SetItemChecked(i, false);
                KeyTypeEnum type = (KeyTypeEnum)(chklstbxType.Items[i] as SelectorItem).Id;
                KeyFilter.SetFilterKeyType(type, false);
            }
            filterModuleChgAll = false;
            OnFilterChangedType(EventArgs.Empty);
        }

        public bool IsFilterTypeOn()
        {
            return KeyFilter.IsFilterTypeOn();
        }

        private void PbxClose_Click(object sender, EventArgs e)
        {
            MyPanel.Visible = false;
        }
    }
}
