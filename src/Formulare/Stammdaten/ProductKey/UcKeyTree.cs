/*
 * A WinForms control that lists product keys as a two-level tree, with CAN nodes of the active
 * main module as parents and their filtered keys as children, and reports the chosen key through
 * KeySelected. FillKeyTree rebuilds the whole tree from the data controllers and the shared
 * KeyFilter; the text box, filter panels and quality-tools menu all change the filter and then
 * call it again. The TreeView's own selection acts as the anchor, and further key nodes are marked
 * by hand in markedNodes with highlight colours. Modifier clicks are cancelled in BeforeSelect and
 * turned into marks, and keyboard ranges go through KeyDown. Any real selection change clears the
 * marks and, when the state view reports unsaved data, first asks to save or discard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.Stammdaten.KeyTypes.MuxKeys;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.Datacontainer;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Tools;
using ObsaTra.Properties;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    public partial class UcKeyTree : UserControl
    {
        /// <summary>
        /// True only for a node that is still inside a TreeView; nodes kept across a rebuild are
        /// detached by Nodes.Clear or Remove, and IndexOf on them would give -1.
        /// </summary>
        private static bool IsAttached(TreeNode n) => n != null && n.TreeView != null;

        /// <summary>
        /// Raised after a real selection change with the node's Key, or null when a CAN node is
        /// selected; MayStartMultiSelection can raise it again for the anchor.
        /// </summary>
        public event Action<Key> KeySelected;
        /// <summary>
        /// Raised by SetMarkedNodes only when the set of marked nodes actually changes.
        /// </summary>
        public event EventHandler MultiSelectionChanged;

        /// <summary>
        /// Filter state shared with the filter controls and the edit dialog; FillKeyTree reads it
        /// on every rebuild.
        /// </summary>
        public KeyFilter KeyFilter { get; }

        /// <summary>
        /// Optional; when null, BeforeSelect never prompts to save and no multi-selection can
        /// start.
        /// </summary>
        internal UcProductKey ProductKeyStateView { get; set; }

        /// <summary>
        /// The anchor is never kept in markedNodes, so this is true only when at least one key
        /// besides the selected node is marked.
        /// </summary>
        internal bool HasMultiSelection => markedNodes.Count != 0;

        /// <summary>
        /// Key nodes marked in addition to the selected anchor, painted with system highlight
        /// colours; they are replaced as a whole by SetMarkedNodes.
        /// </summary>
        private readonly List<TreeNode> markedNodes = new List<TreeNode>();
        /// <summary>
        /// Far end of the last range or toggle; Shift+Up/Down extends from here while it is still
        /// attached, otherwise from the anchor.
        /// </summary>
        private TreeNode rangeEnd;
        /// <summary>
        /// Set while code changes the selection, so BeforeSelect does not mistake it for a modifier
        /// click.
        /// </summary>
        private bool programmaticSelect;
        /// <summary>
        /// Node and tick count of the last modifier select, used to ignore a repeat of the same
        /// node within the double-click time.
        /// </summary>
        private TreeNode lastModifierSelectNode;
        private int lastModifierSelectTick;
        private readonly CanNodeCtl canNodeCtl;
        private readonly CircuitBoardCtl circuitBoardCtl;
        private readonly KeyCtl keyCtl;
        private UcKeyFilterType ucKeyFilterType;
        private UcKeyFilterCanNode ucKeyFilterCanNode;
        private readonly KeyComponentsAssembly keyComponentsAssembly;
        /// <summary>
        /// Node to select at the end of FillKeyTree; set while the tree is built and reset at its
        /// start.
        /// </summary>
        private TreeNode actTreeNode;
        /// <summary>
        /// When true, the next selection change rebuilds the tree around the selected key;
        /// RebuildTree clears it first.
        /// </summary>
        private bool rebuildTree;
        private QualityTools qualityTools;

        //KeyDescriptions
        private const string ImageKeyDisplay = "Display";

        private const string ImageKeyBuchungstaste = "Buchungstaste";
        private const string ImageKeyPooltaste = "Pooltaste";
        private const string ImageKeyZapftaste = "Zapftaste";
        private const string ImageKeyContainerScale = "ContainerScale";

        //CanNodeDescriptions
        private const string ImageKeyDevice = "Device";

        private const string ImageKeyAttention = "Attention";
        private const string ImageKeyCircuitboard = "Circuitboard";
        private const string ImageKeyNextPage = "NextPage";
        private const string ImageKeyVncCash = "VncCash";
        private const string ImageKeyPourer = "KeyPourer";
        private const string ImageKeyPieces = "KeyPieces";
        private const string ImageKeySelfInfo = "SelfInfo";

        /// <summary>
        /// Image key per key type; SetTreeNodeImage falls back to the circuit-board image for any
        /// type missing here.
        /// </summary>
        private readonly Dictionary<KeyTypeEnum, string> _treeNodeImageKeyMap = new Dictionary<KeyTypeEnum, string>
        {
            { KeyTypeEnum.INVALID, ImageKeyDisplay },
            { KeyTypeEnum.DEVICE, ImageKeyDevice },
            { KeyTypeEnum.MODULE, ImageKeyBuchungstaste },
            { KeyTypeEnum.TAPPOOL, ImageKeyPooltaste },
            { KeyTypeEnum.TAP, ImageKeyZapftaste },
            { KeyTypeEnum.CONTAINER, ImageKeyContainerScale },
            { KeyTypeEnum.NAVIGATION, ImageKeyNextPage },
            { KeyTypeEnum.VNC_CASH, ImageKeyVncCash },
            { KeyTypeEnum.POURER, ImageKeyPourer },
            { KeyTypeEnum.PIECES, ImageKeyPieces },
            { KeyTypeEnum.SELF_INFO, ImageKeySelfInfo }
        };

        private DataLoader GetDataLoader() => DataLoaderFactory.Instance.GetDataLoader();

        /// <summary>
        /// The filter panels are built for the main module of the active module number; the tree
        /// itself stays as the designer left it until a caller runs FillKeyTree.
        /// </summary>
        public UcKeyTree(KeyComponentsAssembly argKeyComponentsAssembly, KeyFilter keyFilter)
        {
            InitializeComponent();

            canNodeCtl = GetDataLoader().GetCanNodeCtl();
            circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();
            keyCtl = GetDataLoader().GetKeyCtl();
            keyComponentsAssembly = argKeyComponentsAssembly;

            KeyFilter = keyFilter;

            FormUtils.SetMainFrameMidScheme(pnlFilter);
            FormUtils.SetMainFrameMidScheme(trvKeyList);

            // Replaces the designer's images with keyed ones, because nodes pick their icon by
            // ImageKey.
            FillImageList();
            trvKeyList.ImageList = productKeyImageList;

            List<CanNode> listMainmodules = new List<CanNode>
            {
                canNodeCtl.GetMainModule(GetActModuleNr())
            };

            DefineFilter(listMainmodules);
            // Both drop-down panels start hidden and are toggled by the filter buttons.
            pnlFilterCanNode.Height = 300;
            pnlFilterCanNode.Visible = false;
            pnlFilterType.Height = 300;
            pnlFilterType.Visible = false;

            btnFilterModule.Text = Ausgabetexte.CanAddress;
        }

        /// <summary>
        /// Rebuilds the tree and selects actKey, or when actKey is null the first key of the first
        /// CAN node that is a display module or whose board has keys, e.g. keys A and B under such
        /// a node make A the selection.
        /// </summary>
        public void FillKeyTree(Key actKey, short actModuleNr)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "FillKeyTree... ", actKey);

            // Marks point at nodes that are about to be discarded, so their colours and the set
            // are reset before the nodes go.
            ClearMultiSelection();
            trvKeyList.Nodes.Clear();
            actTreeNode = null;
            List<CanNode> modules = new List<CanNode>
            {
                canNodeCtl.GetMainModule(actModuleNr)
            };

            foreach (CanNode canNode in canNodeCtl.GetCanNodesForProductKeys(modules))
            {
                TreeNode actCanTreeNode = CreateCanTreeNode(canNode);
                CreateDisplayKeys(actCanTreeNode, canNode, actKey);

                // With an active filter a CAN node without matching keys is dropped; without a
                // filter it is shown even when empty.
                if (KeyFilter.IsActive() == false || actCanTreeNode.Nodes.Count != 0)
                {
                    trvKeyList.Nodes.Add(actCanTreeNode);
                }

                CircuitBoard actCircuitBoard = circuitBoardCtl.GetCircuitBoard(canNode);

                if (canNode.Type == (int)CanNodeTypeEnum.DISPLAY_MODULE ||
                    (actCircuitBoard != null && actCircuitBoard.KeyQuantity != 0))
                {
                    if (actKey == null)
                    {
                        // Picking the first key also sets actKey, so later CAN nodes are searched
                        // for a key with the same DBKey.
                        if (actCanTreeNode.Nodes != null && actCanTreeNode.Nodes.Count != 0 &&
                            actCanTreeNode.Nodes[0].Tag != null && actCanTreeNode.Nodes[0].Tag is Key)
                        {
                            actKey = actCanTreeNode.Nodes[0].Tag as Key;
                            actTreeNode = actCanTreeNode.Nodes[0];
                        }
                    }
                    else
                    {
                        // Matched by DBKey here, while CreateDisplayKeys matched by Equals; a
                        // later match overrides actTreeNode.
                        foreach (object node in actCanTreeNode.Nodes)
                        {
                            Key key = (node as TreeNode)?.Tag as Key;

                            if (key != null && key.DBKey.Equals(actKey.DBKey))
                            {
                                actTreeNode = node as TreeNode;
                            }
                        }
                    }
                }
            }

            // Setting SelectedNode still fires BeforeSelect and AfterSelect, so KeySelected is
            // raised for the new node and the save prompt can appear.
            SelectNodeProgrammatically(actTreeNode);
            trvKeyList.ExpandAll();
        }

        /// <summary>
        /// Both filter controls write into the same KeyFilter and share UcKeyFilter_Changed, so
        /// either change rebuilds the tree.
        /// </summary>
        private void DefineFilter(List<CanNode> mainModuls)
        {
            ucKeyFilterCanNode = new UcKeyFilterCanNode(pnlFilterCanNode, KeyFilter, true);
            ucKeyFilterCanNode.FilterChangedCanNode += UcKeyFilter_Changed;
            ucKeyFilterCanNode.Dock = DockStyle.Fill;
            ucKeyFilterCanNode.SetCanNodes(canNodeCtl.GetCanNodesForProductKeys(mainModuls));
            pnlFilterCanNode.Controls.Add(ucKeyFilterCanNode);

            ucKeyFilterType = new UcKeyFilterType(pnlFilterType, KeyFilter, true);
            ucKeyFilterType.FilterChangedType += UcKeyFilter_Changed;
            ucKeyFilterType.Dock = DockStyle.Fill;
            pnlFilterType.Controls.Add(ucKeyFilterType);

            pnlFilterCanNode.Visible = false;
            pnlFilterType.Visible = false;

            qualityTools = new QualityTools(mniQualityTools, true);
            qualityTools.CreateQualityToolsMenuItems(MniQualityTools_Click);
            qualityTools.SetShowTreeNodeState(KeyFilter.ShowState);
        }

        private void MniQualityTools_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;
            // The menu item's Tag carries the ShowTreeNodeState; it updates the menu check and the
            // filter before the rebuild.
            qualityTools.SetShowTreeNodeState((ShowTreeNodeState)clickedItem.Tag);
            KeyFilter.SetShowState((ShowTreeNodeState)clickedItem.Tag);

            // Keeps the key currently in the assembly selected after the rebuild, otherwise the
            // first key is chosen.
            if (keyComponentsAssembly.Key == null)
            {
                FillKeyTree(null, GetActModuleNr());
            }
            else
            {
                FillKeyTree(keyComponentsAssembly.Key, keyComponentsAssembly.ActModuleNr);
            }
        }

        private void UcKeyFilter_Changed(object sender, EventArgs e)
        {
            // A null key makes FillKeyTree select the first key of the filtered tree.
            FillKeyTree(null, GetActModuleNr());
            DisplayFilter();
        }

        private void TbFilterKeys_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Clearing the text raises TextChanged, which removes the text filter and rebuilds
                // the tree.
                tbFilterKeys.Text = "";
            }
        }

        private void TbFilterKeys_TextChanged(object sender, EventArgs e)
        {
            // Caret and selection are saved because DisplayFilter writes the stored filter text
            // back into the box, and the rebuilt tree takes focus in AfterSelect.
            int actPosition = tbFilterKeys.SelectionStart;
            int actSelected = tbFilterKeys.SelectionLength;

            // The filter keeps only the lower-case form, so the box then shows the typed text in
            // lower case.
            KeyFilter.SetFilterText(tbFilterKeys.Text.ToLower());
            FillKeyTree(null, GetActModuleNr());
            DisplayFilter();

            tbFilterKeys.SelectionStart = actPosition;
            tbFilterKeys.SelectionLength = actSelected;
            // Taking focus back lets typing continue after AfterSelect moved it to the tree.
            tbFilterKeys.Focus();
        }

        private void DisplayFilter()
        {
            // Nothing to show until DefineFilter has created the filter controls.
            if (ucKeyFilterType == null)
            {
                return;
            }

            // A full filter icon marks a filter that currently restricts the list, an empty one a
            // filter that does not.
            if (ucKeyFilterType.IsFilterTypeOn())
            {
                btnFilterTyp.BackgroundImage = Resources.filter_full_16px;
            }
            else
            {
                btnFilterTyp.BackgroundImage = Resources.filter_empty_16px;
            }

            if (ucKeyFilterCanNode.IsFilterCanNodeOn())
            {
                btnFilterModule.BackgroundImage = Resources.filter_full_16px;
            }
            else
            {
                btnFilterModule.BackgroundImage = Resources.filter_empty_16px;
            }

            tbFilterKeys.Text = KeyFilter.FilterText;

            // With text present the search icon turns into a cancel icon; PbxSerach_Click then
            // clears the text.
            if (KeyFilter.FilterText.Length == 0)
            {
                pbxSerach.Image = ImageUtils.GetResourcesImageByName("Search_16px");
            }
            else
            {
                pbxSerach.Image = ImageUtils.GetResourcesImageByName("Search_Cancel_16px");
            }
        }

        private void FillImageList()
        {
            productKeyImageList.Images.Clear();
            // Display is added first so it sits at index 0, the designer's default ImageIndex,
            // which is what CAN nodes without an image key show.
            productKeyImageList.Images.Add(ImageKeyDisplay, Resources.Display);
            productKeyImageList.Images.Add(ImageKeyBuchungstaste, Resources.Buchungstaste_On_16px);
            productKeyImageList.Images.Add(ImageKeyPooltaste, Resources.Pooltaste_On_16px);
            productKeyImageList.Images.Add(ImageKeyZapftaste, Resources.Zapftaste_On_16px);
            productKeyImageList.Images.Add(ImageKeyContainerScale, Resources.Offenausschank_On_16px);
            productKeyImageList.Images.Add(ImageKeyDevice, Resources.Device_On_16px);
            productKeyImageList.Images.Add(ImageKeyAttention, Resources.Error_On_16px);
            productKeyImageList.Images.Add(ImageKeyCircuitboard, Resources.Circuitboard_On_16px);
            productKeyImageList.Images.Add(ImageKeyNextPage, Resources.next_16px);
            productKeyImageList.Images.Add(ImageKeyVncCash, Resources.UserLevelExpert);
            productKeyImageList.Images.Add(ImageKeyPourer, Resources.Pourer_On_16px);
            productKeyImageList.Images.Add(ImageKeyPieces, Resources.Scale_On_16px);
            productKeyImageList.Images.Add(ImageKeySelfInfo, Resources.Sub_On_16px);
        }

        private void SetTreeNodeImage(TreeNode treeNode, KeyTypeEnum keyType)
        {
            if (!_treeNodeImageKeyMap.TryGetValue(keyType, out string imageKey))
            {
                imageKey = ImageKeyCircuitboard;
            }

            // Setting both keys keeps the icon unchanged while the node is selected; otherwise
            // SelectedImageIndex 0 would show the display image.
            treeNode.ImageKey = imageKey;
            treeNode.SelectedImageKey = imageKey;
        }

        private TreeNode CreateCanTreeNode(CanNode canNode)
        {
            // CAN nodes carry their CanNode in Tag; this is how every other method tells them
            // apart from key nodes.
            TreeNode actCanTreeNode = new TreeNode
            {
                Tag = canNode
            };

            if (canNode.IsMainModule())
            {
                actCanTreeNode.Text = Ausgabetexte.Mainmodule;
            }
            else
            {
                actCanTreeNode.Text = canNode.DisplayMember;
            }

            return actCanTreeNode;
        }

        private TreeNode CreateDisplayKeys(TreeNode actCanTreeNode, CanNode canNode, Key actKey)
        {
            // Keys of every valid mux key type for the node plus its add-on keys, then narrowed by
            // the shared filter.
            List<Key> keycollection = keyCtl.GetKeys(canNode.ModuleNr, canNode, MuxKey.GetValidKeyTypeEnums());
            keycollection.AddRange(keyCtl.GetAdonKeys(canNode));

            keycollection = GetFilteredKeys(keycollection);

            foreach (Key actKeyCollection in keycollection)
            {
                TreeNode actKeyTreeNode = CreateKeyTreeNode(actKeyCollection);

                // Remembers the node for the key to select; FillKeyTree may override it
                // afterwards.
                if (actKeyCollection.Equals(actKey))
                {
                    actTreeNode = actKeyTreeNode;
                }

                actCanTreeNode.Nodes.Add(actKeyTreeNode);
            }

            return actCanTreeNode;
        }

        private List<Key> GetFilteredKeys(List<Key> inList) => KeyFilter.GetFilterdKeys(inList);

        private TreeNode CreateKeyTreeNode(Key actKey)
        {
            TreeNode actTreeNode = new TreeNode();

            // A key without a drink article is still listed, with an error text, so it stays
            // reachable.
            if (actKey.DrinkArticle != null)
            {
                actTreeNode.Text = actKey.DrinkArticle.DisplayMember;
            }
            else
            {
                actTreeNode.Text = "Error: NO DrinkArticle!";
            }

            actTreeNode.Tag = actKey;
            SetTreeNodeImage(actTreeNode, actKey.Type);
            return actTreeNode;
        }

        private void BtnFilterModule_Click(object sender, EventArgs e)
        {
            pnlFilterType.Visible = false;
            // Both panels share the space under the filter row; opening one always hides the
            // other.
            pnlFilterCanNode.Dock = DockStyle.Fill;
            pnlFilterCanNode.Visible = !pnlFilterCanNode.Visible;
        }

        private void BtnFilterTyp_Click(object sender, EventArgs e)
        {
            pnlFilterCanNode.Visible = false;
            pnlFilterType.Dock = DockStyle.None;
            // The type panel is undocked and placed one pixel below the module filter button.
            pnlFilterType.Left = btnFilterModule.Left;
            pnlFilterType.Top = btnFilterModule.Top + btnFilterModule.Height + 1;
            pnlFilterType.Visible = !pnlFilterType.Visible;
        }

        private void BtnFilterEdit_Click(object sender, EventArgs e)
        {
            // The dialog gets the keys currently in the tree, filtered once more, and shares the
            // same KeyFilter.
            using (FrmEditKeys childFormEditKeys = new FrmEditKeys(GetFilteredKeys(GetKeys()), KeyFilter))
            {
                childFormEditKeys.ShowDialog();
            }
        }

        private List<Key> GetKeys()
        {
            List<Key> result = new List<Key>();

            foreach (TreeNode node in GetAllTreeNodes())
            {
                if (node.Tag is Key key)
                {
                    result.Add(key);
                }
            }

            return result;
        }

        /// <summary>
        /// Pre-order walk, parent before children, which matches the display order of the fully
        /// expanded tree, e.g. CAN1, K1, K2, CAN2, K3; neighbour and range logic rely on this
        /// order.
        /// </summary>
        private List<TreeNode> GetAllTreeNodes()
        {
            List<TreeNode> result = new List<TreeNode>();

            void Collect(TreeNodeCollection nodes)
            {
                foreach (TreeNode node in nodes)
                {
                    result.Add(node);
                    Collect(node.Nodes);
                }
            }

            Collect(trvKeyList.Nodes);
            return result;
        }

        internal bool SelectNeighbourKey(bool forward)
        {
            TreeNode neighbour = GetNeighbourKeyNode(trvKeyList.SelectedNode, forward);

            if (neighbour == null)
            {
                return false;
            }

            SelectTreeNode(neighbour);
            return true;
        }

        internal bool HasNeighbourKey(bool forward)
            => GetNeighbourKeyNode(trvKeyList.SelectedNode, forward) != null;

        /// <summary>
        /// Walks the flat pre-order list from start and skips CAN nodes, so from K2 forward in
        /// CAN1, K1, K2, CAN2, K3 the result is K3; null at either end.
        /// </summary>
        private TreeNode GetNeighbourKeyNode(TreeNode start, bool forward)
        {
            // Guards the IndexOf below, which would give -1 for a detached node and start the
            // search at the top of the list.
            if (!IsAttached(start))
            {
                return null;
            }

            List<TreeNode> all = GetAllTreeNodes();
            int step = forward ? 1 : -1;
            int index = all.IndexOf(start) + step;

            while (index >= 0 && index < all.Count)
            {
                if (all[index].Tag is Key)
                {
                    return all[index];
                }

                index += step;
            }

            return null;
        }

        /// <summary>
        /// Anchor and marks in tree order; GetSelectedKeyNodes only returns key nodes, so no entry
        /// is null.
        /// </summary>
        internal List<Key> GetSelectedKeys()
        {
            return GetSelectedKeyNodes()
                .Select(node => node.Tag as Key)
                .ToList();
        }

        /// <summary>
        /// Finds a key to move to once the selection is gone: the first unselected key after the
        /// last selected one, else the nearest one before the first, e.g. with K1 to K4 and K2, K3
        /// selected it gives K4, with K3, K4 selected K2.
        /// </summary>
        internal Key GetKeyAfterSelection()
        {
            List<TreeNode> all = GetAllTreeNodes();
            List<TreeNode> selected = GetSelectedKeyNodes();

            if (selected.Count == 0)
            {
                return null;
            }

            int blockStart = all.IndexOf(selected[0]);

            for (int i = all.IndexOf(selected[selected.Count - 1]) + 1; i < all.Count; i++)
            {
                if (all[i].Tag is Key key && !selected.Contains(all[i]))
                {
                    return key;
                }
            }

            for (int i = blockStart - 1; i >= 0; i--)
            {
                if (all[i].Tag is Key key && !selected.Contains(all[i]))
                {
                    return key;
                }
            }

            return null;
        }

        /// <summary>
        /// Also forgets rangeEnd, so the next Shift+arrow starts from the anchor.
        /// </summary>
        internal void ClearMultiSelection()
        {
            rangeEnd = null;
            SetMarkedNodes(new List<TreeNode>());
        }

        /// <summary>
        /// The TreeView's selected node is the anchor and is counted only when it holds a key.
        /// </summary>
        private List<TreeNode> GetSelectedKeyNodes()
        {
            TreeNode anchor = trvKeyList.SelectedNode;

            return GetAllTreeNodes()
                .Where(node => node.Tag is Key && (node == anchor || markedNodes.Contains(node)))
                .ToList();
        }

        private bool HasKeyAnchor()
            => trvKeyList.SelectedNode != null && trvKeyList.SelectedNode.Tag is Key;

        /// <summary>
        /// Returns true when marking may go ahead; with unsaved data it first asks, and Cancel or a
        /// failed save stops the marking.
        /// </summary>
        private bool MayStartMultiSelection()
        {
            if (!HasKeyAnchor() || ProductKeyStateView == null || !ProductKeyStateView.MultiSelectionAllowed)
            {
                return false;
            }

            if (!ProductKeyStateView.DataChanged())
            {
                return true;
            }

            // Re-checked after the modal prompt, since the control may have been disposed while it
            // was open.
            if (!SaveDataOrDiscard() || IsDisposed)
            {
                return false;
            }

            // Still changed after the prompt means the user discarded, so KeySelected is raised
            // again for the anchor, as AfterSelect would on a normal selection.
            if (ProductKeyStateView.DataChanged())
            {
                KeySelected?.Invoke(trvKeyList.SelectedNode.Tag as Key);
            }

            return true;
        }

        /// <summary>
        /// A click on the node that is already selected raises no BeforeSelect, so plain and Shift
        /// clicks on the anchor are handled here; clicks elsewhere go through BeforeSelect.
        /// </summary>
        private void TrvKeyList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.Clicks > 1)
            {
                return;
            }

            TreeViewHitTestInfo hit = trvKeyList.HitTest(e.Location);

            if (hit.Node == null || hit.Node != trvKeyList.SelectedNode || hit.Location == TreeViewHitTestLocations.PlusMinus)
            {
                // Ctrl- und Shift-Klicks ausserhalb von Nodes uebernimmt der TreeView
                // selbst: MouseDown loest BeforeSelect ohne ActionType aus.
                return;
            }

            bool ctrlPressed = (ModifierKeys & Keys.Control) == Keys.Control;
            bool shiftPressed = (ModifierKeys & Keys.Shift) == Keys.Shift;

            // Shift-click on the anchor turns the range into the anchor alone, which removes every
            // mark; a plain click clears them as well.
            if (shiftPressed && HasKeyAnchor() && HasMultiSelection)
            {
                MarkRange(hit.Node);
            }
            else if (!ctrlPressed && !shiftPressed)
            {
                ClearMultiSelection();
            }
        }

        /// <summary>
        /// True for a mouse selection of another key node while Shift or Ctrl is held and a key
        /// anchor exists; keyboard and programmatic selections never qualify.
        /// </summary>
        private bool IsModifierMouseSelect(TreeViewCancelEventArgs e)
        {
            if (programmaticSelect || e.Action == TreeViewAction.ByKeyboard
                || e.Node == null || !(e.Node.Tag is Key))
            {
                return false;
            }

            return (ModifierKeys & (Keys.Shift | Keys.Control)) != 0
                && HasKeyAnchor()
                && e.Node != trvKeyList.SelectedNode;
        }

        private void HandleModifierSelect(TreeNode node)
        {
            bool shiftPressed = (ModifierKeys & Keys.Shift) == Keys.Shift;
            // The same node again within the system double-click time counts as a repeat, e.g.
            // Ctrl-clicks at ticks 1000 and 1300 with a 500 ms limit toggle once.
            bool isDuplicate = node == lastModifierSelectNode
                               && Environment.TickCount - lastModifierSelectTick < SystemInformation.DoubleClickTime;

            // The time is updated even for a repeat, so a fast series of clicks on one node keeps
            // being ignored.
            lastModifierSelectNode = node;
            lastModifierSelectTick = Environment.TickCount;

            if (isDuplicate)
            {
                return;
            }

            LogWriter.Instance.Log(MessageType.INFO, $"UcKeyTree: {(shiftPressed ? "Shift" : "Strg")}-Klick auf {node.Text}");

            if (!MayStartMultiSelection() || IsDisposed)
            {
                return;
            }

            // Shift marks the range from the anchor, Ctrl toggles the single node.
            if (shiftPressed)
            {
                MarkRange(node);
            }
            else
            {
                ToggleMarked(node);
            }
        }

        private void SelectNodeProgrammatically(TreeNode treeNode)
        {
            // The flag is reset in finally so an exception in a selection handler cannot leave it
            // set.
            programmaticSelect = true;

            try
            {
                trvKeyList.SelectedNode = treeNode;
            }
            finally
            {
                programmaticSelect = false;
            }
        }

        private void TrvKeyList_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+Up/Down extends the marks instead of moving the selection, e.g. with anchor K2
            // two presses of Down mark K3 and then K3 and K4; without a key anchor the TreeView
            // handles the key as usual.
            if (e.Shift && !e.Control && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                if (!HasKeyAnchor())
                {
                    return;
                }

                // Marked handled so the TreeView does not also move its selection.
                e.Handled = true;
                e.SuppressKeyPress = true;

                TreeNode from = IsAttached(rangeEnd) ? rangeEnd : trvKeyList.SelectedNode;
                TreeNode next = GetNeighbourKeyNode(from, e.KeyCode == Keys.Down);

                if (next == null)
                {
                    return;
                }

                // The neighbour is checked first, so no save prompt appears at either end of the
                // list.
                if (!MayStartMultiSelection() || IsDisposed)
                {
                    return;
                }

                MarkRange(next);
                next.EnsureVisible();
                return;
            }

            if (e.Control && !e.Shift && e.KeyCode == Keys.A)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                MarkAll();
            }
        }

        /// <summary>
        /// Replaces all marks with every key node between the anchor and node in tree order, anchor
        /// excluded, e.g. anchor K1 and node K3 in CAN1, K1, K2, CAN2, K3 mark K2 and K3 and skip
        /// CAN2.
        /// </summary>
        private void MarkRange(TreeNode node)
        {
            List<TreeNode> all = GetAllTreeNodes();
            TreeNode anchor = trvKeyList.SelectedNode;
            int anchorIndex = all.IndexOf(anchor);
            int nodeIndex = all.IndexOf(node);

            // Nothing changes when either node is no longer in the tree.
            if (anchorIndex < 0 || nodeIndex < 0)
            {
                return;
            }

            List<TreeNode> range = new List<TreeNode>();

            for (int i = Math.Min(anchorIndex, nodeIndex); i <= Math.Max(anchorIndex, nodeIndex); i++)
            {
                if (all[i].Tag is Key && all[i] != anchor)
                {
                    range.Add(all[i]);
                }
            }

            rangeEnd = node;
            SetMarkedNodes(range);
        }

        /// <summary>
        /// Adds the node to the marks or removes it if already marked; the anchor cannot be
        /// toggled.
        /// </summary>
        private void ToggleMarked(TreeNode node)
        {
            if (node == trvKeyList.SelectedNode)
            {
                return;
            }

            List<TreeNode> newMarked = new List<TreeNode>(markedNodes);

            if (!newMarked.Remove(node))
            {
                newMarked.Add(node);
            }

            rangeEnd = node;
            SetMarkedNodes(newMarked);
        }

        private void MarkAll()
        {
            // With a CAN node selected, the first key after it becomes the anchor; with nothing
            // selected the neighbour search returns null and nothing is marked.
            if (!HasKeyAnchor())
            {
                TreeNode first = GetNeighbourKeyNode(trvKeyList.SelectedNode, true);

                if (first == null)
                {
                    return;
                }

                SelectTreeNode(first);

                // The selection can be refused in BeforeSelect, e.g. when the save prompt is
                // cancelled, so marking stops then.
                if (trvKeyList.SelectedNode != first)
                {
                    return;
                }
            }

            if (!MayStartMultiSelection() || IsDisposed)
            {
                return;
            }

            List<TreeNode> all = GetAllTreeNodes().Where(node => node.Tag is Key).ToList();

            if (all.Count == 0)
            {
                return;
            }

            rangeEnd = all[all.Count - 1];
            SetMarkedNodes(all.Where(node => node != trvKeyList.SelectedNode).ToList());
        }

        /// <summary>
        /// Colour reset of the old marks, colouring of the new ones and the event happen only when
        /// the set differs; an equal set leaves everything as is.
        /// </summary>
        private void SetMarkedNodes(List<TreeNode> newMarkedNodes)
        {
            if (newMarkedNodes.Count == markedNodes.Count && newMarkedNodes.All(markedNodes.Contains))
            {
                return;
            }

            foreach (TreeNode node in markedNodes)
            {
                // Color.Empty lets the node take the tree's colours again.
                node.BackColor = Color.Empty;
                node.ForeColor = Color.Empty;
            }

            markedNodes.Clear();
            markedNodes.AddRange(newMarkedNodes);

            foreach (TreeNode node in markedNodes)
            {
                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
            }

            MultiSelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private short GetActModuleNr() => DataLoaderFactory.Instance.GetActiveModuleNr();

        private void TrvKeyList_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // The native selection stays on the anchor; the clicked node is marked instead.
            if (IsModifierMouseSelect(e))
            {
                e.Cancel = true;
                HandleModifierSelect(e.Node);
                return;
            }

            // Cancel or a failed save keeps the current node selected and the unsaved data in
            // place.
            if (ProductKeyStateView != null && ProductKeyStateView.DataChanged() &&
                !SaveDataOrDiscard())
            {
                e.Cancel = true;
                return;
            }

            // The selection has not changed yet, so this is still the node being left; the target
            // is e.Node.
            TreeNode newNode = trvKeyList.SelectedNode;

            if (actTreeNode != null)
            {
                if (newNode != null)
                {
                    LogWriter.Instance.Log(MessageType.INFO, $"TrvKeyList_BeforeSelect {newNode.Text}");
                }

                if (newNode == null)
                {
                    return;
                }
            }

            if (rebuildTree)
            {
                RebuildTree();
            }
        }

        private bool SaveDataOrDiscard()
        {
            DialogResult actResult =
                    MessageBox.Show(Ausgabetexte.SaveDataYesNoCancel, Ausgabetexte.DataChanged, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (actResult == DialogResult.Yes)
            {
                return ProductKeyStateView.SaveData();
            }

            if (actResult == DialogResult.No)
            {
                return true;
            }

            // DialogResult.Cancel
            return false;
        }

        /// <summary>
        /// Rebuilds around nextKey in its own module, or around the selected key; when neither is a
        /// key nothing is rebuilt.
        /// </summary>
        private void RebuildTree(Key nextKey = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "RebuildTree... ", nextKey);

            rebuildTree = false;

            if (nextKey == null && trvKeyList.SelectedNode != null && trvKeyList.SelectedNode.Tag != null)
            {
                nextKey = trvKeyList.SelectedNode.Tag as Key;
            }

            if (nextKey != null)
            {
                FillKeyTree(nextKey, nextKey.ModuleNr);
            }
        }

        private void TrvKeyList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any real selection change drops the marks, so multi-selection always starts from the
            // new anchor.
            ClearMultiSelection();

            if (trvKeyList.SelectedNode != null)
            {
                Key actKey = trvKeyList.SelectedNode.Tag as Key;
                KeySelected?.Invoke(actKey);
                trvKeyList.Focus();
            }
        }

        private void PbxSerach_Click(object sender, EventArgs e)
        {
            // With an empty box the icon only focuses it; otherwise clearing the text rebuilds the
            // unfiltered tree through TextChanged.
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
        /// Depth-first search over all roots for the first node whose key has the same Id; null for
        /// a null key or no match.
        /// </summary>
        public TreeNode GetTreeNode(Key key)
        {
            if (key == null)
            {
                return null;
            }

            foreach (TreeNode rootNode in trvKeyList.Nodes)
            {
                TreeNode result = TraverseTreeNode(rootNode, key);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches on Id, while FillKeyTree compares by Equals and DBKey.
        /// </summary>
        private TreeNode TraverseTreeNode(TreeNode node, Key argKey)
        {
            Key actKey = node?.Tag as Key;

            if (actKey != null && actKey.Id == argKey.Id)
            {
                return node;
            }

            foreach (TreeNode childNode in node.Nodes)
            {
                TreeNode result = TraverseTreeNode(childNode, argKey);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        internal TreeNode GetTreeNode() => trvKeyList.SelectedNode;

        /// <summary>
        /// Skips the modifier logic, but BeforeSelect can still prompt and cancel, so callers
        /// compare SelectedNode afterwards; the node is then scrolled into view and expanded.
        /// </summary>
        internal void SelectTreeNode(TreeNode treeNode)
        {
            SelectNodeProgrammatically(treeNode);
            if (treeNode == null)
            {
                return;
            }
            treeNode.EnsureVisible();
            treeNode.Expand();
        }

        internal void RemoveTreeNode(TreeNode node)
        {
            // Nodes already removed from the tree are ignored.
            if (node == null || node.TreeView == null)
            {
                return;
            }

            node.Remove();
        }

        /// <summary>
        /// Pre-order successor, the same order as GetAllTreeNodes and including CAN nodes: the
        /// first child, else the next sibling of the node or of its nearest ancestor that has one,
        /// e.g. the last key of CAN1 leads to CAN2.
        /// </summary>
        internal TreeNode GetNextTreeNode(TreeNode node)
        {
            if (node == null || node.TreeView == null)
            {
                return null;
            }

            if (node.FirstNode != null)
            {
                return node.FirstNode;
            }

            TreeNode current = node;
            while (current != null)
            {
                if (current.NextNode != null)
                {
                    return current.NextNode;
                }

                current = current.Parent;
            }

            return null;
        }
    }
}
