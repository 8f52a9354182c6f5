/*
 * Lists CAN nodes as checkboxes and writes each check change into a shared KeyFilter as an enabled
 * or disabled bus id, then raises FilterChangedCanNode so the host can refilter. SetCanNodes fills
 * the list and checks every entry; the init flag lets these initial checks update the filter
 * without raising the event. The All and None buttons set filterModuleChgAll so the per-item
 * handler stays out while they update the filter themselves and raise the event once.
 * GetFilterdKeys is a separate text search over keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare.Templates {
    public partial class UcKeyFilterCanNode : SmartUserControl {
        /// <summary>
        /// True while All or None runs, so ChklstbxModul_ItemCheck ignores the SetItemChecked calls
        /// those loops make.
        /// </summary>
        private bool filterModuleChgAll = false;
        /// <summary>
        /// True only during SetCanNodes, so the filter is updated but no change event is raised.
        /// </summary>
        private bool init = false;
        /// <summary>
        /// Number of nodes from the last SetCanNodes call, used by IsAllChecked.
        /// </summary>
        private int filterModuleCount = 0;
        private KeyFilter keyFilter = null;
        /// <summary>
        /// Host panel that holds this control; the close icon hides it.
        /// </summary>
        private Panel myPanel = null;

        public event EventHandler FilterChangedCanNode;

        protected virtual void OnFilterChangedCanNode(EventArgs e) {
            FilterChangedCanNode?.Invoke(this, e);
        }

        #region init / events


        public UcKeyFilterCanNode (KeyFilter keyFilter, Panel myPanel) {
            this.InitializeComponent();

            this.keyFilter = keyFilter;
            this.myPanel = myPanel;
        }

        #endregion

        #region public methods
        internal void SetCanNodes (List<CanNode> canNodes) {
            this.init = true;

            CrtFilterModule(canNodes);

            this.init = false;
        }
        #endregion

        #region private
        /// <summary>
        /// Replaces all list items, so nodes from an earlier call are dropped from the list, then
        /// checks each one, which enables each bus id in keyFilter through the ItemCheck handler.
        /// </summary>
        private void CrtFilterModule (List<CanNode> canNodes) {
            Selector moduleSelector = new Selector();

            foreach (CanNode kn in canNodes) {
                moduleSelector.Add(new SelectorItem(GetModuleSelectorText(kn.BusId, kn.Description, kn.LockDisplayLock), kn.BusId, kn));
            }

            this.filterModuleCount = canNodes.Count;

            this.chklstbxModul.Items.Clear();
            this.chklstbxModul.Items.AddRange(moduleSelector.GetSelectors());
            this.chklstbxModul.DisplayMember = moduleSelector.DisplayMember;

            for (int i = 0; i < this.chklstbxModul.Items.Count; i++) {
                this.chklstbxModul.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Compares the count of keyFilter.FilterBusId with the node count; both 0 before any
        /// SetCanNodes call gives true.
        /// </summary>
        public bool IsAllChecked () {
            return this.keyFilter.FilterBusId.Count == this.filterModuleCount;
        }

        #endregion

        /// <summary>
        /// For bus id 5, description Bar and no lock this gives 5 - Bar; with a lock its
        /// DisplayMember is appended as a third part.
        /// </summary>
        private string GetModuleSelectorText (int busId, string description, LockDisplayLock actLock) {
            string ms = busId.ToString() + " - "+ description;
            if (actLock != null) {
                ms = ms + " - " + actLock.DisplayMember;
            }
            return ms;
        }

        /// <summary>
        /// ItemCheck fires before the box changes, so e.NewValue holds the state the item is about
        /// to get.
        /// </summary>
        private void ChklstbxModul_ItemCheck (object sender, ItemCheckEventArgs e) {
            if (!this.filterModuleChgAll) {
                SelectorItem l = (this.chklstbxModul.Items[e.Index] as SelectorItem);
                CanNode actNode = l.Tag as CanNode;
                if (e.NewValue == CheckState.Checked) {
                    this.keyFilter.SetFilterBusId(actNode.BusId, true);
                } else {
                    this.keyFilter.SetFilterBusId(actNode.BusId, false);
                }
                if (!this.init) {
                    this.OnFilterChangedCanNode(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Sets the flag, checks and enables every item directly, then raises one change event
        /// instead of one per item.
        /// </summary>
        private void BtnAllModule_Click (object sender, EventArgs e) {
            this.filterModuleChgAll = true;
            for (int i = 0; i < this.chklstbxModul.Items.Count; i++) {
                chklstbxModul.SetItemChecked(i, true);

                SelectorItem l = (this.chklstbxModul.Items[i] as SelectorItem);
                CanNode actNode = l.Tag as CanNode;
                this.keyFilter.SetFilterBusId(actNode.BusId, true);
            }
            this.filterModuleChgAll = false;
            this.OnFilterChangedCanNode(EventArgs.Empty);
        }

        private void BtnNoModule_Click (object sender, EventArgs e) {
            this.filterModuleChgAll = true;
            for (int i = 0; i < this.chklstbxModul.Items.Count; i++) {
                this.chklstbxModul.SetItemChecked(i, false);
                SelectorItem l = (this.chklstbxModul.Items[i] as SelectorItem);
                CanNode actNode = l.Tag as CanNode;
                this.keyFilter.SetFilterBusId(actNode.BusId, false);
            }
            this.filterModuleChgAll = false;
            this.OnFilterChangedCanNode(EventArgs.Empty);
        }


        /// <summary>
        /// With filterText of 3 or more characters, returns the keys whose lowercased drink article
        /// or description contain it; for shorter text, or null sourceKeys, sourceKeys itself is
        /// returned. filterText must not be null.
        /// </summary>
        public List<Key> GetFilterdKeys (List<Key> sourceKeys, string filterText) {
            List<Key> filteredKeys = new List<Key>();

            if (sourceKeys != null && filterText.Length >= 3) {
                foreach (Key k in sourceKeys) {
                    string drinkArtikel = k.DrinkArticle.DisplayMember.ToLower();
                    string keyDescription = k.Description.ToLower();
                    if (drinkArtikel.Contains(filterText) || keyDescription.Contains(filterText)) {
                        filteredKeys.Add(k);
                    }
                }
            } else {
                return sourceKeys;
            }

            return filteredKeys;
        }

        /// <summary>
        /// Hides the host panel, not this control itself.
        /// </summary>
        private void PbxClose_Click (object sender, EventArgs e) {
            this.myPanel.Visible = false;
        }
    }
}
