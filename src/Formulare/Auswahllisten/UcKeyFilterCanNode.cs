/*
 * Shows the CAN nodes as a checked list. Ticking or unticking a node writes its bus id into the
 * shared KeyFilter and then raises FilterChangedCanNode. SetCanNodes fills the list with every
 * node checked while the init flag holds back that event. The Alle/Keine buttons change all items
 * at once with filterModuleChgAll set, so the per-item handler stays out and only one event
 * follows. GetFilterdKeys is a separate text search over keys and does not read the filter.
 */
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten
{
    public partial class UcKeyFilterCanNode : SmartUserControl
    {
        /// <summary>
        /// Raised after a user change to the node selection; not raised while SetCanNodes fills the
        /// list.
        /// </summary>
        public event EventHandler FilterChangedCanNode;

        /// <summary>
        /// While true, ItemCheck skips its work because the bulk button handlers write keyFilter
        /// themselves.
        /// </summary>
        private bool filterModuleChgAll = false;
        /// <summary>
        /// True only during SetCanNodes, so item checks made there still reach keyFilter but raise
        /// no event.
        /// </summary>
        private bool init = false;
        /// <summary>
        /// Number of nodes passed to the last SetCanNodes, which IsAllChecked compares against.
        /// </summary>
        private int filterModuleCount = 0;

        /// <summary>
        /// Key Filter
        /// </summary>
        private KeyFilter keyFilter;
        /// <summary>
        /// Host panel that PbxClose_Click hides.
        /// </summary>
        private Panel myPanel;

        protected virtual void OnFilterChangedCanNode(EventArgs e)
        {
            FilterChangedCanNode?.Invoke(this, e);
        }

        public UcKeyFilterCanNode(KeyFilter keyFilter, Panel myPanel)
        {
            InitializeComponent();

            this.keyFilter = keyFilter;
            this.myPanel = myPanel;
        }

        /// <summary>
        /// Setting init around the fill lets each SetItemChecked that raises ItemCheck write its
        /// bus id into keyFilter without notifying listeners.
        /// </summary>
        internal void SetCanNodes(List<CanNode> canNodes)
        {
            init = true;
            CrtFilterModule(canNodes);
            init = false;
        }

        private void CrtFilterModule(List<CanNode> canNodes)
        {
            Selector selector = new Selector();

            foreach (CanNode canNode in canNodes)
            {
                // Text reads like "12 - description - lock". The node itself is kept as Tag so
                // ItemCheck can read its BusId back.
                selector.Add(new SelectorItem(GetModuleSelectorText(canNode.BusId, canNode.Description, canNode.LockDisplayLock), canNode.BusId, canNode));
            }

            filterModuleCount = canNodes.Count;

            //Alle Module
            this.chklstbxModul.Items.Clear();
            this.chklstbxModul.Items.AddRange(selector.GetSelectors());
            this.chklstbxModul.DisplayMember = selector.DisplayMember;
            for (int i = 0; i < this.chklstbxModul.Items.Count; i++)
            {
                this.chklstbxModul.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Prüft, ob alle Module selektiert sind
        /// </summary>
        /// <returns>True = Alle selektiert</returns>
        public bool IsAllChecked()
        {
            // For example, five nodes loaded and five bus ids in the filter gives true.
            if (keyFilter.FilterBusId.Count == filterModuleCount)
            {
                return true;
            }

            return false;
        }

        private string GetModuleSelectorText(int busId, string description, LockDisplayLock actLock)
        {
            string txt = busId.ToString() + " - " + description;
            if (actLock != null)
            {
                txt += " - " + actLock.DisplayMember;
            }
            return txt;
        }

        private void ChklstbxModul_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!filterModuleChgAll)
            {
                // e.NewValue is the state about to be applied; the list's own check state is not
                // yet updated at this point.
                CanNode can = (this.chklstbxModul.Items[e.Index] as SelectorItem).Tag as CanNode;
                if (e.NewValue == CheckState.Checked)
                {
                    // Item checked
                    keyFilter.SetFilterBusId(can.BusId, true);
                }
                else
                {
                    // Item unchecked
                    keyFilter.SetFilterBusId(can.BusId, false);
                }

                if (!init)
                {
                    OnFilterChangedCanNode(EventArgs.Empty);
                }
            }
        }

        private void BtnAllModule_Click(object sender, EventArgs e)
        {
            filterModuleChgAll = true;
            for (int i = 0; i < this.chklstbxModul.Items.Count; i++)
            {
                // ItemCheck returns at once here because filterModuleChgAll is set, so keyFilter
                // is written on the next lines instead.
                this.chklstbxModul.SetItemChecked(i, true);

                CanNode can = (this.chklstbxModul.Items[i] as SelectorItem).Tag as CanNode;
                keyFilter.SetFilterBusId(can.BusId, true);
            }
            filterModuleChgAll = false;

            // Sends one event for the whole bulk change instead of one per item.
            OnFilterChangedCanNode(EventArgs.Empty);
        }

        private void BtnNoModule_Click(object sender, EventArgs e)
        {
            filterModuleChgAll = true;
            for (int i = 0; i < this.chklstbxModul.Items.Count; i++)
            {
                this.chklstbxModul.SetItemChecked(i, false);

                CanNode can = (this.chklstbxModul.Items[i] as SelectorItem).Tag as CanNode;
                keyFilter.SetFilterBusId(can.BusId, false);
            }
            filterModuleChgAll = false;

            OnFilterChangedCanNode(EventArgs.Empty);
        }

        /// <summary>
        /// Holt die gefilterten Keys aus der Quell Liste
        /// </summary>
        public List<Key> GetFilterdKeys(List<Key> sourceKeys, string filterText)
        {
            List<Key> filterdKeys = new List<Key>();

            // With fewer than three characters or a null list, the same sourceKeys instance is
            // returned unfiltered.
            if (sourceKeys != null && filterText.Length >= 3)
            {
                foreach (Key key in sourceKeys)
                {
                    string drinkArticleName = key.DrinkArticle.DisplayMember.ToLower();
                    string keyDescription = key.Description.ToLower();

                    // The fields are lowered but filterText is not, so "bie" matches "Bier" while
                    // "Bie" does not.
                    if (drinkArticleName.Contains(filterText) || keyDescription.Contains(filterText))
                    {
                        filterdKeys.Add(key);
                    }
                }
            }
            else
            {
                return sourceKeys;
            }

            return filterdKeys;
        }

        private void PbxClose_Click(object sender, EventArgs e)
        {
            // Hides the host panel passed to the constructor, not this control.
            this.myPanel.Visible = false;
        }
    }
}
