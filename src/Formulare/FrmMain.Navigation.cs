using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.ContextArea;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare
{
    public partial class FrmMain
    {
        private MenueTreeHelper menueTreeHelper;
        private RibbonManager ribbonManager;
        private QualityTools qualityTools;
        private FormConnector actFormConnector;
        private SmartUserControl actUserControl;
        private SscButtonMenue actSscButtonMenue;
        private ContextMenuStrip cmsConfigTree;

        partial void CreateUserControl(FormConnector formConnector, ref SmartUserControl smartUserControl, ref SscButtonMenue sscButtonMenue);

        partial void TrackPageFields(SmartUserControl smartUserControl);

        partial void InitNavigation()
        {
            ribbonManager = new RibbonManager(tstRibbon, mniModule2);
            ribbonManager.ButtonActivated += RibbonManager_ButtonActivated;
            qualityTools = new QualityTools(mniQualityTools, false);
            qualityTools.Reset(QualityTools_Selected);

            cmsConfigTree = new ContextMenuStrip();
            ToolStripMenuItem mniToolbar = new ToolStripMenuItem(Ausgabetexte.Toolbar, Properties.Resources.Add_On_16px);
            mniToolbar.Click += MniToolbar_Click;
            cmsConfigTree.Items.Add(mniToolbar);
            trvConfig.ContextMenuStrip = cmsConfigTree;
            trvConfig.BeforeSelect += TrvConfig_BeforeSelect;
            trvConfig.AfterSelect += TrvConfig_AfterSelect;
            trvConfig.NodeMouseClick += TrvConfig_NodeMouseClick;
        }

        partial void FillNavigation()
        {
            menueTreeHelper = new MenueTreeHelper(DataLoaderFactory.Instance.GetActiveModuleNr());
            menueTreeHelper.CrtFormConnectorTree(ObsaTraConfig.Instance.GetLoginLevel());
            ShowTree();
            ribbonManager.LoadRibbon();
            ribbonManager.SetRibbonNumber();
        }

        private void ShowTree()
        {
            ValidateRecords(menueTreeHelper.GetFormConnectors());
            qualityTools.SettQualityToolsMenuItemVisible(menueTreeHelper.GetFormConnectors());
            trvConfig.ImageList.Images.Clear();
            menueTreeHelper.FormConnectorToTreeNode(trvConfig, qualityTools.GetShowTreeNodeState());
            foreach (TreeNode treeNode in trvConfig.Nodes)
            {
                treeNode.Expand();
            }
            ValidateTreeNodes(trvConfig.Nodes);
        }

        /// <summary>
        /// Gives every entry with a button menu and a validator the findings of its records: the
        /// records its page lists, each validated as its button is (the page replaces this menu
        /// when it opens).
        /// </summary>
        private static void ValidateRecords(List<FormConnector> formConnectors)
        {
            foreach (FormConnector formConnector in formConnectors)
            {
                if (formConnector.SscValidator != null && UserControlFactory.RequiresButtonMenue(formConnector.FormConnectorEnum))
                {
                    FillButtonMenue(formConnector, new SscButtonMenue(formConnector.FormConnectorEnum.ToString()), ShowTreeNodeState.ALL);
                }
                ValidateRecords(formConnector.TreeChilds);
            }
        }

        private static void ValidateTreeNodes(TreeNodeCollection treeNodes)
        {
            foreach (TreeNode treeNode in treeNodes)
            {
                (treeNode.Tag as FormConnector)?.ValidateTreeNode();
                ValidateTreeNodes(treeNode.Nodes);
            }
        }

        partial void ClearNavigation()
        {
            DisposePage();
            actFormConnector = null;
            tstRibbon.Items.Clear();
        }

        partial void CheckUnsavedPage(ref bool keep)
        {
            keep = UnsavedDataGuard.AbortDueToUnsavedData(actUserControl);
        }

        private void TrvConfig_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (!AskUnsavedPage())
            {
                e.Cancel = true;
            }
        }

        private void TrvConfig_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node?.Tag is FormConnector formConnector)
            {
                ShowPage(formConnector);
            }
        }

        private void TrvConfig_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                trvConfig.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Adds the selected entry to the tool strip or removes it from there.
        /// </summary>
        private void MniToolbar_Click(object sender, EventArgs e)
        {
            if (trvConfig.SelectedNode?.Tag is FormConnector formConnector)
            {
                ribbonManager.ToggleRibbonEntry(formConnector);
                ObsaTraConfig.Instance.SaveConfig();
            }
        }

        private void RibbonManager_ButtonActivated(object sender, RibbonButtonActivatedEventArgs e)
        {
            TreeNode[] treeNodes = trvConfig.Nodes.Find(e.FormConnector.FormConnectorEnum.ToString(), true);
            if (treeNodes.Length > 0)
            {
                trvConfig.SelectedNode = treeNodes[0];
                treeNodes[0].EnsureVisible();
            }
            else
            {
                LogWriter.Instance.Log(MessageType.INFO, "FrmMain: " + e.FormConnector + " ist im Menü nicht sichtbar.");
            }
        }

        private void QualityTools_Selected(object sender, EventArgs e)
        {
            if (!((sender as ToolStripMenuItem)?.Tag is ShowTreeNodeState showTreeNodeState)) return;
            if (!AskUnsavedPage()) return;

            qualityTools.SetShowTreeNodeState(showTreeNodeState);
            if (menueTreeHelper == null || DataLoaderFactory.Instance.IsClosed()) return;

            FormConnectorEnum? actFormConnectorEnum = actFormConnector?.FormConnectorEnum;
            DisposePage();
            ShowTree();
            if (actFormConnectorEnum != null)
            {
                TreeNode[] treeNodes = trvConfig.Nodes.Find(actFormConnectorEnum.ToString(), true);
                if (treeNodes.Length > 0)
                {
                    trvConfig.SelectedNode = treeNodes[0];
                }
            }
        }

        /// <summary>
        /// Shows the page of a navigation entry: with its button menu on the left, its header above
        /// and its footer below.
        /// </summary>
        private void ShowPage(FormConnector formConnector)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DisposePage();
                actFormConnector = formConnector;

                SmartUserControl smartUserControl = null;
                SscButtonMenue sscButtonMenue = null;
                CreateUserControl(formConnector, ref smartUserControl, ref sscButtonMenue);
                if (smartUserControl == null)
                {
                    smartUserControl = new UcEmpty(formConnector);
                }
                HostPage(formConnector, smartUserControl, sscButtonMenue);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void HostPage(FormConnector formConnector, SmartUserControl smartUserControl, SscButtonMenue sscButtonMenue)
        {
            actUserControl = smartUserControl;
            actSscButtonMenue = sscButtonMenue;
            Scheme scheme = SchemeManager.GetActiveScheme();

            pnlPage.SuspendLayout();
            smartUserControl.MyForm = this;
            smartUserControl.Dock = DockStyle.Fill;
            pnlPage.Controls.Add(smartUserControl);
            Control topControl = smartUserControl.GetTopControl();
            if (topControl != null)
            {
                topControl.Dock = DockStyle.Top;
                pnlPage.Controls.Add(topControl);
            }
            UcFooter footer = smartUserControl.GetButtomControl();
            if (footer != null)
            {
                footer.Dock = DockStyle.Bottom;
                pnlPage.Controls.Add(footer);
            }
            pnlPage.ResumeLayout(true);

            if (sscButtonMenue != null)
            {
                sscButtonMenue.Dock = DockStyle.Fill;
                sscButtonMenue.Visible = true;
                pnlSscButton.Controls.Add(sscButtonMenue);
                pnlSscButton.Visible = true;
            }

            ApplySchemeToPage(scheme);
            smartUserControl.AfterShowNewForm();
            ShowContextInfo(smartUserControl.GetContextInfo());
            formConnector.ValidateTreeNode();
            TrackPageFields(smartUserControl);
        }

        private void DisposePage()
        {
            FormUtils.ClearAndDispose(pnlPage.Controls);
            FormUtils.ClearAndDispose(pnlSscButton.Controls);
            FormUtils.ClearAndDispose(pnlContext.Controls);
            pnlSscButton.Visible = false;
            actUserControl = null;
            actSscButtonMenue = null;
            lblButtonInfo.Text = "";
        }

        partial void ApplySchemeToPage(Scheme scheme)
        {
            foreach (SmartUserControl smartUserControl in FormUtils.GetRegisteredUserControls())
            {
                FormUtils.SetMainFrameMidScheme(smartUserControl, scheme);
            }
            if (actUserControl == null) return;

            FormUtils.SetMainFrameMidScheme(actUserControl, scheme);
            if (actUserControl.GetTopControl() != null)
            {
                FormUtils.SetMainFrameTopScheme(actUserControl.GetTopControl(), scheme);
            }
            if (actUserControl.GetButtomControl() != null)
            {
                FormUtils.SetMainFrameFooterScheme(actUserControl.GetButtomControl(), scheme);
            }
            if (actSscButtonMenue != null)
            {
                FormUtils.SetSscButtonPanelScheme(actSscButtonMenue, scheme);
            }
        }

        /// <summary>
        /// Hints and actions the page offers, shown below the navigation.
        /// </summary>
        private void ShowContextInfo(ContextInfo contextInfo)
        {
            FormUtils.ClearAndDispose(pnlContext.Controls);
            if (contextInfo == null) return;

            int width = pnlMainTree.Width - 10;
            foreach (ContextInfo.ContextHint hint in contextInfo.Hints)
            {
                pnlContext.Controls.Add(new Label { Text = hint.Caption, Font = new Font(Font, FontStyle.Bold), AutoSize = false, Width = width, Height = 18 });
                pnlContext.Controls.Add(new Label { Text = hint.Text, AutoSize = true, MaximumSize = new Size(width, 0) });
            }
            foreach (ContextInfo.ContextAction action in contextInfo.Actions)
            {
                LinkLabel linkLabel = new LinkLabel
                {
                    Text = action.Text,
                    Image = action.Image,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    TextAlign = ContentAlignment.MiddleRight,
                    AutoSize = false,
                    Width = width,
                    Height = 22,
                    Enabled = action.IsEnabled == null || action.IsEnabled(),
                };
                ContextInfo.ContextAction contextAction = action;
                linkLabel.LinkClicked += (sender, e) => contextAction.Execute?.Invoke();
                pnlContext.Controls.Add(linkLabel);
            }
        }
    }
}
