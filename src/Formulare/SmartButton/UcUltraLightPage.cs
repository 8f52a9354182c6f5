/*
 * Shows one UltraLightPage as a zoomable panel of key buttons, pairing the page's cells with the
 * given keys in order and placing each button by its cell's percentage position and size. The
 * pixel size is the page size times the zoom factor plus a hardware-dependent offset, and
 * ResizePageSize reapplies it to the page and every button. An optional full-width button for a
 * new key sits below the lowest key button. New buttons wait in a list until the owner attaches
 * handlers, and a key dropped on the page is reported through SscButtonMoveToPage as an insert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.Tools;
using ObsaTra.Model.UltraLight;
using ObsaTra.Model.Mux;

using ObsaTra.DataManager;

namespace ObsaTra.Formulare.SmartButton
{
	public class UcUltraLightPage : UserControl
	{
		private readonly List<SscButtonKey> sscButtons;
		/// <summary>
		/// Buttons created since handlers were last attached; either handler setter empties it, so
		/// each button is wired only once.
		/// </summary>
		private readonly List<SscButton> buttonsWithoudHandler; // die die handler werden erst später angehängt

		public KeyFilter KeyFilter { get; }
		private readonly UltraLightPage UltraLightPage;

		/// <summary>
		/// Pixel height of the new-key button, and the space SpaceForNewButton requires below the
		/// key buttons.
		/// </summary>
		private readonly int newButtonHeight = 50;
		private SscButton sscNewKeyButton;

		public event EventHandler<KeyChangedEventArgs> SscButtonMoveToPage;

		private readonly CanNode canNode;
		/// <summary>
		/// Result of the last PerformFilter: false when the active filter hides every button on
		/// this page.
		/// </summary>
		private bool isVisible;

		private PageZoom _zoom;
		private readonly HwPlattformEnum hwPlattform;

		private IContainer components;
		private Panel pnlScreen;

		public UcUltraLightPage(CanNode canNode, HwPlattformEnum hwPlattform, UltraLightPage ultraLightPage, List<Key> keys, SscKeyButtonTools sscButtonTools, KeyFilter keyFilter, PageZoom pageZoom)
		{
			InitializeComponent();

			isVisible = true;

			this.canNode = canNode;
			this.hwPlattform = hwPlattform;
			KeyFilter = keyFilter;

			AutoScaleMode = AutoScaleMode.None;
			AllowDrop = true;
			sscButtons = new List<SscButtonKey>();
			buttonsWithoudHandler = new List<SscButton>();
			UltraLightPage = ultraLightPage;
			isVisible = true;
			sscNewKeyButton = null;

			int keyIndex = 0;

			// The zoom must be set before ResizePageSize, which reads it through GetZoomWidth and
			// GetZoomHeight.
			SetZoomManager(pageZoom);
			ResizePageSize();

			foreach (UltraLightCell ultraLightCell in ultraLightPage.Cells)
			{
				// Cells beyond the number of keys get no button, and keys beyond the number of
				// cells are ignored.
				if (keyIndex >= keys.Count)
					break;

				SscButtonKey button = sscButtonTools.CreateKeyButton(keys[keyIndex], ultraLightCell, ultraLightPage, true, GetZoomHeight(), GetZoomWidth());
				AddButton(button, ultraLightCell);
				++keyIndex;
			}
			Visible = false;
		}

		public void SetZoomManager(PageZoom zoom)
		{
			_zoom = zoom;
		}

		public void SetVisible(bool visible)
		{
			Visible = visible;
		}

		public void ResizePageSize()
		{
			pnlScreen.Size = new Size(GetZoomWidth(), GetZoomHeight());
			Size = new Size(GetZoomWidth(), GetZoomHeight());

			pnlScreen.BackColor = FormColors.Dsp2800PageBackground;

			foreach (SscButtonKey sscButton in sscButtons)
			{
				// Cell values are percentages of the zoomed page, e.g. TP 25 on a 600-pixel-high
				// page gives top 150; Convert.ToInt32 rounds halves to even, so 2.5 becomes 2.
				int top = Convert.ToInt32((sscButton.UltraLightCell.TP * GetZoomHeight()) / 100.0);
				int left = Convert.ToInt32((sscButton.UltraLightCell.LP * GetZoomWidth()) / 100.0);
				int btHeight = Convert.ToInt32((sscButton.UltraLightCell.HP * GetZoomHeight()) / 100.0);
				int btWidth = Convert.ToInt32((sscButton.UltraLightCell.WP * GetZoomWidth()) / 100.0);

				sscButton.Location = new Point(left, top);
				sscButton.Size = new Size(btWidth, btHeight);
				sscButton.UpdateLayoutWithZoom();
			}

			if (sscNewKeyButton != null)
				ResizeSscNewButton(sscNewKeyButton, newButtonHeight);
		}
		
		public int GetZoomWidth()
		{
			// For example PageWidth 400 with Zoom 1.0 and an offset of 0.25 gives 500 pixels.
			return Convert.ToInt32(UltraLightPage.PageWidth * (_zoom.Zoom + GetZoomOffset()));
		}

		public int GetZoomHeight()
		{
			return Convert.ToInt32(UltraLightPage.PageHeight * (_zoom.Zoom + GetZoomOffset()));
		}

		private double GetZoomOffset()
		{
			return MuxUltraLightPage.GetZoomOffset(canNode.IsMainModule(), hwPlattform);
		}

		internal void PerformFilter()
		{
			// With the filter off the page stays visible even if no button passes; with it on, one
			// visible button is enough.
			bool isPageVisibleWithFilterActive = !KeyFilter.IsActive(); // der filer ist nicht aktiv => alles Sichtbar
			foreach (SscButtonKey sscButton in sscButtons)
			{
				bool isVisible = KeyFilter.IsVisible(sscButton.Key);
				sscButton.Visible = isVisible;
                if (isVisible)
                    isPageVisibleWithFilterActive = true;
            }

            if (isPageVisibleWithFilterActive)
            {
                Height = GetZoomHeight();
                this.isVisible = true;
            }
            else
            {
                this.isVisible = false;
                // A page without matching keys collapses to zero height unless its CAN node is in
                // the filter and a new-key button exists; then it stays tall enough to show that
                // button plus 4 pixels, capped at the zoomed height.
                if (KeyFilter.FilterCanNode.Contains(this.canNode) && sscNewKeyButton != null)
                    Height = Math.Min(sscNewKeyButton.Bottom + 4, GetZoomHeight());
                else
                    Height = 0;
            }
		}

		public bool IsVisible()
		{
			return isVisible;
		}

		internal void CreateSscNewButton(Key key, SscKeyButtonTools sscButtonTools)
		{
			int offset = 4;

			int top = offset;                    // y-Koodrinaten müssen berechnet werden
			int left = GetZoomWidth();
			int right = 0;

			// The new button goes below the lowest key button, or 4 pixels from the top when no
			// button reaches lower.
			foreach (SscButtonKey sscButton in sscButtons)
			{
				if (sscButton.Top + sscButton.Height > top)           // bestimmt die obere Kante
					top = sscButton.Top + sscButton.Height;
			}

			foreach (UltraLightCell demoCell in UltraLightPage.Cells)
			{
				// Left and right come from the outermost cells, inset by 4 pixels on each side;
				// e.g. cells at 0–50 % and 50–100 % of a 400-pixel page give left 4 and right 396,
				// so the button is 392 wide.
				int tmpLeft = Convert.ToInt32((demoCell.LP * GetZoomWidth()) / 100.0) + offset;
				int tmpWidth = Convert.ToInt32((demoCell.WP * GetZoomWidth()) / 100.0) - offset * 2;//Rand zweimal für die Breite

				if (tmpLeft < left)
					left = tmpLeft;

				if (tmpLeft + tmpWidth > right)
					right = tmpLeft + tmpWidth;
			}

			sscNewKeyButton = sscButtonTools.CreateKeyButton_NewButton(key, left, top, right - left, newButtonHeight, null);
			pnlScreen.Controls.Add(sscNewKeyButton);
			// Queued so the next handler attachment wires it like the key buttons.
			buttonsWithoudHandler.Add(sscNewKeyButton);
		}
		/// <summary>
		/// Recomputes the same area as CreateSscNewButton but without the 4-pixel margins, so the
		/// button starts right at the lowest key button's bottom and spans the cells edge to edge.
		/// </summary>
		internal void ResizeSscNewButton(SscButton sscNewButton, int height)
		{
			int top = 0;
			int left = GetZoomWidth();
			int right = 0;

			foreach (SscButtonKey sscButton in sscButtons)
			{
				if (sscButton.Top + sscButton.Height > top)			// bestimmt die obere Kante
					top = sscButton.Top + sscButton.Height;
			}

			foreach (UltraLightCell demoCell in UltraLightPage.Cells)
			{
				int tmpLeft = Convert.ToInt32((demoCell.LP * GetZoomWidth()) / 100.0);
				int tmp = Convert.ToInt32((demoCell.WP * GetZoomWidth()) / 100.0);

				if (tmpLeft < left)
					left = tmpLeft;

				if (tmpLeft + tmp > right)
					right = tmpLeft + tmp;
			}
			sscNewButton.Left = left;
			sscNewButton.Top = top;
			sscNewButton.Width = right - left;
			sscNewButton.Height = height;
		}

		internal void RemoveSscNewButton()
		{
			if (sscNewKeyButton != null)
				pnlScreen.Controls.Remove(sscNewKeyButton);
			sscNewKeyButton = null;
		}

		internal void UpdatePage(UltraLightPage ultraLightPage, List<Key> keys, SscKeyButtonTools sscButtonTools)
		{
			// keyIndex counts from 1, so keys[keyIndex - 1] pairs the n-th cell with the n-th key,
			// and the loop ends once every key is used.
			int keyIndex = 1;
			foreach (UltraLightCell ultraLightCell in ultraLightPage.Cells)
			{
				if (keyIndex > keys.Count)
					return;

				// Existing buttons are found by the cell index stored in Tag2 and updated in
				// place; missing ones are created and queued for handlers.
				SscButtonKey button = GetSscButton(ultraLightCell.Index);

				if (button == null)
				{
					button = sscButtonTools.CreateKeyButton(keys[keyIndex - 1], ultraLightCell, ultraLightPage, true, GetZoomHeight(), GetZoomWidth());
					AddButton(button, ultraLightCell);
				}
				else
					sscButtonTools.UpdateSscButton(button, keys[keyIndex - 1], ultraLightCell, true);

				++keyIndex;
			}
		}

		public bool SpaceForNewButton()
		{
			int maxBottom = 0;
			foreach (SscButtonKey sscButton in sscButtons)
			{
				if (sscButton.Top + sscButton.Height > maxBottom)
					maxBottom = sscButton.Top + sscButton.Height;
			}
			// E.g. lowest button bottom 520 and Height 600: 520 + 50 < 600, so there is room.
			return maxBottom + newButtonHeight < Height;
		}

		private void AddButton(SscButtonKey sscButton, UltraLightCell ultraLightCell)
		{
			// Tag2 carries the cell so GetSscButton(int) can later find the button by cell index.
			sscButton.Tag2 = ultraLightCell;
			sscButtons.Add(sscButton);
			buttonsWithoudHandler.Add(sscButton);
			pnlScreen.Controls.Add(sscButton);
		}

		internal SscButtonKey GetSScButton(Key key)
		{
			SscButtonKey found = null;
			int searchHitCount = 0;

			foreach (SscButtonKey button in this.sscButtons)
			{
				if (button.Key != null)
				{
					// Keys with Id int.MinValue are compared field by field on Id, parent, module,
					// sequence number and type, so only buttons whose key has that same Id match;
					// all other keys match by DBKey.
					if (key.Id == int.MinValue)
					{
						Key buttonKey = button.Key;
						if (buttonKey.Id == key.Id &&
							buttonKey.ParentId == key.ParentId &&
							buttonKey.ModuleNr == key.ModuleNr &&
							buttonKey.SequenceNumber.Equals(key.SequenceNumber) &&
							buttonKey.Type.Equals(key.Type))
						{
							if (found == null)
								found = button;

							++searchHitCount; // mehr als einen finden ist fehlerhaft
						}
					}
					else
					{
						if (button.Key.DBKey.Equals(key.DBKey))
						{
							if (found == null)
								found = button;

							++searchHitCount; // mehr als einen finden ist fehlerhaft
						}
					}
				}
			}

			// Several hits are logged and shown to the user, but the first match is still
			// returned.
			if (searchHitCount > 1)
			{
				var msg = $"GetSScButton: mehrdeutiger Treffer für Key (Id={key.Id}, SeqNr={key.SequenceNumber}, Type={key.Type}) - {searchHitCount} Buttons gefunden. Reservoir/UI sind inkonsistent.";
				LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, msg, key);
				LogWriter.Instance.LogUserNotification(MessageType.ERROR_SERIOUS, msg);
			}

			return found;
		}

		public List<SscButtonKey> GetSscButtons()
		{
			// Returns the control's own list, so changes made by callers affect this page.
			return sscButtons;
		}
		
		/// <summary>
		/// Buttons without a key are always left out; since a WinForms control's Visible reads
		/// false while its parent is hidden, a hidden page yields no keys when incNotVisible is
		/// false.
		/// </summary>
		public List<Key> GetKeys(bool incEmpty, bool incNotVisible)
		{
			List<Key> keys = new List<Key>();
			foreach (SscButtonKey button in GetSscButtons())
			{
				if (button.Key == null)
					continue;

				if (!incNotVisible)
					if (!button.Visible)
						continue;

				if (!incEmpty)
					if (button.Key.DBKeyIsEmpty())
						continue;

				keys.Add(button.Key);
			}
			return keys;
		}

		private SscButtonKey GetSscButton(int index)
		{
			foreach (SscButtonKey button in sscButtons)
			{
				UltraLightCell ultraLightCell = button.Tag2 as UltraLightCell;
				if (ultraLightCell != null && ultraLightCell.Index == index)
					return button;
			}
			return null;
		}

		internal void SetSscButtonClickEvent(EventHandler eventHandlerClick)
		{
			foreach (SscButton buttonWithoudHandler in buttonsWithoudHandler)
				buttonWithoudHandler.Click += eventHandlerClick;
			// Because the list is cleared here, a later SetSscButtonDoubleClickEvent finds no
			// buttons; each batch gets only one of the two handlers.
			buttonsWithoudHandler.Clear();
		}

		internal void SetSscButtonDoubleClickEvent(EventHandler eventHandlerDoubleClick)
		{
			foreach (SscButton buttonWithoudHandler in buttonsWithoudHandler)
			{
				buttonWithoudHandler.SetDoubleClickOn();
				buttonWithoudHandler.DoubleClick += eventHandlerDoubleClick;
			}
			buttonsWithoudHandler.Clear();
		}

		#region Drag&Drop
		protected virtual void OnKeyChanged(KeyChangedEventArgs e)
		{
			// The handler is copied first so it cannot turn null between the check and the call;
			// the timestamp is only appended when someone listens.
			EventHandler<KeyChangedEventArgs> handler = SscButtonMoveToPage;
			if (handler != null)
			{
				e.Message += $" at {DateTime.Now}";
				handler(this, e);
			}
		}

		private void UcUltraLightPage_DragDrop(object sender, DragEventArgs e)
		{
			Key key = SscButtonData.GetDraggedKey(e.Data);
			if (key != null)
				OnKeyChanged(new KeyChangedEventArgs("UcUltraLightPage_DragDrop", Key.Clone(key), null, "INSERT"));
		}

		private void UcUltraLightPage_DragEnter(object sender, DragEventArgs e)
		{
			// The allowed effect depends on this page's CAN node, the active module number and the
			// dragged data.
			e.Effect = SscButtonKey.GetFreeAreaDropEffect(canNode, DataLoaderFactory.Instance.GetActiveModuleNr(), e.Data);
		}
		#endregion

		internal UltraLightPage GetPage()
		{
			return UltraLightPage;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both the panel and the control handle drag events because the panel fills the control
		/// and receives drops over its area; the DarkGreen panel colour is replaced by
		/// ResizePageSize.
		/// </summary>
		private void InitializeComponent()
		{
			pnlScreen = new Panel();
			SuspendLayout();

			pnlScreen.AllowDrop = true;
			pnlScreen.BackColor = Color.DarkGreen;
			pnlScreen.Dock = DockStyle.Fill;
			pnlScreen.Location = new Point(0, 0);
			pnlScreen.Name = "pnlScreen";
			pnlScreen.Size = new Size(400, 600);
			pnlScreen.TabIndex = 2;
			pnlScreen.DragDrop += new DragEventHandler(UcUltraLightPage_DragDrop);
			pnlScreen.DragEnter += new DragEventHandler(UcUltraLightPage_DragEnter);

			AllowDrop = true;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(0, 0, 64);
			Controls.Add(pnlScreen);
			Name = "UcUltraLightPage";
			Size = new Size(400, 600);
			DragDrop += new DragEventHandler(UcUltraLightPage_DragDrop);
			DragEnter += new DragEventHandler(UcUltraLightPage_DragEnter);
			ResumeLayout(false);
		}
	}
}
