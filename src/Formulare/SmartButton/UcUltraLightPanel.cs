/*
 * Builds and lays out a WinForms control that shows the keys of one CAN node as a vertical stack
 * of page controls under a fixed header. The factory gets the node's page data and passes it to
 * the panel. The panel's constructor creates one page control per page-with-keys, adds a "new
 * button" slot and then positions everything. Pages and thin border panels are added to pnlScreen
 * one after another, and ResizeUltraLightPanel later walks that order to place them and decide
 * which borders show. Zoom, filtering and key additions all end in a re-layout. Drops and moves
 * onto the panel are only passed on through SscButtonMoveToPanel as a MOVE request.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Tools;
using ObsaTra.Model.UltraLight;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SmartButton
{
    internal static class UltraLightPanelFactory
    {
        /// <summary>
        /// Height in pixels of the separator panels placed between stacked pages.
        /// </summary>
        private const int BorderSize = 4;
        internal static UcUltraLightPanel CreatePanel(UltraLightCtl ultraLightCtl, CanNode canNode, SscKeyButtonTools sscButtonTools, KeyFilter keyFilter, bool incAdons, PageZoom pageZoom)
        {
            // incAdons is passed straight to GetPanelData; the returned data supplies the node,
            // platform, page templates and keys already split per page.
            UltraLightPanelData data = ultraLightCtl.GetPanelData(canNode, incAdons);
            return new UcUltraLightPanel(data.CanNode, data.HwPlattform, data.FirstPages, data.DefaultPage, data.PagesWithKeys, BorderSize, sscButtonTools, keyFilter, pageZoom);
        }
    }
    public class UcUltraLightPanel : UserControl
    {
        /// <summary>
        /// Page controls in display order; GetKeys, GetSscButtons and GetLastPage all rely on this
        /// order.
        /// </summary>
        private readonly List<UcUltraLightPage> ucUltraLightPages;
        private readonly CanNode canNode;
        private readonly ToolTip toolTip;
        private readonly SscKeyButtonTools sscButtonTools;
        private readonly int borderSize;
        /// <summary>
        /// Page templates used by position: page i uses firstPages[i] while i is in range, after
        /// that every page uses ultraLightPage.
        /// </summary>
        private readonly List<UltraLightPage> firstPages;
        private readonly UltraLightPage ultraLightPage;
        private PageZoom _zoom;
        /// <summary>
        /// Unzoomed page width taken from the first template; GetPanelWidth scales it by the
        /// current zoom.
        /// </summary>
        private readonly int _width;
        private readonly HwPlattformEnum hwPlattform;

        public event EventHandler<KeyChangedEventArgs> SscButtonMoveToPanel;
        public event EventHandler NewKeyRequested;
        public KeyFilter KeyFilter { get; }
        /// <summary>
        /// Vertical offset where the first page starts inside pnlScreen, equal to the header
        /// panel's designed height of 80.
        /// </summary>
        private readonly int panelStartY = 80;


        public UcUltraLightPanel(
            CanNode canNode,
            HwPlattformEnum hwPlattform,
            List<UltraLightPage> firstPages,
            UltraLightPage ultraLightPage,
            List<KeyValuePair<UltraLightPage, List<Key>>> pagesWithKeys,
            int borderSize,
            SscKeyButtonTools argSscKeyButtonTools,
            KeyFilter keyFilter,
            PageZoom pageZoom)
        {
            this.InitializeComponent();
            // firstPages must hold at least one page, otherwise this index throws.
            this._width = firstPages[0].PageWidth;

            // Fix a VS 2019 designer glitch: panel width is sometimes loaded incorrectly from the designer file.
            // Disabling auto-scaling prevents this. All controls are inside other controls with proper AutoScale.
            this.AutoScaleMode = AutoScaleMode.None;

            this.KeyFilter = keyFilter;
            this.toolTip = new ToolTip();
            this.sscButtonTools = argSscKeyButtonTools;
            this.ucUltraLightPages = new List<UcUltraLightPage>();
            this.canNode = canNode;
            this.borderSize = borderSize;
            this.hwPlattform = hwPlattform;
            // No page controls exist yet, so this only stores the zoom; pages created below get
            // _zoom through their constructor.
            SetZoomManager(pageZoom);
            // "D2" pads to two digits, so module 5 shows as "05".
            lblModulNr.Text = canNode.ModuleNr.ToString("D2");
            this.SuspendLayout();
            this.firstPages = firstPages;
            this.ultraLightPage = ultraLightPage;
            // Pages must exist before AddSscNewButton, which puts the new-button slot on the last
            // page or opens a new one.
            AddKeysToPanel(pagesWithKeys);
            AddSscNewButton();
            ResizeUltraLightPanel();
            pnlScreen.BackColor = FormColors.Dsp2800PanelBackground;
            SetText(canNode);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stores the zoom and pushes it to every existing page; it does not re-layout, which
        /// ApplyZoom does.
        /// </summary>
        public void SetZoomManager(PageZoom zoom)
        {
            _zoom = zoom;
            foreach (UcUltraLightPage page in ucUltraLightPages)
            {
                page.SetZoomManager(_zoom);
            }
        }

        internal void ApplyZoom()
        {
            foreach (UcUltraLightPage childPanel in ucUltraLightPages)
            {
                childPanel.ResizePageSize();
            }
            // PerformFilter ends by resizing the panel, or by collapsing its width when the filter
            // hides every page.
            PerformFilter();
            Invalidate();
        }

        /// <summary>
        /// Pages with zero height count as hidden and add nothing. With more than one visible page,
        /// each visible page adds borderSize, including the last one. Example: two visible pages of
        /// 300 give 80 + 304 + 304 = 688; one page of 300 gives 380.
        /// </summary>
        private int GetPanelHeight()
        {
            List<UcUltraLightPage> heightList = ucUltraLightPages.FindAll(x => x.Height > 0);
            int actSumHeight = panelStartY;
            foreach (UcUltraLightPage usc in heightList)
            {
                actSumHeight += usc.Height;
                if (heightList.Count > 1)
                {
                    actSumHeight += borderSize;
                }
            }
            return actSumHeight;
        }

        private int GetPanelWidth()
        {
            // Example: width 400 with zoom 1.0 and an offset of 0.25 gives 500; Convert.ToInt32
            // rounds to the nearest integer.
            return Convert.ToInt32(_width * (_zoom.Zoom + MuxUltraLightPage.GetZoomOffset(canNode.IsMainModule(), hwPlattform)));
        }

        internal void ResizeUltraLightPanel()
        {
            Width = GetPanelWidth();
            pnlHeader.Width = GetPanelWidth();

            pnlScreen.Size = new Size(GetPanelWidth(), GetPanelHeight());
            Size = new Size(GetPanelWidth(), GetPanelHeight());
            lblViewDescription1.Width = GetPanelWidth();
            lblViewDescription2.Width = GetPanelWidth();

            // Walks pnlScreen.Controls in insertion order. Non-page controls are collected until
            // the next page, and only the last collected border is shown, and only if that page is
            // visible and a visible page came before it. Borders left behind by removed pages
            // therefore stay hidden, and zero-height pages take no vertical space.
            int actPosY = panelStartY;
            bool pageYet = false;
            List<Control> borderList = new List<Control>();

            foreach (Control control in pnlScreen.Controls)
            {
                if (!(control is UcUltraLightPage))
                {
                    borderList.Add(control);
                    continue;
                }
                bool isVisPage = control.Height > 0;
                for (int i = 0; i < borderList.Count; i++)
                {
                    bool isVisible = isVisPage && pageYet && i == borderList.Count - 1; // border
                    borderList[i].Visible = isVisible;
                    if (isVisible)
                    {
                        SetLocation(borderList[i], actPosY);
                        actPosY += (borderList[i].Height);
                    }
                }
                borderList.Clear();
                SetLocation(control, actPosY);

                actPosY += (control.Height);
                if(isVisPage)
                    pageYet = true;
            }
            // Borders after the last page have no page below them and are hidden.
            foreach (Control border in borderList)
            {
                border.Visible = false;
            }
        }

        /// <summary>
        /// Only panels and page controls are moved; any other control keeps its location.
        /// </summary>
        private void SetLocation(Control actControl, int posY)
        {
            if (actControl is Panel)
                (actControl as Panel).Location = new Point(0, posY);
            if (actControl is UcUltraLightPage)
                (actControl as UcUltraLightPage).Location = new Point(0, posY);
        }

        private void AddKeysToPanel(List<KeyValuePair<UltraLightPage, List<Key>>> pagesWithKeys)
        {
            foreach (KeyValuePair<UltraLightPage, List<Key>> pageWithKeys in pagesWithKeys)
            {
                CreateNextPage(pageWithKeys.Key, pageWithKeys.Value);
            }
        }

        /// <summary>
        /// Rebuilds the key list with the new key, pads it with empty keys up to the default page's
        /// cell count and splits it into pages again. Pages before the current last page are left
        /// as they are. From the last page on, existing pages are updated in place and extra ones
        /// are created. Returns true when the total key count, empty keys included, changed.
        /// </summary>
        public bool AddSscButton(Key key)
        {
            List<Key> oldKeys = GetKeys(true, true);
            // Non-empty keys only; empty slots are added again by FillListWithEmptyKeys.
            List<Key> newKeys = GetKeys(false, true);
            newKeys.Add(key);
            newKeys = DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl(null).FillListWithEmptyKeys(newKeys, canNode, ultraLightPage.Cells.Count);
            List<KeyValuePair<UltraLightPage, List<Key>>> pagesWithKeys = UltralightTools.SplitToPages(newKeys, firstPages, ultraLightPage);

            // Done before reading pageCount, because removing the new button can dispose a last
            // page that is left with no keys.
            RemoveSscNewButton();
            int pageCount = ucUltraLightPages.Count;

            // Starts at the last existing page, since only that page and any new ones can get
            // different content; with no pages it starts at 0.
            for (int i = Math.Max(pageCount - 1, 0); i < pagesWithKeys.Count; i++)
            {
                if (i < pageCount)
                {
                    ucUltraLightPages[i].UpdatePage(pagesWithKeys[i].Key, pagesWithKeys[i].Value, sscButtonTools);
                }
                else
                {
                    CreateNextPage(pagesWithKeys[i].Key, pagesWithKeys[i].Value);
                }
            }
            AddSscNewButton();

            return oldKeys.Count != GetKeys(true, true).Count;
        }

        private void AddSscNewButton()
        {
            // Nodes whose BusId is int.MaxValue get no new-button slot.
            if (canNode.BusId == int.MaxValue) // wenn ist rcd-pseudo-knoten
            {
                return;
            }
            KeyCtl keyCtl = DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl(null);
            UcUltraLightPage lastPage = GetLastPage();
            int? seqNr = keyCtl.GetNewButtonSequenceNumber(canNode, GetActModuleNr());
            // A null sequence number from KeyCtl means no new button is offered for this node.
            if (seqNr != null)
            {

                if (lastPage == null || !lastPage.SpaceForNewButton())
                {
                    // Opens a page with no keys when there is no page or the last one is full; its
                    // template comes from the next page index.
                    lastPage = CreateNextPage(GetUltraLightPageOfIndex(ucUltraLightPages.Count), new List<Key>());
                }
                Key newBtnKey = keyCtl.CreateNewKey(seqNr.Value, canNode, KeyTypeEnum.NEW_EMPTY);

                lastPage.CreateSscNewButton(newBtnKey, sscButtonTools);
            }
        }

        private UltraLightPage GetUltraLightPageOfIndex(int index)
        {
            // Example: with two first pages, indexes 0 and 1 return them and index 2 or higher
            // returns the default page.
            if (index >= 0 && index < firstPages.Count)
            {
                return firstPages[index];
            }
            return ultraLightPage;
        }

        private UcUltraLightPage CreateNextPage(UltraLightPage ultraLightPage, List<Key> keysPerBlock)
        {

            UcUltraLightPage page;
            // Every page after the first gets a border panel added to pnlScreen just before it,
            // which ResizeUltraLightPanel uses to pair borders with pages.
            if (ucUltraLightPages.Count != 0)
            {
                Panel border = new Panel();
                if (ucUltraLightPages.Count == 1)
                {
                    // With one page GetPanelHeight adds no border, so the border goes right after
                    // it. With two or more pages GetPanelHeight already counts a trailing border,
                    // and subtracting it puts the new border at the bottom of the last page.
                    border.Location = new Point(0, GetPanelHeight());
                }
                else
                {
                    border.Location = new Point(0, GetPanelHeight() - borderSize);
                }
                border.Size = new Size(GetPanelWidth(), borderSize);
                border.BackColor = SchemeManager.GetActiveScheme().ButtonColor;
                pnlScreen.Controls.Add(border);
            }

            page = new UcUltraLightPage(canNode, hwPlattform, ultraLightPage, keysPerBlock, sscButtonTools, KeyFilter, _zoom);
            page.AutoScaleMode = AutoScaleMode.None;
            // Location is provisional; the page is not yet in ucUltraLightPages, so GetPanelHeight
            // excludes it, and ResizeUltraLightPanel places it again later.
            page.Location = new Point(0, GetPanelHeight());
            page.SscButtonMoveToPage += new EventHandler<KeyChangedEventArgs>(SscButtonMoveToPage);
            ucUltraLightPages.Add(page);
            pnlScreen.Controls.Add(page);
            return page;
        }

        public void SetVisible(bool visible)
        {
            foreach (UcUltraLightPage page in ucUltraLightPages)
            {
                page.SetVisible(visible);
            }
        }

        /// <summary>
        /// A move reported by a child page is raised again as a move onto this panel.
        /// </summary>
        private void SscButtonMoveToPage(object sender, KeyChangedEventArgs e)
        {
            RaiseMoveToThisPanel(e.Quelle, "UcUltraLightPage_DragDrop");
        }

        private void RaiseMoveToThisPanel(Key keyQuelle, string message)
        {
            // The target copies the source key and then takes this panel's node, with int.MinValue
            // for id and sequence number, so the receiver chooses the final slot.
            Key target = new Key(canNode.ModuleNr, int.MinValue);
            target.Update(keyQuelle);
            target.SetCanNode(canNode, int.MinValue);
            target.Id = int.MinValue;
            target.SequenceNumber = int.MinValue;
            // The source is cloned so handlers get a copy, not the dragged key itself.
            KeyChangedEventArgs eventArgs = new KeyChangedEventArgs(message, Key.Clone(keyQuelle), target, "MOVE");
            OnKeyChanged(eventArgs);
        }

        /// <summary>
        /// Expects at least one page. A page left with no keys, empty ones included, is removed
        /// from the screen and the list and disposed; its border panel stays in pnlScreen and is
        /// hidden on the next resize.
        /// </summary>
        private void RemoveSscNewButton()
        {
            UcUltraLightPage page = GetLastPage();
            page.RemoveSscNewButton();
            if (page.GetKeys(true, true).Count == 0)
            {
                pnlScreen.Controls.Remove(page);
                ucUltraLightPages.RemoveAt(ucUltraLightPages.Count - 1);
                page.Dispose();
            }
        }

        private UcUltraLightPage GetLastPage()
        {
            return ucUltraLightPages.Count == 0 ? null : ucUltraLightPages[ucUltraLightPages.Count - 1];
        }

        internal void SetSscButtonDoubleClickEvent(EventHandler eventHandlerDoubleClick)
        {
            foreach (UcUltraLightPage ucUltraLightPage in ucUltraLightPages)
            {
                ucUltraLightPage.SetSscButtonDoubleClickEvent(eventHandlerDoubleClick);
            }
        }

        /// <summary>
        /// Asks each page in order and returns the first match, or null when no page has a button
        /// for the key.
        /// </summary>
        public SscButtonKey GetSscButton(Key key)
        {
            SscButtonKey button = null;
            foreach (UcUltraLightPage page in ucUltraLightPages)
            {
                button = page.GetSScButton(key);
                if (button != null)
                {
                    break;
                }
            }
            return button;
        }

        public List<Key> GetKeys(bool incEmpty, bool incNotVisible)
        {
            List<Key> keys = new List<Key>();

            foreach (UcUltraLightPage page in ucUltraLightPages)
            {
                keys.AddRange(page.GetKeys(incEmpty, incNotVisible));
            }
            return keys;
        }

        public CanNode GetCanNode()
        {
            return canNode;
        }

        public List<SscButton> GetSscButtons()
        {
            List<SscButton> buttons = new List<SscButton>();
            foreach (UcUltraLightPage page in ucUltraLightPages)
            {
                buttons.AddRange(page.GetSscButtons());
            }
            return buttons;
        }

        /// <summary>
        /// The main-module check comes first; an Id of int.MaxValue only matters for other nodes.
        /// </summary>
        private void SetText(CanNode canNode)
        {
            lblViewDescription1.Text = canNode.LockText();

            if (canNode.IsMainModule())
            {
                lblViewDescription2.Text = Ausgabetexte.Mainmodule;
            }
            else if (canNode.Id == int.MaxValue)
            {
                lblViewDescription2.Text = Ausgabetexte.RCDProduct;
            }
            else
            {
                lblViewDescription2.Text = canNode.DisplayMember;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes by callers change the panel's page set.
        /// </summary>
        internal List<UcUltraLightPage> GetPages()
        {
            return ucUltraLightPages;
        }

        internal void PerformFilter()
        {
            foreach (UcUltraLightPage page in GetPages())
            {
                page.PerformFilter();
            }
            // With an inactive filter the panel always stays visible; with an active one it stays
            // visible only if some page is still visible.
            bool isVisible = true;
            if (KeyFilter.IsActive())
            {
                isVisible = false;
                foreach(UcUltraLightPage page in ucUltraLightPages)
                {
                    if(page.IsVisible())
                    {
                        isVisible = true;
                        break;
                    }
                }
            }

            if (isVisible)
            {
                ResizeUltraLightPanel();
            }
            else
            {
                // Width 0 hides the panel without removing it; the next resize brings back the
                // zoomed width.
                Width = 0;
            }
        }

        protected virtual void OnKeyChanged(KeyChangedEventArgs e)
        {
            // The timestamp is appended only when a handler is attached, so the message of an
            // unobserved event is left unchanged.
            EventHandler<KeyChangedEventArgs> handler = SscButtonMoveToPanel;
            if (handler != null)
            {
                e.Message += string.Format(" at {0}", DateTime.Now);
                handler(this, e);
            }
        }

        private void UcUltraLightPage_DragDrop(object sender, DragEventArgs e)
        {
            // Drops that carry no key are ignored.
            Key keyQuelle = SscButtonData.GetDraggedKey(e.Data);
            if (keyQuelle != null)
            {
                RaiseMoveToThisPanel(keyQuelle, "UcUltraLightPanel_DragDrop");
            }
        }

        private void UcUltraLightPage_DragEnter(object sender, DragEventArgs e)
        {
            // The drop effect depends on this node, the active module number and the dragged data.
            e.Effect = SscButtonKey.GetFreeAreaDropEffect(canNode, GetActModuleNr(), e.Data);
        }

        /// <summary>
        /// A double-click on the module-number label asks listeners for a new key; the panel
        /// creates none itself.
        /// </summary>
        private void LblModulNr_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            NewKeyRequested?.Invoke(this, EventArgs.Empty);
        }

        private void LblModulNr_MouseHover(object sender, EventArgs e)
        {
            Cursor = Cursors.Cross;
        }

        private void LblModulNr_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private short GetActModuleNr()
        {
            return DataLoaderFactory.Instance.GetActiveModuleNr();
        }

        private System.ComponentModel.IContainer components;
        private Panel pnlScreen;
        private Panel pnlHeader;
        private Panel pnlViewDescription2;
        private Label lblViewDescription2;
        private Panel pnlViewDescription1;
        private Label lblViewDescription1;
        private Label lblModulNr;
        private Panel pnlModulNr;

        /// <summary>
        /// Disposes designer components, then the base control and its child controls.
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
        /// Designer layout: a docked header with two description rows and a module-number badge,
        /// plus a drop-enabled fill panel that holds the pages; the constructor then sets
        /// AutoScaleMode back to None.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlScreen = new Panel();
            this.pnlHeader = new Panel();
            this.pnlViewDescription1 = new Panel();
            this.pnlModulNr = new Panel();
            this.lblModulNr = new Label();
            this.lblViewDescription1 = new Label();
            this.pnlViewDescription2 = new Panel();
            this.lblViewDescription2 = new Label();
            this.pnlHeader.SuspendLayout();
            this.pnlViewDescription1.SuspendLayout();
            this.pnlModulNr.SuspendLayout();
            this.pnlViewDescription2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlScreen
            // 
            this.pnlScreen.AllowDrop = true;
            this.pnlScreen.BackColor = Color.Yellow;
            this.pnlScreen.Dock = DockStyle.Fill;
            this.pnlScreen.Location = new Point(0, 0);
            this.pnlScreen.Name = "pnlScreen";
            this.pnlScreen.Size = new Size(400, 1200);
            this.pnlScreen.TabIndex = 0;
            this.pnlScreen.DragDrop += new DragEventHandler(this.UcUltraLightPage_DragDrop);
            this.pnlScreen.DragEnter += new DragEventHandler(this.UcUltraLightPage_DragEnter);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = SystemColors.ActiveCaption;
            this.pnlHeader.Controls.Add(this.pnlViewDescription1);
            this.pnlHeader.Controls.Add(this.pnlViewDescription2);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(400, 80);
            this.pnlHeader.TabIndex = 0;
            // 
            // pnlViewDescription1
            // 
            this.pnlViewDescription1.BackColor = Color.Black;
            this.pnlViewDescription1.Controls.Add(this.pnlModulNr);
            this.pnlViewDescription1.Controls.Add(this.lblViewDescription1);
            this.pnlViewDescription1.Dock = DockStyle.Top;
            this.pnlViewDescription1.Location = new Point(0, 0);
            this.pnlViewDescription1.Name = "pnlViewDescription1";
            this.pnlViewDescription1.Size = new Size(400, 44);
            this.pnlViewDescription1.TabIndex = 5;
            // 
            // pnlModulNr
            // 
            this.pnlModulNr.BackgroundImage = Properties.Resources.ActModulNr;
            this.pnlModulNr.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlModulNr.Controls.Add(this.lblModulNr);
            this.pnlModulNr.Dock = DockStyle.Right;
            this.pnlModulNr.Location = new Point(342, 0);
            this.pnlModulNr.Name = "pnlModulNr";
            this.pnlModulNr.Size = new Size(58, 44);
            this.pnlModulNr.TabIndex = 3;
            // 
            // lblModulNr
            // 
            this.lblModulNr.BackColor = Color.Transparent;
            this.lblModulNr.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblModulNr.ForeColor = Color.Black;
            this.lblModulNr.Location = new Point(0, 0);
            this.lblModulNr.Name = "lblModulNr";
            this.lblModulNr.Size = new Size(58, 44);
            this.lblModulNr.TabIndex = 2;
            this.lblModulNr.Text = "10";
            this.lblModulNr.TextAlign = ContentAlignment.MiddleCenter;
            this.lblModulNr.MouseDoubleClick += new MouseEventHandler(this.LblModulNr_MouseDoubleClick);
            this.lblModulNr.MouseLeave += new EventHandler(this.LblModulNr_MouseLeave);
            this.lblModulNr.MouseHover += new EventHandler(this.LblModulNr_MouseHover);
            // 
            // lblViewDescription1
            // 
            this.lblViewDescription1.BackColor = Color.Transparent;
            this.lblViewDescription1.ForeColor = Color.White;
            this.lblViewDescription1.Location = new Point(0, 0);
            this.lblViewDescription1.Name = "lblViewDescription1";
            this.lblViewDescription1.Size = new Size(400, 44);
            this.lblViewDescription1.TabIndex = 0;
            this.lblViewDescription1.Text = "Description 1";
            this.lblViewDescription1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlViewDescription2
            // 
            this.pnlViewDescription2.BackColor = Color.ForestGreen;
            this.pnlViewDescription2.Controls.Add(this.lblViewDescription2);
            this.pnlViewDescription2.Dock = DockStyle.Bottom;
            this.pnlViewDescription2.Location = new Point(0, 39);
            this.pnlViewDescription2.Name = "pnlViewDescription2";
            this.pnlViewDescription2.Size = new Size(400, 41);
            this.pnlViewDescription2.TabIndex = 4;
            // 
            // lblViewDescription2
            // 
            this.lblViewDescription2.ForeColor = Color.White;
            this.lblViewDescription2.Location = new Point(0, 0);
            this.lblViewDescription2.Name = "lblViewDescription2";
            this.lblViewDescription2.Size = new Size(400, 41);
            this.lblViewDescription2.TabIndex = 0;
            this.lblViewDescription2.Text = "Description 2";
            this.lblViewDescription2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UcUltraLightPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlScreen);
            this.Name = "UcUltraLightPanel";
            this.Size = new Size(400, 1200);
            this.pnlHeader.ResumeLayout(false);
            this.pnlViewDescription1.ResumeLayout(false);
            this.pnlModulNr.ResumeLayout(false);
            this.pnlViewDescription2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
