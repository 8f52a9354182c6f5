/*
 * Shows product keys as a row of UltraLight panels, one per CAN node, with text, module, type and
 * attribute filters, zoom buttons, drag-and-drop reordering and a modal key editor. The
 * constructor loads the module, sets up the three filter popups on the shared KeyFilter, builds
 * the panels in CreateDisplays and only then attaches the zoom manager, because that step and
 * SetVisible walk ucUltraLightPanels. Key events from the editor and from drag-and-drop either
 * patch a single button in place (update, delete, insert, swap) or fall back to DoRebuild, which
 * discards every panel and recreates them from canNodeCtl. The rebuild flag carries a pending
 * rebuild from editor events until the popup closes, and the static showAllModules keeps the
 * checkbox state across instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ObsaTra.Model;
using System.Windows.Forms;
using ObsaTra.Model.Tools;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Formulare.SmartButton;
using System.ComponentModel;
using ObsaTra.Formulare.ContextArea;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Components;
using ObsaTra.Model.UltraLight;
using ObsaTra.Model.InitData;

namespace ObsaTra.Formulare.Stammdaten
{
    /// <summary>
    /// Implements IZoomable through SetZoomManager and OnZoomChanged, which push one PageZoom to
    /// every panel and persist its value.
    /// </summary>
    public class UcProductKeyList : SmartUserControl, IZoomable
    {
        /// <summary>
        /// Replaced as a whole by each CreateDisplays call; every key-to-button or key-to-panel
        /// lookup scans this list in order, so it must be filled before SetZoomManager, SetVisible
        /// or any lookup runs.
        /// </summary>
        private List<UcUltraLightPanel> ucUltraLightPanels;

        private readonly SscKeyButtonTools sscButtonTools;
        private readonly ModuleCtl moduleCtl;
        /// <summary>
        /// Clone of the product taken in LoadData; the constructor passes it to SetEditable.
        /// </summary>
        private Module cloneModule;
        private readonly CanNodeCtl canNodeCtl;
        private readonly KeyCtl keyCtl;
        private readonly ToolTip toolTip;
        /// <summary>
        /// Set by KeyChanged when an editor event carries no delete, insert or update flag;
        /// OpenKeyEditor checks it after the popup closes and DoRebuild resets it.
        /// </summary>
        private bool rebuild;
        /// <summary>
        /// Static, so the "all modules" choice is shared by every instance and restored when the
        /// list is opened again.
        /// </summary>
        private static bool showAllModules;
        /// <summary>
        /// When true, "show all" still goes through CrtListMainModules instead of listing every
        /// main module.
        /// </summary>
        private readonly bool useDomain;

        public KeyFilter KeyFilter { get; }
        private readonly UcKeyFilterCanNode ucKeyFilterCanNode;
        private readonly UcKeyFilterType ucKeyFilterType;
        private readonly UcKeyFilterAdditional UcKeyFilterAdditional;

        /// <summary>
        /// One delegate instance is reused for every panel's button double-click hookup, both after
        /// a rebuild and after InsertOrUpdateKey adds a button.
        /// </summary>
        private readonly EventHandler EventHandlerTest;

        private readonly ObsaTraConfig obsaTraConfig;
        private readonly UltraLightCtl ultraLightCtl;
        /// <summary>
        /// Built from the zoom stored for the active module's hardware platform; it is also the
        /// zoom given to each panel by UltraLightPanelFactory.
        /// </summary>
        private readonly PageZoom pageZoom;
        /// <summary>
        /// The zoom manager currently subscribed to; SetZoomManager unsubscribes the previous one
        /// before replacing it.
        /// </summary>
        private PageZoom _zoom;

        private IContainer components;
        private FlowLayoutPanel pnlViews;
        private Panel pnlKeyLstTop;
        private Button btnEdit;
        private PictureBox pbxSerach;
        private Panel pnlFilterModule;
        private Button btnFilterModule;
        private Button btnFilterTyp;
        private Panel pnlFilterTyp;
        private TextBox tbFilterKeys;
        private Button btnDec;
        private Button btnInc;
        private CheckBox chkShowAll;
        private Panel panel1;
        private Button btnFilterAdditional;
        private Panel pnlFilterAdditional;

        public UcProductKeyList(FormConnector formConnector, FrmMain frmMain, ShowTreeNodeState showTreeNodeState, KeyFilter keyFilter)
        {
            // Must run first: every line below uses controls the designer creates.
            InitializeComponent();

            // Um die Panels zu intialisieren
            this.ultraLightCtl = new UltraLightCtl();

            // Page Zoom
            this.pageZoom = new PageZoom(ObsaTraConfig.Instance.GetPageZoom(GetDataLoader().GetHwPlattform(GetActModuleNr())));
            this.obsaTraConfig = ObsaTraConfig.Instance;

            MyForm = frmMain;
            KeyFilter = keyFilter;
            EventHandlerTest = new EventHandler(Key_X_Y_DoubleClick);

            SetButtomControl(null);
            SetTopControl(null);
            rebuild = false;
            SetFormConnector(formConnector);
            moduleCtl = GetDataLoader().GetModuleCtl();
            // Overrides the Font scaling set in InitializeComponent.
            AutoScaleMode = AutoScaleMode.None;
            canNodeCtl = GetDataLoader().GetCanNodeCtl();
            keyCtl = GetDataLoader().GetKeyCtl(null);
            KeyFilter.SetShowState(showTreeNodeState);

            // Each filter control gets the popup panel that hosts it and the shared KeyFilter; all
            // three report changes to UcKeyFilter_FilterChanged, which refilters the existing
            // panels without rebuilding them.
            ucKeyFilterCanNode = new UcKeyFilterCanNode(pnlFilterModule, KeyFilter, true);
            ucKeyFilterCanNode.FilterChangedCanNode += UcKeyFilter_FilterChanged;
            ucKeyFilterCanNode.Dock = DockStyle.Fill;
            pnlFilterModule.Visible = false;
            pnlFilterModule.Controls.Add(ucKeyFilterCanNode);

            ucKeyFilterType = new UcKeyFilterType(pnlFilterTyp, KeyFilter, true);
            ucKeyFilterType.FilterChangedType += UcKeyFilter_FilterChanged;

            ucKeyFilterType.Dock = DockStyle.Fill;
            pnlFilterTyp.Visible = false;
            pnlFilterTyp.Controls.Add(ucKeyFilterType);

            UcKeyFilterAdditional = new UcKeyFilterAdditional(pnlFilterAdditional, KeyFilter, true);
            UcKeyFilterAdditional.FilterChangedAdditional += UcKeyFilter_FilterChanged;
            // Unlike the other two popups, this one is not docked to fill; the host panel is sized
            // to the filter control plus a 20 pixel margin.
            pnlFilterAdditional.Width = UcKeyFilterAdditional.Width + 20;
            pnlFilterAdditional.Height = UcKeyFilterAdditional.Height + 20;
            pnlFilterAdditional.Visible = false;
            pnlFilterAdditional.Controls.Add(UcKeyFilterAdditional);

            useDomain = GetDataLoader().GetDomainManager().UseDomain(GetActModuleNr());

            TranslateComponent();

            SetEditable(LoadData());

            // The handler is detached while restoring the static state so that setting Checked
            // cannot call DoRebuild before sscButtonTools and the tooltip exist; the explicit
            // CreateDisplays below does the first build.
            chkShowAll.CheckedChanged -= ChkShowAll_CheckedChanged;
            chkShowAll.Checked = showAllModules;
            chkShowAll.CheckedChanged += ChkShowAll_CheckedChanged;
            
            toolTip = new ToolTip();

            sscButtonTools = new SscKeyButtonTools(toolTip);
            // Swap and shrink/expand drags detected by the button tools end up in KeySwapDragDrop.
            sscButtonTools.SscButtonToolsChanged += KeySwapDragDrop;

            CreateDisplays(chkShowAll.Checked);

            DisplayFilter();

            SetVisible(true);

            // Comes last because SetZoomManager walks the panels created by CreateDisplays.
            SetZoomManager(pageZoom);
        }

        public void SetZoomManager(PageZoom zoom)
        {
            // Unsubscribing first keeps a single ZoomChanged subscription when the manager is
            // swapped.
            if (_zoom != null)
            {
                _zoom.ZoomChanged -= OnZoomChanged;
            }
            _zoom = zoom;
            _zoom.ZoomChanged += OnZoomChanged;
            foreach(var panel in ucUltraLightPanels)
            {
                panel.SetZoomManager(_zoom);
            }
        }

        /// <summary>
        /// Each panel rescales, then all heights are equalised inside one suspended layout pass;
        /// the new zoom is then stored for the active module's hardware platform and the config is
        /// saved on every change.
        /// </summary>
        public void OnZoomChanged(object sender, EventArgs e)
        {
            SuspendLayout();


            foreach (var panel in ucUltraLightPanels)
            {
                panel.ApplyZoom();
            }

            SyncronizePanelsHeigth();

            ResumeLayout(true);

            // Speichern
            ObsaTraConfig.Instance.SetPageZoom(_zoom.Zoom, GetDataLoader().GetHwPlattform(GetActModuleNr()));
            ObsaTraConfig.Instance.SaveConfig();
        }
        private void SetVisible(bool visible)
        {
            SuspendLayout();

            foreach (var panel in ucUltraLightPanels)
            {
                panel.SetVisible(visible);
            }

            ResumeLayout();
        }
        /// <summary>
        /// Steps the zoom by 0.1 per click, e.g. 1.0 becomes 1.1; no bound is checked here. The
        /// panels are hidden during the change and shown again afterwards.
        /// </summary>
        private void BtnInc_Click(object sender, EventArgs e)
        {
            SetVisible(false);
            _zoom.Zoom += 0.1;
            SetVisible(true);
        }

        private void BtnDec_Click(object sender, EventArgs e)
        {
            SetVisible(false);
            _zoom.Zoom -= 0.1;
            SetVisible(true);
        }

        private void TranslateComponent()
        {
            chkShowAll.Text = Ausgabetexte.All + " " + Ausgabetexte.MN_mniModule;
            btnFilterAdditional.Text = Ausgabetexte.AdditionalFilterOn;
        }

        /// <summary>
        /// Fetches the smart product for the connector's DBKey from the module reservoir and keeps
        /// a cloned Module of it.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            cloneModule = Module.Clone(moduleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
            return cloneModule;
        }

        /// <summary>
        /// The list itself holds no pending edits: UpdateData does nothing, SaveData returns true
        /// and DataChanged returns false, because each handler below persists its own change
        /// through keyCtl, the component assembly or the editor popup.
        /// </summary>
        protected override void UpdateData()
        {
        }
        /// <summary>
        /// Stores the choice statically before rebuilding, so new instances open with the same
        /// setting.
        /// </summary>
        private void ChkShowAll_CheckedChanged(object sender, EventArgs e)
        {
            showAllModules = chkShowAll.Checked;
            DoRebuild();
        }

        /// <summary>
        /// Node choice: with "show all" and no domain, every main module is listed; otherwise
        /// CrtListMainModules decides from the flag and the active module number.
        /// GetCanNodesForProductKeys then maps those nodes to the ones that get a panel, one panel
        /// per returned node.
        /// </summary>
        private void CreateDisplays(bool showAll)
        {
            // CanNodes für die sichtbaren UltraLight Panels
            var canNodesForUltraLightPanels = showAll && !useDomain ? canNodeCtl.CrtListAllMainModules() : canNodeCtl.CrtListMainModules(showAll, GetActModuleNr());
            var canNodesForDisplays = canNodeCtl.GetCanNodesForProductKeys(canNodesForUltraLightPanels);

            ucUltraLightPanels = new List<UcUltraLightPanel>();

            foreach (var canNode in canNodesForDisplays)
            {
                var ucUltraLightPanel = UltraLightPanelFactory.CreatePanel(ultraLightCtl, canNode, sscButtonTools, KeyFilter, true, pageZoom);
                ucUltraLightPanels.Add(ucUltraLightPanel);
            }
            CreateDisplays_Part2(canNodesForDisplays);
        }

        /// <summary>
        /// Disposes the previous panels before adding the new ones, so the handlers subscribed here
        /// are attached to fresh panels only. After that, the current filter is reapplied, the
        /// module filter gets the new node list and the key count is refreshed.
        /// </summary>
        private void CreateDisplays_Part2(List<CanNode> canNodesForDisplays)
        {
            FormUtils.ClearAndDispose(pnlViews.Controls);
            pnlViews.Dock = DockStyle.Fill;

            foreach (var ucUltraLightPanel in ucUltraLightPanels)
            {
                ucUltraLightPanel.SscButtonMoveToPanel += KeyMoveDragDrop;
                pnlViews.Controls.Add(ucUltraLightPanel);
                ucUltraLightPanel.SetSscButtonDoubleClickEvent(EventHandlerTest);
                ucUltraLightPanel.NewKeyRequested += UcUltraLightPanel_NewKeyRequested;
            }

            FilterPanels();
            ucKeyFilterCanNode.SetCanNodes(canNodesForDisplays);
            MainFormButtonInfo();
        }

        private void PnlView0_Click(object sender, EventArgs e)
        {
            SetFilterVisible(null);
        }

        /// <summary>
        /// Refreshes the button of each given key in place, without rebuilding.
        /// </summary>
        internal void UpdateSscButtons(List<Key> keys)
        {
            foreach (var key in keys)
            {
                UpdateSscButton(key);
            }
        }

        /// <summary>
        /// Reloads the key by DBKey; when it is not found, an empty NEW_EMPTY placeholder with the
        /// same sequence number and node is drawn instead, which lets a swap target be an empty
        /// slot. The cell comes from Tag2 and is null when Tag2 is not an UltraLightCell. Always
        /// returns true.
        /// </summary>
        public bool UpdateSscButton(Key key, SscButtonKey sscButton)
        {
            var dataKey = keyCtl.GetKey(key.DBKey) ?? keyCtl.CreateNewKey(key.SequenceNumber, key.CanNode, KeyTypeEnum.NEW_EMPTY);
            if (sscButton != null)
            {
                UltraLightCell cell = null;
                if (sscButton.Tag2 != null)
                {
                    cell = sscButton.Tag2 as UltraLightCell;
                }
                sscButtonTools.UpdateSscButton(sscButton, dataKey, cell, true);
            }
            return true;
        }

        /// <summary>
        /// Finds the displayed button by key and redraws it from the stored key; unlike the
        /// overload above, it creates no placeholder. Always returns true, even when no button is
        /// shown.
        /// </summary>
        public bool UpdateSscButton(Key argKey)
        {
            var dataKey = keyCtl.GetKey(argKey.DBKey);
            var sscButtonKey = GetSscButton(argKey);
            if (sscButtonKey != null)
            {
                UltraLightCell cell = null;
                if (sscButtonKey.Tag2 != null)
                {
                    cell = sscButtonKey.Tag2 as UltraLightCell;
                }
                sscButtonTools.UpdateSscButton(sscButtonKey, dataKey, cell, true);
            }
            return true;
        }

        /// <summary>
        /// Does nothing when the key has no displayed button; always returns true.
        /// </summary>
        public bool DeleteSscButton(Key oldKey)
        {
            var sscButton = GetSscButton(oldKey);
            if (sscButton != null)
            {
                sscButtonTools.DeleteSscButton(sscButton, oldKey);
            }
            return true;
        }

        /// <summary>
        /// Returns the first matching button across the panels in list order, or null.
        /// </summary>
        SscButtonKey GetSscButton(Key argKey)
        {
            foreach (var panel in ucUltraLightPanels)
            {
                var sscButton = panel.GetSscButton(argKey);
                if (sscButton != null)
                {
                    return sscButton;
                }
            }
            return null;
        }
        /// <summary>
        /// A panel matches when its node has the key's module number and bus id; the first match
        /// wins.
        /// </summary>
        UcUltraLightPanel GetPanel(Key argKey)
        {
            foreach (var panel in ucUltraLightPanels)
            {
                var info = panel.GetCanNode();
                if (info.ModuleNr == argKey.ModuleNr && info.BusId == argKey.GetBusId())
                {
                    return panel;
                }
            }
            return null;
        }

        /// <summary>
        /// A key that already has a DBKey but no visible button returns false, and KeyChanged
        /// answers that with a full rebuild. Otherwise any old button is removed, the key is
        /// reloaded by DBKey and added to the panel for its module and bus; false when no panel
        /// matches.
        /// </summary>
        public bool InsertOrUpdateKey(Key oldKey)
        {
            var ssc = GetSscButton(oldKey);
            if (ssc == null && ! oldKey.DBKeyIsEmpty())
            {
                return false;
            }
                        
            if (ssc != null)
            {
                DeleteSscButton(oldKey);
            }

            bool success;
            var newKey = keyCtl.GetKey(oldKey.DBKey);
            var panel = GetPanel(newKey);
            if (panel != null)
            {
                success = panel.AddSscButton(newKey);
                panel.ResizeUltraLightPanel();
                // Reattached so the newly added button also opens the editor on double-click; the
                // height sync keeps all panels level after the resize.
                panel.SetSscButtonDoubleClickEvent(EventHandlerTest);
                SyncronizePanelsHeigth();
            }
            else
            {
                success = false;
            }
            return success;
        }

        public override bool SaveData()
        {
            return true;
        }

        internal override bool DataChanged()
        {
            return false;
        }

        internal override void AfterShowNewForm()
        {
            MainFormButtonInfo();
        }

        /// <summary>
        /// Three usage hints plus one action; the action opens the layout dialog only when the
        /// hosting form is a FrmMain.
        /// </summary>
        internal override ContextInfo GetContextInfo()
        {
            var info = new ContextInfo()
                .AddHint(Ausgabetexte.HintMoveKeyBlockCaption, Ausgabetexte.HintMoveKeyBlock)
                .AddHint(Ausgabetexte.HintSwapKeysCaption, Ausgabetexte.HintSwapKeys)
                .AddHint(Ausgabetexte.HintMoveKeyToDisplayCaption, Ausgabetexte.HintMoveKeyToDisplay)
                .AddAction(Ausgabetexte.LayoutProductKeys, global::ObsaTra.Properties.Resources.Resize_16px, () => { (MyForm as FrmMain)?.ShowLayoutProductKeysDialog(); }, null);
            return info;

        }
        /// <summary>
        /// Ignores null senders and anything that is not an SscButton, then opens the editor for
        /// the button's key.
        /// </summary>
        private void Key_X_Y_DoubleClick(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (!(sender is SscButton))
            {
                return;
            }
            var scButton = sender as SscButtonKey;
            OpenKeyEditor(scButton, scButton.Key);
        }
        /// <summary>
        /// Creates an unsaved empty key on the requesting panel's node with int.MinValue as its
        /// sequence number, fills its defaults, and opens the editor. No button exists for it, so
        /// the editor path rebuilds the panels when the popup closes.
        /// </summary>
        private void UcUltraLightPanel_NewKeyRequested(object sender, EventArgs e)
        {
            var panel = sender as UcUltraLightPanel;
            if (panel == null)
            {
                return;
            }
            var newKey = keyCtl.CreateNewKey(int.MinValue, panel.GetCanNode(), KeyTypeEnum.NEW_EMPTY);
            InitDataManager.Instance.InitKey(newKey, -1);
            OpenKeyEditor(newKey);
        }

        /// <summary>
        /// Scrolls the key's button into view before opening the editor on it.
        /// </summary>
        internal void OpenKeyEditor(Key key)
        {
            var sscButton = GetSscButton(key);
            pnlViews.ScrollControlIntoView(sscButton);
            OpenKeyEditor(sscButton, key);
            
        }
        /// <summary>
        /// Highlights the button, then shows a sizable modal popup whose position is loaded from
        /// and saved to the same slot. While the dialog is open, KeyChanged events patch buttons or
        /// set the rebuild flag. After it closes, the button is refocused and deactivated; a
        /// rebuild follows when flagged or when there was no button (a new key); on OK with a saved
        /// key, the preset is set from the freshly reloaded key.
        /// </summary>
        private void OpenKeyEditor(SscButton sscButton, Key key)
        {
            SetActiveButton(sscButton);


            var result = DialogResult.None;
            using (Form popup = FormUtils.CreateSmartPopup(MyForm.Icon, Ausgabetexte.ProductKeys))
            {
                popup.FormBorderStyle = FormBorderStyle.Sizable;
                popup.MinimizeBox = true;
                popup.MaximizeBox = true;
                popup.Text = Ausgabetexte.ProductKeys;
                popup.Height = 800;
                popup.Width = 1300;
                FormPositionHelper.LoadFormPosition(37, popup, false);

                // The editor gets its own PRODUCT_KEY connector for the key's DBKey and reuses
                // this list's validator.
                var formKey = new FormConnector(FormConnectorEnum.PRODUCT_KEY, key.DBKey, FormConnector.SscValidator, null);
                using (var ucKey = new ProductKey.UcProductKey(formKey, popup, key, false))
                {
                    ucKey.KeyChanged += KeyChanged;
                    ucKey.KeyChangedForecast += KeyChangedForecast;
                    ucKey.Dock = DockStyle.Fill;
                    popup.Controls.Add(ucKey);
                    result = popup.ShowDialog(this);
                }
                FormPositionHelper.SaveFormPosition(37, popup);
            }

            if (sscButton != null)
            {
                sscButton.SetFocus(true);
                sscButton.SetActive(false);
            }

            // The rebuild waits until the dialog is closed, so panels are not recreated under the
            // open editor.
            if ((rebuild) || sscButton == null)
            {
                DoRebuild();
            }

            if (result == DialogResult.OK && key != null && !key.DBKeyIsEmpty())
            {
                FormConnector.SetSmartProductPreset(keyCtl.GetKey(key.DBKey));
            }
        }

        /// <summary>
        /// The two keys are logged, then their buttons are looked up. Shrink/expand moves a key
        /// block and always rebuilds, showing any error first. A swap exchanges the sequence
        /// numbers; on failure it shows the service message (or a generic text) and rebuilds. Any
        /// other flag combination is logged as an error and also rebuilds.
        /// </summary>
        private void KeySwapDragDrop(object sender, KeyChangedEventArgs keyChangedEventArgs)
        {
            LogWriter.Instance.Log(MessageType.INFO, "Event KeyChanged wurde ausgelöst");
            LogWriter.Instance.Log(MessageType.INFO, "Message: " + keyChangedEventArgs.Message);
            if (keyChangedEventArgs.Quelle != null)
            {
                LogWriter.Instance.Log(MessageType.INFO, "Key1 --> " + keyChangedEventArgs.Quelle?.ToString());
            }
            else
            {
                LogWriter.Instance.Log(MessageType.INFO, "Key1 --> NULL");
            }
            if (keyChangedEventArgs.Ziel != null)
            {
                LogWriter.Instance.Log(MessageType.INFO, "Key2 --> " + keyChangedEventArgs.Ziel?.ToString());
            }
            else
            {
                LogWriter.Instance.Log(MessageType.INFO, "Key2 --> NULL");
            }

            var sscButtonKey1 = GetSscButton(keyChangedEventArgs.Quelle);
            var sscButtonKey2 = GetSscButton(keyChangedEventArgs.Ziel);            
            if (keyChangedEventArgs.ShrinkOrExpant)
            {
                var almsg = keyCtl.MoveKeysUpOrDown(sscButtonKey1.Key, sscButtonKey2.Key);
                if (almsg.HasError())
                {
                    MessageBox.Show(almsg.MessageText);
                }
                DoRebuild();
            }
            else if (keyChangedEventArgs.SwapKey)
            {
                if (! GetDataLoader().GetKeyCtl(null).SwapSequenceNumber(keyChangedEventArgs.Quelle, keyChangedEventArgs.Ziel, true, out SscMessage almessage))
                {
                    MessageBox.Show(almessage.HasError() ? almessage.MessageText : Ausgabetexte.SwapKeysFailed, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DoRebuild();
                    return;
                }
                // After a successful swap, each key is redrawn on the other's button, so the
                // source key appears in the target slot without a rebuild.
                UpdateSscButton(keyChangedEventArgs.Quelle, sscButtonKey2);
                UpdateSscButton(keyChangedEventArgs.Ziel, sscButtonKey1);
            }
            else
            {
                LogWriter.Instance.Log(MessageType.ERROR, "KeySwapDragDrop weiß nicht was passieren soll: Weder SwapKey noch ShrinkOrExpant");
                MessageBox.Show(Ausgabetexte.SwapKeysFailed, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DoRebuild();
                return;
            }
        }

        /// <summary>
        /// Moves the dragged key to the end of another module's panel. A missing source or target
        /// shows an error, and dropping onto the same bus id does nothing.
        /// </summary>
        void KeyMoveDragDrop(object sender, KeyChangedEventArgs keyChangedEventArgs)
        {
            LogWriter.Instance.Log(MessageType.INFO, "Event KeyChanged wurde ausgelöst");
            LogWriter.Instance.Log(MessageType.INFO, "Message: " + keyChangedEventArgs.Message);

            var keyOld = keyChangedEventArgs.Quelle;
            var keyNew = keyChangedEventArgs.Ziel;

            if (keyOld == null)
            {
                MessageBox.Show(Ausgabetexte.DragDropErrorSource, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (keyNew == null)
            {
                MessageBox.Show(Ausgabetexte.DragDropErrorTarget, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (keyOld.GetBusId().Equals(keyNew.GetBusId()))
            {
                // Kein Moving nötig
                LogWriter.Instance.Log(MessageType.INFO, "KeyMoveDragDrop: Button wird auf selben Modul geschoben --> Keine Änderung nötig");
                return;
            }

            // Takes the next free sequence number on the target node among the valid mux key
            // types; a number above the allowed maximum aborts the move.
            var nexktSequenceNr = keyCtl.GetNextAvailableSequenceNumber(keyNew.ModuleNr, keyNew.CanNode, MuxKey.GetValidKeyTypeEnums(), -1); // Nächsten Keyplatz
            if (keyCtl.ExceedsMaxSequence(nexktSequenceNr, keyNew))
            {
                MessageBox.Show(Ausgabetexte.KeySequence + " " + Ausgabetexte.MaxCreditSizeReached, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            keyNew.SequenceNumber = nexktSequenceNr;

            // The move goes through a component assembly of the source key, retargeted to the new
            // node and sequence number. It is validated before saving, and only a successful save
            // triggers a rebuild; a failed save shows a database error and leaves the panels
            // unchanged.
            var componentKey = new KeyComponentsAssembly(keyOld);
            componentKey.SetCanNode(keyNew.CanNode);
            componentKey.SetSequenceNumber(keyNew.SequenceNumber);

            SscMessageContainer messages = componentKey.Validate(false);

            if (messages.HasError())
            {
                MessageBox.Show(messages.GetMessageErrorWarning(false, 5), Ausgabetexte.Error_Data, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (componentKey.SaveData())
            {
                DoRebuild();
                return;
            }
            else
            {
                MessageBox.Show(Ausgabetexte.ErrorInDbFound, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The flags are checked in order delete, insert, update, and the first set one wins; an
        /// event with none of them only marks a rebuild, which OpenKeyEditor performs after the
        /// popup closes.
        /// </summary>
        private void KeyChanged(object sender, KeyChangedEventArgs keyChangedEventArgs)
        {
            if (keyChangedEventArgs.DeleteKey)
            {
                DeleteSscButton(keyChangedEventArgs.Quelle);
            }
            else if (keyChangedEventArgs.InsertKey)
            {
                if (! InsertOrUpdateKey(keyChangedEventArgs.Quelle))
                {
                    DoRebuild();
                }
            }
            else if (keyChangedEventArgs.UpdateKey)
            {
                UpdateSscButton(keyChangedEventArgs.Quelle);
            }
            else
            {
                rebuild = true;
            }
        }

        /// <summary>
        /// Pushes the edited key as preset while the editor is still open, using the event's object
        /// directly instead of reloading it.
        /// </summary>
        private void KeyChangedForecast(object sender, KeyChangedEventArgs keyChangedEventArgs)
        {
            FormConnector.SetSmartProductPreset(keyChangedEventArgs.Quelle);
        }

        /// <summary>
        /// Rebuilds the panels with the current checkbox, shows them, refreshes the filter icons
        /// and clears the pending flag.
        /// </summary>
        internal void DoRebuild()
        {
            CreateDisplays(chkShowAll.Checked);
            SetVisible(true);
            DisplayFilter();
            rebuild = false;
        }

        /// <summary>
        /// When the button carries no key, nothing changes and the previous highlight stays;
        /// otherwise every button in every panel is set active exactly when its key equals the
        /// chosen one.
        /// </summary>
        void SetActiveButton(SscButton sscButton)
        {
            var key = GetKey(sscButton);
            if (key == null)
            {
                return;
            }
            foreach (var panel in ucUltraLightPanels)
            {
                foreach (var ssbk in panel.GetSscButtons())
                {
                    ssbk.SetActive(key.Equals(GetKey(ssbk)));
                }
            }
        }

        /// <summary>
        /// Null when there is no button, no button data, or the product is not a Key.
        /// </summary>
        private Key GetKey(SscButton sscButton)
        {
            if (sscButton == null || sscButton.SscButtonData == null)
            {
                return null;
            }
            return sscButton.GetSmartProduct() as Key;
        }

        List<Key> GetKeys(bool incEmpty, bool incNotVisible)
        {
            var keys = new List<Key>();

            foreach (var panel in ucUltraLightPanels)
            {
                keys.AddRange(panel.GetKeys(incEmpty, incNotVisible));
            }
            
            return keys;
        }

        /// <summary>
        /// The count covers only non-empty, visible keys and is shown only when the hosting form is
        /// a FrmMain.
        /// </summary>
        private void MainFormButtonInfo()
        {
            if (MyForm is FrmMain)
            {
                (MyForm as FrmMain).SetButtonInfo(Ausgabetexte.Count + " " + GetKeys(false, false).Count.ToString(), false);
            }
        }

        /// <summary>
        /// Gives every panel the tallest panel's height, with 40 as the floor; e.g. heights 120,
        /// 300 and 80 all become 300, and with no panel taller than 40 all become 40.
        /// </summary>
        private void SyncronizePanelsHeigth()
        {
            var maxHeigth = 40;
            foreach (var panel in ucUltraLightPanels)
            {
                if (maxHeigth < panel.Height)
                {
                    maxHeigth = panel.Height;
                }
            }
            foreach(var panel in ucUltraLightPanels)
            {
                panel.Height = maxHeigth;
            }
        }

        /// <summary>
        /// Closes the module and type popups, then opens the bulk editor on the visible non-empty
        /// keys; on OK those same keys are redrawn in place without a rebuild.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            SetFilterVisible(null);
            List<Key> keys = GetKeys(false, false);
            using (FrmEditKeys frm = new FrmEditKeys(keys, KeyFilter))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    UpdateSscButtons(keys);
                }
            }
        }

        /// <summary>
        /// Each filter button undocks its popup, places it one pixel below itself (a button at Top
        /// 3 and Height 26 gives Top 30), hides the other two popups and toggles its own.
        /// </summary>
        private void BtnFilterModule_Click(object sender, EventArgs e)
        {
            pnlFilterModule.Dock = DockStyle.None;
            pnlFilterModule.Left = btnFilterModule.Left;
            pnlFilterModule.Top = btnFilterModule.Top + btnFilterModule.Height + 1;
            pnlFilterTyp.Visible = false;
            pnlFilterAdditional.Visible = false;
            pnlFilterModule.Visible = ! pnlFilterModule.Visible;
        }
        
        private void BtnFilterTyp_Click(object sender, EventArgs e)
        {
            pnlFilterTyp.Dock = DockStyle.None;
            pnlFilterTyp.Left = btnFilterTyp.Left;
            pnlFilterTyp.Top = btnFilterTyp.Top + btnFilterTyp.Height + 1;
            pnlFilterModule.Visible = false;
            pnlFilterAdditional.Visible = false;
            pnlFilterTyp.Visible = ! pnlFilterTyp.Visible;
        }
        private void BtnFilterAttribute_Click(object sender, EventArgs e)
        {
            pnlFilterAdditional.Dock = DockStyle.None;
            pnlFilterAdditional.Left = btnFilterAdditional.Left;
            pnlFilterAdditional.Top = btnFilterAdditional.Top + btnFilterAdditional.Height + 1;
            pnlFilterTyp.Visible = false;
            pnlFilterModule.Visible = false;
            pnlFilterAdditional.Visible = ! pnlFilterAdditional.Visible;        
        }

        private void TbFilterKeys_Click(object sender, EventArgs e)
        {
            SetFilterVisible(null);
        }

        private void PnlKeyLstTop_Click(object sender, EventArgs e)
        {
            SetFilterVisible(null);
        }
        /// <summary>
        /// Shows only the given popup; null hides the module and type popups. The additional-filter
        /// popup is not touched here.
        /// </summary>
        private void SetFilterVisible(Panel panel)
        {
            pnlFilterModule.Visible = pnlFilterModule == panel;
            pnlFilterTyp.Visible = pnlFilterTyp == panel;
        }

        /// <summary>
        /// Filter edits only refilter the existing panels; no rebuild happens.
        /// </summary>
        private void UcKeyFilter_FilterChanged(object sender, EventArgs e)
        {
            FilterPanels();
            DisplayFilter();
            MainFormButtonInfo();
        }

        /// <summary>
        /// Sets each filter button's icon to full or empty, writes the filter's stored text back
        /// into the search box, and shows the cancel icon whenever that text is not empty.
        /// </summary>
        private void DisplayFilter()
        {
            if (ucKeyFilterType.IsFilterTypeOn())
            {
                btnFilterTyp.BackgroundImage = global::ObsaTra.Properties.Resources.filter_full_16px;
            }
            else
            {
                btnFilterTyp.BackgroundImage = global::ObsaTra.Properties.Resources.filter_empty_16px;
            }
            if (ucKeyFilterCanNode.IsFilterCanNodeOn())
            {
                btnFilterModule.BackgroundImage = global::ObsaTra.Properties.Resources.filter_full_16px;
            }
            else
            {
                btnFilterModule.BackgroundImage = global::ObsaTra.Properties.Resources.filter_empty_16px;
            }
            if (UcKeyFilterAdditional.KeyFilter.AttributeFilters.IsActive)
            {
                btnFilterAdditional.BackgroundImage = global::ObsaTra.Properties.Resources.filter_full_16px;
            }
            else
            {
                btnFilterAdditional.BackgroundImage = global::ObsaTra.Properties.Resources.filter_empty_16px;
            }

            tbFilterKeys.Text = KeyFilter.FilterText;

            if (tbFilterKeys.Text.Length == 0)
            {
                pbxSerach.Image = ImageUtils.GetResourcesImageByName("Search_16px");
            }
            else
            {
                pbxSerach.Image = ImageUtils.GetResourcesImageByName("Search_Cancel_16px");
            }
        }

        /// <summary>
        /// Layout is suspended while every panel filters itself, so the height sync and re-layout
        /// happen once.
        /// </summary>
        private void FilterPanels()
        {
            pnlViews.SuspendLayout();
            foreach (var panel in ucUltraLightPanels)
            {
                panel.PerformFilter();
            }
            SyncronizePanelsHeigth();
            pnlViews.ResumeLayout();
            MainFormButtonInfo();
        }

        /// <summary>
        /// With an empty box it only focuses the box; otherwise clearing the text raises
        /// TextChanged, which clears the text filter.
        /// </summary>
        private void PbxSerach_Click(object sender, EventArgs e)
        {
            if (tbFilterKeys.Text.Length == 0)
            {
                tbFilterKeys.Focus();
            }
            else
            {
                pbxSerach.Image = ImageUtils.GetResourcesImageByName("Search_16px");
                tbFilterKeys.Text = "";
            }
        }

        /// <summary>
        /// Escape clears the filter the same way as the cancel icon.
        /// </summary>
        private void TbFilterKeys_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                tbFilterKeys.Text = "";
            }
        }
        /// <summary>
        /// The lowercased text becomes the filter; since DisplayFilter writes the filter text back
        /// into the box, the caret and selection are saved before and restored after.
        /// </summary>
        private void TbFilterKeys_TextChanged(object sender, EventArgs e)
        {

            var start = tbFilterKeys.SelectionStart;
            var length = tbFilterKeys.SelectionLength;
            KeyFilter.SetFilterText(tbFilterKeys.Text.ToLower());
            FilterPanels();
            DisplayFilter();
            tbFilterKeys.SelectionStart = start;
            tbFilterKeys.SelectionLength = length;
        }

        /// <summary>
        /// Only the designer container is disposed here; the base call disposes child controls,
        /// including the panels in pnlViews.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the filter popups start hidden and all click, text and key handlers are
        /// wired here. The constructor later overrides the Font auto-scale mode set at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlViews = new FlowLayoutPanel();
            this.pnlKeyLstTop = new Panel();
            this.btnFilterAdditional = new Button();
            this.panel1 = new Panel();
            this.pbxSerach = new PictureBox();
            this.tbFilterKeys = new TextBox();
            this.chkShowAll = new CheckBox();
            this.btnDec = new Button();
            this.btnInc = new Button();
            this.btnFilterTyp = new Button();
            this.btnFilterModule = new Button();
            this.btnEdit = new Button();
            this.pnlFilterModule = new Panel();
            this.pnlFilterTyp = new Panel();
            this.pnlFilterAdditional = new Panel();
            this.pnlKeyLstTop.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pbxSerach)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlViews
            // 
            this.pnlViews.AutoScroll = true;
            this.pnlViews.Location = new Point(17, 52);
            this.pnlViews.Name = "pnlViews";
            this.pnlViews.Size = new Size(264, 541);
            this.pnlViews.TabIndex = 1;
            this.pnlViews.WrapContents = false;
            this.pnlViews.Click += new EventHandler(this.PnlView0_Click);
            // 
            // pnlKeyLstTop
            // 
            this.pnlKeyLstTop.Controls.Add(this.btnFilterAdditional);
            this.pnlKeyLstTop.Controls.Add(this.panel1);
            this.pnlKeyLstTop.Controls.Add(this.chkShowAll);
            this.pnlKeyLstTop.Controls.Add(this.btnDec);
            this.pnlKeyLstTop.Controls.Add(this.btnInc);
            this.pnlKeyLstTop.Controls.Add(this.btnFilterTyp);
            this.pnlKeyLstTop.Controls.Add(this.btnFilterModule);
            this.pnlKeyLstTop.Controls.Add(this.btnEdit);
            this.pnlKeyLstTop.Dock = DockStyle.Top;
            this.pnlKeyLstTop.Location = new Point(0, 0);
            this.pnlKeyLstTop.Name = "pnlKeyLstTop";
            this.pnlKeyLstTop.Size = new Size(873, 33);
            this.pnlKeyLstTop.TabIndex = 2;
            this.pnlKeyLstTop.Click += new EventHandler(this.PnlKeyLstTop_Click);
            // 
            // btnFilterAdditional
            // 
            this.btnFilterAdditional.BackgroundImage = global::ObsaTra.Properties.Resources.filter_empty_16px;
            this.btnFilterAdditional.BackgroundImageLayout = ImageLayout.None;
            this.btnFilterAdditional.Location = new Point(633, 4);
            this.btnFilterAdditional.Name = "btnFilterAdditional";
            this.btnFilterAdditional.RightToLeft = RightToLeft.No;
            this.btnFilterAdditional.Size = new Size(106, 26);
            this.btnFilterAdditional.TabIndex = 12;
            this.btnFilterAdditional.Text = "btnFilterAdditional";
            this.btnFilterAdditional.TextAlign = ContentAlignment.MiddleRight;
            this.btnFilterAdditional.UseVisualStyleBackColor = true;
            this.btnFilterAdditional.Click += new EventHandler(this.BtnFilterAttribute_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pbxSerach);
            this.panel1.Controls.Add(this.tbFilterKeys);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(97, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(358, 33);
            this.panel1.TabIndex = 11;
            // 
            // pbxSerach
            // 
            this.pbxSerach.Image = global::ObsaTra.Properties.Resources.Search_16px;
            this.pbxSerach.Location = new Point(0, 5);
            this.pbxSerach.Name = "pbxSerach";
            this.pbxSerach.Size = new Size(30, 22);
            this.pbxSerach.TabIndex = 3;
            this.pbxSerach.TabStop = false;
            this.pbxSerach.Click += new EventHandler(this.PbxSerach_Click);
            // 
            // tbFilterKeys
            // 
            this.tbFilterKeys.BorderStyle = BorderStyle.None;
            this.tbFilterKeys.Location = new Point(33, 10);
            this.tbFilterKeys.Name = "tbFilterKeys";
            this.tbFilterKeys.Size = new Size(322, 13);
            this.tbFilterKeys.TabIndex = 3;
            this.tbFilterKeys.TextChanged += new EventHandler(this.TbFilterKeys_TextChanged);
            this.tbFilterKeys.KeyDown += new KeyEventHandler(this.TbFilterKeys_KeyDown);
            // 
            // chkShowAll
            // 
            this.chkShowAll.AutoSize = true;
            this.chkShowAll.Dock = DockStyle.Left;
            this.chkShowAll.Location = new Point(0, 0);
            this.chkShowAll.Name = "chkShowAll";
            this.chkShowAll.Padding = new Padding(15, 0, 0, 0);
            this.chkShowAll.Size = new Size(97, 33);
            this.chkShowAll.TabIndex = 4;
            this.chkShowAll.Text = "chkShowAll";
            this.chkShowAll.UseVisualStyleBackColor = true;
            this.chkShowAll.CheckedChanged += new EventHandler(this.ChkShowAll_CheckedChanged);
            // 
            // btnDec
            // 
            this.btnDec.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDec.Image = global::ObsaTra.Properties.Resources.Sub_On_16px;
            this.btnDec.Location = new Point(852, 3);
            this.btnDec.Name = "btnDec";
            this.btnDec.Size = new Size(19, 21);
            this.btnDec.TabIndex = 10;
            this.btnDec.UseVisualStyleBackColor = true;
            this.btnDec.Click += new EventHandler(this.BtnDec_Click);
            // 
            // btnInc
            // 
            this.btnInc.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnInc.Image = global::ObsaTra.Properties.Resources.Add_On_16px;
            this.btnInc.Location = new Point(831, 4);
            this.btnInc.Name = "btnInc";
            this.btnInc.Size = new Size(19, 21);
            this.btnInc.TabIndex = 9;
            this.btnInc.UseVisualStyleBackColor = true;
            this.btnInc.Click += new EventHandler(this.BtnInc_Click);
            // 
            // btnFilterTyp
            // 
            this.btnFilterTyp.BackgroundImage = global::ObsaTra.Properties.Resources.filter_empty_16px;
            this.btnFilterTyp.BackgroundImageLayout = ImageLayout.None;
            this.btnFilterTyp.Location = new Point(547, 3);
            this.btnFilterTyp.Name = "btnFilterTyp";
            this.btnFilterTyp.RightToLeft = RightToLeft.No;
            this.btnFilterTyp.Size = new Size(80, 26);
            this.btnFilterTyp.TabIndex = 7;
            this.btnFilterTyp.Text = "Typ";
            this.btnFilterTyp.TextAlign = ContentAlignment.MiddleRight;
            this.btnFilterTyp.UseVisualStyleBackColor = true;
            this.btnFilterTyp.Click += new EventHandler(this.BtnFilterTyp_Click);
            // 
            // btnFilterModule
            // 
            this.btnFilterModule.BackgroundImage = global::ObsaTra.Properties.Resources.filter_empty_16px;
            this.btnFilterModule.BackgroundImageLayout = ImageLayout.None;
            this.btnFilterModule.Location = new Point(461, 3);
            this.btnFilterModule.Name = "btnFilterModule";
            this.btnFilterModule.RightToLeft = RightToLeft.No;
            this.btnFilterModule.Size = new Size(80, 26);
            this.btnFilterModule.TabIndex = 6;
            this.btnFilterModule.Text = "Module";
            this.btnFilterModule.TextAlign = ContentAlignment.MiddleRight;
            this.btnFilterModule.UseVisualStyleBackColor = true;
            this.btnFilterModule.Click += new EventHandler(this.BtnFilterModule_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = global::ObsaTra.Properties.Resources.Edit_On_16px;
            this.btnEdit.BackgroundImageLayout = ImageLayout.None;
            this.btnEdit.Location = new Point(745, 2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.RightToLeft = RightToLeft.No;
            this.btnEdit.Size = new Size(80, 26);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.BtnEdit_Click);
            // 
            // pnlFilterModule
            // 
            this.pnlFilterModule.AutoScroll = true;
            this.pnlFilterModule.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlFilterModule.Location = new Point(461, 39);
            this.pnlFilterModule.Name = "pnlFilterModule";
            this.pnlFilterModule.Size = new Size(210, 283);
            this.pnlFilterModule.TabIndex = 2;
            this.pnlFilterModule.Visible = false;
            // 
            // pnlFilterTyp
            // 
            this.pnlFilterTyp.AutoScroll = true;
            this.pnlFilterTyp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlFilterTyp.Location = new Point(547, 39);
            this.pnlFilterTyp.Name = "pnlFilterTyp";
            this.pnlFilterTyp.Size = new Size(207, 283);
            this.pnlFilterTyp.TabIndex = 3;
            this.pnlFilterTyp.Visible = false;
            // 
            // pnlFilterAdditional
            // 
            this.pnlFilterAdditional.AutoScroll = true;
            this.pnlFilterAdditional.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlFilterAdditional.Location = new Point(524, 347);
            this.pnlFilterAdditional.Name = "pnlFilterAdditional";
            this.pnlFilterAdditional.Size = new Size(160, 169);
            this.pnlFilterAdditional.TabIndex = 4;
            this.pnlFilterAdditional.Visible = false;
            // 
            // UcProductKeyList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pnlFilterAdditional);
            this.Controls.Add(this.pnlFilterModule);
            this.Controls.Add(this.pnlFilterTyp);
            this.Controls.Add(this.pnlViews);
            this.Controls.Add(this.pnlKeyLstTop);
            this.Name = "UcProductKeyList";
            this.Size = new Size(873, 596);
            this.pnlKeyLstTop.ResumeLayout(false);
            this.pnlKeyLstTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pbxSerach)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
