/*
 * Shows a checklist of CAN nodes and keeps a shared KeyFilter's node selection in step with the
 * check marks. SetCanNodes builds the list from the given nodes and checks those already in
 * KeyFilter.FilterCanNode; the init flag keeps this setup from raising FilterChangedCanNode. After
 * that, each single check change updates KeyFilter through SetFilterBusId and raises the event.
 * The All and None buttons set every item and the filter directly under filterModuleChgAll and
 * raise the event once. The close picture hides the panel handed in by the host.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare
{
    public partial class UcKeyFilterCanNode : SmartUserControl
    {
        public KeyFilter KeyFilter { get; }

        /// <summary>
        /// While true, ChklstbxModul_ItemCheck ignores events, so a bulk change raises one
        /// notification instead of one per item.
        /// </summary>
        private bool filterModuleChgAll;
        private bool init;

        public event EventHandler FilterChangedCanNode;
        protected virtual void OnFilterChangedCanNode(EventArgs e)
        {
            FilterChangedCanNode?.Invoke(this, e);
        }

        private readonly Panel MyPanel;

        public UcKeyFilterCanNode(Panel myPanel, KeyFilter keyFilter, bool showClose = true)
        {
            InitializeComponent();
            MyPanel = myPanel;
            KeyFilter = keyFilter;
            this.pbxClose.Visible = showClose;
        }

        internal void SetCanNodes(List<CanNode> canNodes)
        {
            // Any ItemCheck raised while the initial marks are set still writes the same state
            // back to KeyFilter, but it must not notify listeners.
            init = true;
            CrtFilterModule(canNodes);
            init = false;
        }

        private void CrtFilterModule(List<CanNode> canNodes)
        {
            Selector sModules = new Selector();
            foreach (CanNode canNode in canNodes)
            {
                // Each item carries its node as the Tag, and the handlers below read it back from
                // there, so every item must be a SelectorItem tagged with a CanNode.
                sModules.Add(new SelectorItem(GetModuleSelectorText(canNode), canNode.BusId, canNode));
            }
            chklstbxModul.Items.Clear();
            chklstbxModul.Items.AddRange(sModules.GetSelectors());
            chklstbxModul.DisplayMember = sModules.DisplayMember;

            for (int i = 0; i < chklstbxModul.Items.Count; i++)
            {
                CanNode node = (chklstbxModul.Items[i] as SelectorItem).Tag as CanNode;
                // Membership in the filter's node collection decides the initial check mark; nodes
                // not in it start unchecked.
                bool isOn = KeyFilter.FilterCanNode.Contains(node);
                chklstbxModul.SetItemChecked(i, isOn);
            }
 
        }

        public bool IsFilterCanNodeOn()
        {
            return KeyFilter.IsFilterCanNodeOn();
        }

        private string GetModuleSelectorText(CanNode canNode)
        {
            string text;
            if (canNode.IsMainModule())
            {
                // For example, a main module with ModuleNr 3 is listed as the localized
                // main-module text plus " 3"; other nodes show the display text plus their BusId.
                text = Ausgabetexte.Mainmodule + " " + canNode.ModuleNr.ToString();
            }
            else
            {
                text = Ausgabetexte.Display + " " + canNode.BusId;
            }
            if (canNode.LockDisplayLock != null)
            {
                text += " - " + canNode.LockDisplayLock.DisplayMember;
            }
            return text;
        }

        private void ChklstbxModul_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!filterModuleChgAll)
            {
                CanNode node = (chklstbxModul.Items[e.Index] as SelectorItem).Tag as CanNode;
                // ItemCheck fires before the box changes, so NewValue, not the current check
                // state, is the state to store.
                if (e.NewValue == CheckState.Checked)
                {
                    KeyFilter.SetFilterBusId(node, true);
                }
                else
                {
                    KeyFilter.SetFilterBusId(node, false);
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
            for (int i = 0; i < chklstbxModul.Items.Count; i++)
            {
                // This setter raises ItemCheck, which is skipped because filterModuleChgAll is
                // set, so the filter is updated explicitly on the next lines.
                chklstbxModul.SetItemChecked(i, true);
                CanNode node = (chklstbxModul.Items[i] as SelectorItem).Tag as CanNode;
                KeyFilter.SetFilterBusId(node, true);
            }
            filterModuleChgAll = false;
            OnFilterChangedCanNode(EventArgs.Empty);
        }

        private void BtnNoModule_Click(object sender, EventArgs e)
        {
            filterModuleChgAll = true;
            for (int i = 0; i < chklstbxModul.Items.Count; i++)
            {
                chklstbxModul.SetItemChecked(i, false);
                CanNode node = (chklstbxModul.Items[i] as SelectorItem).Tag as CanNode;
                KeyFilter.SetFilterBusId(node, false);
            }
            filterModuleChgAll = false;
            OnFilterChangedCanNode(EventArgs.Empty);
        }

        private void PbxClose_Click(object sender, EventArgs e)
        {
            // This hides the host's panel, not this control; showing it again is up to the owner.
            MyPanel.Visible = false;
        }
    }
}
