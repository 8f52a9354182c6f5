/*
 * Keeps a vertical, scrollable list of product buttons, each tied to a form connector, and
 * switches a shared user control to whichever button the user picks. Buttons are created into a
 * master list, then sorted and laid out into the panel's child controls; lookup, focus and
 * selection work on those child controls, while sorting, range selection and neighbour search use
 * the master list. A pick first asks the unsaved-data guard, then updates the active, focused and
 * selected flags (one button, or several when multiselect is on) and hands the button's connector
 * to the user control. Text or product-list filters hide and restack the displayed buttons.
 */
using ObsaTra.Model;
using ObsaTra.Model.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SmartButton
{
    public class SscButtonMenue : Panel
    {
        private readonly ToolTip toolTip;
        /// <summary>
        /// Master list of every created button, including hidden ones; only Display copies the
        /// visible ones into Controls, so lookups over Controls miss the rest.
        /// </summary>
        private readonly List<SscButton> myButtons;
        /// <summary>
        /// User control that receives the connector of the picked button; it can be null, which
        /// turns off the unsaved-data check and the connector hand-over.
        /// </summary>
        private SmartUserControl actUserControl;

        /// <summary>
        /// Button of the last accepted pick; it is used to skip a repeated click on the same key
        /// and to return focus when a switch is cancelled.
        /// </summary>
        private SscButton actButton;
        /// <summary>
        /// Set by a button's hover event and focused first when the panel gets focus.
        /// </summary>
        private SscButton nextSelectButton;
        /// <summary>
        /// Buttons picked while multiselect is on, in the order they were added or in list order
        /// after a range pick.
        /// </summary>
        private readonly List<SscButton> multiselect;
        private bool supportMultiselect;
        /// <summary>
        /// Width and height apply only to buttons created after they are set; existing buttons keep
        /// their size.
        /// </summary>
        private int buttonHeight = 54;
        private int buttonWidth = 180;
        /// <summary>
        /// X position used by Display and both SetFilter overloads.
        /// </summary>
        private int leftPos = 5;
        /// <summary>
        /// Top offset of the first button in Display and SetFilter.
        /// </summary>
        private readonly int startHeight = 5;

        internal readonly Font TextFont3 = new(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
        internal readonly Font BaseFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
        public SscButtonOrder SscButtonOrder { get; set; }
        public SscButtonOrder[] SscButtonOrders { get; set; }


        /// <summary>
        /// Products allowed by SetFilter(true); it is matched with List.Contains, so the product
        /// type's equality decides.
        /// </summary>
        private readonly List<SmartProduct> filteredList = new();

        public SscButtonMenue(string name)
          : base()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Location = new Point(0, 0);
            this.Margin = new Padding(0);
            this.Padding = new Padding(0);
            this.Dock = DockStyle.Fill;

            Name = name;
            this.Visible = false;

            actUserControl = null;
            actButton = null;
            this.Enter += SscButtonMenue_Enter;

            myButtons = new List<SscButton>();
            multiselect = new List<SscButton>();

            toolTip = new ToolTip();
            // These assignments replace the field initializer fonts, which a readonly field allows
            // inside the constructor.
            BaseFont = FormFonts.GetSscButtonFonts(true);
            TextFont3 = FormFonts.GetSscButtonFonts(false);
            nextSelectButton = null;
            supportMultiselect = false;
            // The horizontal scrollbar is turned off while AutoScroll is off; AutoScroll is then
            // switched back on.
            AutoScroll = false;
            HorizontalScroll.Enabled = false;
            HorizontalScroll.Visible = false;
            HorizontalScroll.Maximum = 0;
            this.AutoScroll = true;
            // With DEFAULT, Sort compares button data; any other order compares the products.
            this.SscButtonOrder = SscButtonOrder.DEFAULT;
            this.SscButtonOrders = new SscButtonOrder[]{this.SscButtonOrder};
        }

        internal void ArrangeControls()
        {
            // Restacks by current Y order at X 1, starting at 5 with 5 pixels between controls;
            // three buttons of height 54 get tops 5, 64 and 123.
            var sorted = this.Controls.OfType<Control>().OrderBy(b => b.Location.Y).ToList();

            int top = 5;

            foreach (Control control in sorted)
            {
                control.Location = new Point(1, top);
                top += control.Height + 5;
            }
        }

        internal List<Control> ControlsByLocation()
        {
            return this.Controls.OfType<Control>().OrderBy(b => b.Location.Y).ToList();
        }

        /// <summary>
        /// The array starts with only the DEFAULT order, so other orders match only after
        /// SscButtonOrders is replaced.
        /// </summary>
        internal bool ContainsButtonOrder(SscButtonOrder sscButtonOrder)
        {
            return SscButtonOrders.Contains(sscButtonOrder);
        }

        internal void SetUserControl(SmartUserControl actUserControl)
        {
            // Stored even when null, which disables later connector switching until a control is
            // set again.
            this.actUserControl = actUserControl;

            if (actUserControl == null || actUserControl.FormConnector == null) return;

            // Marks the button of the control's current key active, without clearing other
            // buttons' active flags.
            SscButton actSscButton = GetSscButton(actUserControl.FormConnector.DBKey);
            if (actSscButton != null)
            {
                actSscButton.SetActive(true);
                actButton = actSscButton;
            }
        }

        /// <summary>
        /// Erzeugt einen Button, ohne Daten
        /// </summary>
        public SscButton CreateSscButton(FormConnector formConnector)
        {
            // The empty product gives the button the default key, and AddSscButton hides it when
            // the connector key is empty.
            return AddSscButton(formConnector, new SmartProduct());
        }

        /// <summary>
        /// Übergibt eine gefilterte Liste von Produkten, die werden dann angezeigt, falls Filter gesetzt ist
        /// </summary>
        public void SetFilteredList(List<SmartProduct> list)
        {
            // Replaces the previous list, so only the latest call counts.
            this.filteredList.Clear();
            this.filteredList.AddRange(list);
        }

        public SscButton GetActiveSscButton()
        {
            // Scans all buttons and keeps the last one that is focused or active, so the last
            // match in Controls order is returned when several qualify.
            SscButton actSeletedButton = null;

            foreach (object control in Controls)
            {
                if (control is SscButton sscButton)
                {
                    if (sscButton.IsFocused || sscButton.IsActive)
                    {
                        actSeletedButton = sscButton;
                    }
                }
            }

            return actSeletedButton;
        }

        /// <summary>
        /// Searches only Controls, so a button that Display left out, or one created before Display
        /// ran, is not found and null is returned.
        /// </summary>
        public SscButton GetSscButton(DBKey dbKey)
        {
            if (dbKey == null) return null;

            SscButton selectedBtn = null;

            foreach (object cont in Controls)
            {
                if (cont is SscButton btn && dbKey.Equals(btn.GetDBKey()))
                {
                    selectedBtn = btn;
                    break;
                }
            }

            return selectedBtn;
        }

        // Setzt einen einzelnen Button fokusiert, kein Multiselect

        internal void SelectButton(SscButton sscSelectedButton)
        {
            foreach (object cont in Controls)
            {
                if (cont is SscButton btn)
                {
                    // Matches by key rather than by reference, so every button with that key gets
                    // all three flags and the rest are cleared.
                    if (btn.GetDBKey().Equals(sscSelectedButton.GetDBKey()))
                    {
                        btn.SetActive(true);
                        btn.SetFocus(true);
                        btn.SetSelected(true);
                    }
                    else
                    {
                        btn.SetActive(false);
                        btn.SetFocus(false);
                        btn.SetSelected(false);
                    }
                }
            }
        }

        internal void ButtonPreselect(SscButton sscButtonFocused)
        {
            nextSelectButton = sscButtonFocused;
        }

        internal void SetButtonSize(int width, int height)
        {
            this.buttonWidth = width;
            this.buttonHeight = height;
        }

        internal void SetButtonEdge(int edge)
        {
            this.leftPos = edge;
        }

        public SscButton AddSscButton(FormConnector formConnector, SmartProduct smartProduct)
        {
            // The button gets the product's key; its size comes from the current width and height
            // fields.
            SscButton btn000 = new SscButton(this, smartProduct.DBKey, null);

            btn000.Dock = DockStyle.None;
            btn000.Location = new Point(0, 0);
            btn000.Padding = new Padding(2);
            btn000.Size = new Size(buttonWidth, buttonHeight);

            btn000.SscButtonData.SettButtonData(smartProduct, this.BaseFont, this.TextFont3);

            btn000.Text = smartProduct.GetTechnicalDescription();

            btn000.SetFormConnector(formConnector);
            // Links both ways, so the connector can reach its button and the button its connector.
            formConnector.SscButton = btn000;

            btn000.SetButtonMessage(formConnector.GetMessageContainer());

            // A click runs the full pick, the hover only records a preselect, and Enter switches
            // the user control and focuses it.
            btn000.Activated += (sender, e) => SelectSscButton(btn000);

            btn000.HoverPreselect += (sender, e) => ButtonPreselect(btn000);

            btn000.EnterKeyActivateRequested += (sender, e) => this.SetActUserControl(btn000.FormConnector, true);

            btn000.AutoSize = false;
            btn000.SetActive(false);
            btn000.SetFocus(false);

            // A button whose connector has an empty key is hidden, unless its product is a
            // SmartCanAddress; Display then leaves it out of Controls.
            if (!(smartProduct is SmartCanAddress) && formConnector.DBKeyIsEmpty())
            {
                btn000.Visible = false;
            }

            // Added only to the master list; it appears on screen after the next Display.
            myButtons.Add(btn000);

            return btn000;
        }

        internal void UpdateSscButton(SmartProduct smartProduct, ref SscMessageContainer errors)
        {
            if (smartProduct == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "SscButton.UpdateSscButton(): Es wurde kein SmartProduct übergeben. ");
                return;
            }

            // The lookup goes through Controls, so a product whose button is not displayed is
            // logged as not found and not updated.
            SscButton button00 = GetSscButton(smartProduct.DBKey);

            if (button00 != null)
            {
                button00.UpdateButton(smartProduct, errors);
            }
            else
            {
                LogWriter.Instance.Log(MessageType.ERROR, "SscButton.UpdateSscButton(): SscButton mit dem DbKey " + smartProduct.DBKey + " nicht gefunden!");
            }
        }

        public List<SscButton> GetButtons()
        {
            return myButtons;
        }

        /// <summary>
        /// Redraws every button in the master list, hidden ones included.
        /// </summary>
        internal void UpdatePictureBoxes()
        {
            foreach (SscButton button00 in myButtons)
            {
                button00.Refresh();
            }
        }

        /// <summary>
        /// Removes from the master list only; the button stays in Controls until the next Display
        /// rebuilds them.
        /// </summary>
        internal void RemoveSscButton(SscButton sscButton)
        {
            if (sscButton != null)
            {
                myButtons.Remove(sscButton);
            }
        }

        internal void RemoveSscButtons()
        {
            myButtons.Clear();
        }

        /// <summary>
        /// Walks the master list in its current order, keeps the last eligible button and stops at
        /// the first whose key compares greater than the given key. With keys 1, 3, 5 and a given
        /// key of 3, it returns the button with key 5; with a given key of 5, it runs to the end
        /// and returns the last eligible button. It returns null when no button is eligible.
        /// </summary>
        public SscButton FindNextOrPrev(SscButton sscButton, bool checkVisible)
        {
            SscButton selectedBtn = null;

            foreach (SscButton button00 in myButtons)
            {
                if (!checkVisible || button00.Visible)
                {
                    selectedBtn = button00;

                    if (button00.SscButtonData.GetDBKey()
                      .CompareTo(sscButton.SscButtonData.GetDBKey()) >= 1)
                    {
                        break;
                    }
                }
            }

            return selectedBtn;
        }

        internal void SortAndDisplayButtonMenue()
        {
            Sort();
            Display();
        }

        private void Sort()
        {
            // Buttons without data sort first; otherwise the comparison uses the product order
            // when one other than DEFAULT is set, else the button data.
            myButtons.Sort((x, y) => (x.SscButtonData == null && y.SscButtonData == null)
           ? 0
           : (x.SscButtonData == null) ? -1
           : (y.SscButtonData == null) ? 1
           : (SscButtonOrder != SscButtonOrder.DEFAULT)
             ? x.GetSmartProduct().CompareTo(y.GetSmartProduct(), SscButtonOrder)
             : x.SscButtonData.CompareTo(y.SscButtonData)
);
        }


        /// <summary>
        /// Layout is suspended while Controls is rebuilt, and the finally block resumes it even if
        /// the rebuild throws.
        /// </summary>
        internal void Display()
        {
            this.SuspendLayout();

            try
            {
                // Clearing first also unparents the buttons, so each Visible check below reads the
                // button's own flag.
                this.Controls.Clear();
                int y = 0;
                var controls = new List<Control>();


                foreach (SscButton button00 in myButtons)
                {
                    if (button00.Visible)
                    {
                        // y counts displayed buttons from 1 and becomes the tab order; the third
                        // shown button of height 54 lands at (3 - 1) * 54 + 5 = 113, with no gap
                        // between buttons.
                        y++;

                        button00.TabIndex = y;
                        button00.Location = new Point(
                          leftPos,
                          ((y - 1) * button00.Height) + startHeight
                        );
                        controls.Add(button00);
                    }
                }
                // Only visible buttons are added, in sorted order, so hidden ones are not part of
                // Controls until a later Display shows them.
                Controls.AddRange(controls.ToArray());
            }
            finally
            {
                this.ResumeLayout(true);
            }
        }


        private void SscButtonMenue_Enter(object sender, EventArgs e)
        {
            // A hovered button takes priority over the active one when the panel receives focus.
            if (nextSelectButton != null)
            {
                nextSelectButton.Focus();
            }
            else
            {
                GetActiveSscButton()?.Focus();
            }
        }

        internal void FocusButton()
        {
            // Falls back to the first button in Controls when none is focused or active.
            if (GetActiveSscButton() != null)
            {
                GetActiveSscButton().Focus();
            }
            else
            {
                SscButton foundButton = null;
                foreach (object cont in Controls)
                {
                    if (cont is SscButton)
                    {
                        foundButton = cont as SscButton;
                        break;
                    }
                }
                foundButton?.Focus();
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Arrow keys are handled only without Ctrl or Alt; Shift still passes through here.
            if ((keyData & (Keys.Control | Keys.Alt)) == 0)
            {
                Keys key = keyData & Keys.KeyCode;

                // Left and Up move backward, Right and Down forward, through all child controls
                // without wrapping at the ends.
                if (key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right)
                {
                    bool forward = key == Keys.Down || key == Keys.Right; // Vorwärts: Richtungspfeil "Rechts" oder "Nach unten"

                    // Aktuelles Steuerelement ermitteln, um eine Startposition für die Navigation zu erhalten
                    Control startControl = GetNavigationStart();

                    // Navigation zum nächsten/vorhergehenden Steuerelement ohne Umbruch
                    SelectNextControl(startControl, forward, false, false, false);

                    // The key is consumed even when there is no control left to move to, so the
                    // base class never sees plain arrow keys.
                    return true; // Navigation war erfolgreich
                }
            }

            return base.ProcessDialogKey(keyData);
        }

        private Control GetNavigationStart()
        {
            // Bevorzugt das steuerelement selbst
            foreach (Control control in Controls)
            {
                // The first child holding the focus is the start, so navigation moves on from the
                // focused button.
                if (control.ContainsFocus)
                    return control;
            }
            return GetActiveSscButton();
        }

        /// <summary>
        /// Works only on buttons currently in Controls; visible buttons are restacked from the top
        /// so that no gaps are left where buttons were hidden.
        /// </summary>
        public void SetFilter(bool setFilter)
        {
            int y = 1;

            foreach (object cont in Controls)
            {
                SscButton button00 = cont as SscButton;

                if (!setFilter)
                {
                    button00.Location = new Point(leftPos, ((y - 1) * button00.Height) + startHeight);
                    button00.Visible = true;
                    y++;
                }
                else
                {
                    SmartProduct smartProductFilter = button00.SscButtonData.SmartProduct;

                    // A button without a product keeps its position and visibility when the filter
                    // is set.
                    if (smartProductFilter != null)
                    {
                        // A button stays shown only when its product is in the filtered list; the
                        // list is replaced on each call of SetFilteredList.
                        if (this.filteredList.Contains(smartProductFilter))
                        {
                            button00.Location = new Point(leftPos, ((y - 1) * button00.Height) + startHeight);
                            button00.Visible = true;
                            y++;
                        }
                        else
                        {
                            button00.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Matches a case-insensitive substring of the button text; an empty filter shows and
        /// restacks every button in Controls. For example, the filter "ab" keeps a button whose
        /// text is "Cabin".
        /// </summary>
        internal void SetFilter(string filter)
        {
            string filterLower = filter.ToLower();
            int y = 1;

            foreach (object cont in Controls)
            {
                SscButton button00 = cont as SscButton;

                if (string.IsNullOrEmpty(filterLower))
                {
                    button00.Location = new Point(leftPos, ((y - 1) * button00.Height) + startHeight);
                    button00.Visible = true;
                    y++;
                }
                else if (button00.GetText().ToLower().Contains(filterLower))
                {
                    button00.Location = new Point(leftPos, ((y - 1) * button00.Height) + startHeight);
                    button00.Visible = true;
                    y++;
                }
                else
                {
                    button00.Visible = false;
                }
            }
        }


        public FormConnector GetFirstConnector()
        {
            // An empty Controls collection triggers a sort and display first, so the first entry
            // is the first in sort order.
            if (this.Controls.Count == 0)
            {
                Sort();
                Display();
            }

            if (myButtons.Count > 0)
            {
                // Taken from the master list, so the first button is returned even when it is
                // hidden.
                return myButtons[0].FormConnector;
            }
            else
            {
                return null;
            }
        }

        public void SelectSscButton(FormConnector formConnector)
        {
            if (formConnector == null) return;

            SelectSscButton(formConnector.DBKey);
        }

        public void SelectSscButton(DBKey dBKey)
        {
            SscButton button = GetSscButton(dBKey);

            if (button != null)
            {
                SelectSscButton(button);
            }
        }

        internal void SelectSscButton(SscButton sscButton)
        {
            // A click on the button that is already active does nothing, which also avoids a
            // second unsaved-data prompt.
            if (actButton != null && sscButton.SscButtonData.GetDBKey().Equals(actButton.SscButtonData.GetDBKey()))
            {
                return;
            }

            // When the guard cancels the switch, the previous button keeps its state and gets the
            // focus back.
            var cancel = UnsavedDataGuard.AbortDueToUnsavedData(actUserControl);
            if (cancel)
            {
                LogWriter.Instance.Log(MessageType.INFO, "SscButtonMenue: Wechsel auf anderen Button nicht bestätigt:" + this.Text);
                actButton?.Focus();
            }
            else
            {
                actButton = sscButton;

                // ModifierKeys is compared exactly, so the multiselect is kept only with Ctrl
                // alone or Shift alone; Ctrl plus Shift clears it.
                if (ModifierKeys != Keys.Control && ModifierKeys != Keys.Shift)
                {
                    ClearMultiselect();
                }

                if (supportMultiselect)
                {
                    // Shift picks a range, anything else toggles the one button; in both cases
                    // only the clicked button is flagged active.
                    AddMultiselect(sscButton, ModifierKeys == Keys.Shift);
                    SetActiveButton(sscButton);
                }
                else
                {
                    SetActiveSelectedFocusedButton(sscButton); // Einzelauswahl!
                }

                sscButton.SetFocus(true);
                sscButton.Focus();

                FormConnector formConnector = sscButton.FormConnector;
                if (actUserControl != null && formConnector != null)
                {
                    // The user control's data is reset so that it loads the new connector's
                    // record.
                    actUserControl.SetFormConnector(formConnector);
                    actUserControl.ResetData();
                }
            }
        }


        private void SetActiveButton(SscButton sscActiveButton)
        {
            // jetzt alle prüfen und gegebenenfalls deselektieren
            foreach (object cont in Controls)
            {
                if (cont is SscButton btn)
                {
                    // Only the active flag changes here; focus and selection flags are left as
                    // they are.
                    btn.SetActive(btn.GetDBKey().Equals(sscActiveButton.GetDBKey()) ? true : false);
                }
            }
        }

        /// <summary>
        /// Single selection: the button with the given key gets active, focus and selected flags,
        /// and every other button in Controls is cleared.
        /// </summary>
        internal void SetActiveSelectedFocusedButton(SscButton sscSelectedButton)
        {
            foreach (object cont in Controls)
            {
                if (cont is SscButton btn)
                {
                    if (btn.GetDBKey().Equals(sscSelectedButton.GetDBKey()))
                    {
                        btn.SetActive(true);
                        btn.SetFocus(true);
                        btn.SetSelected(true);
                    }
                    else
                    {
                        btn.SetActive(false);
                        btn.SetFocus(false);
                        btn.SetSelected(false);
                    }
                }
            }
        }

        public SscButton SetFocusedButton(SscButton sscButton)
        {
            if (sscButton == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Button Menü SetActiveButton: mit NULL aufgerufen!");
                return null;
            }

            // Clears the active flag of the current button but does not set it on the new one;
            // only the focus moves.
            SscButton actSelectedSscButton = GetActiveSscButton();

            actSelectedSscButton?.SetActive(false);

            sscButton.SetFocus(true);
            sscButton.Focus();

            return sscButton;
        }

        internal void SetSupportMultiselect(bool value)
        {
            supportMultiselect = value;
        }

        public List<SscButton> GetSelected()
        {
            List<SscButton> selected = new List<SscButton>();

            // Falls back to the single active button when multiselect is off or nothing is in the
            // multiselect list.
            if (supportMultiselect && multiselect.Count != 0)
            {
                selected.AddRange(multiselect);
            }
            else if (actButton != null)
            {
                selected.Add(actButton);
            }

            return selected;
        }

        public void ClearMultiselect()
        {
            // Without multiselect support the selected flags are left untouched.
            if (!supportMultiselect) return;

            foreach (SscButton btn in multiselect)
            {
                btn.SetSelected(false);
                btn.Refresh();
            }
            multiselect.Clear();
        }

        private void AddMultiselect(SscButton sscButton, bool selectRange)
        {
            if (sscButton == null) return;

            if (selectRange)
            {
                SscButton startButton = null;
                SscButton endButton = null;

                // Bereich ermitteln
                foreach (SscButton btn in myButtons)
                {
                    // The range starts at the first selected button, or at the clicked one when it
                    // comes first in the list.
                    if ((btn.IsSelected) && (startButton == null)) startButton = btn; // erster ausgewählter

                    // falls noch nichts ausgewählt ist
                    if (btn.GetDBKey().Equals(sscButton.GetDBKey()) && (startButton == null)) startButton = btn;

                    // The range ends at the last button that is selected or clicked. With A to E
                    // in order, B selected and D clicked, the range is B to D.
                    if ((btn.IsSelected) || (btn.GetDBKey().Equals(sscButton.GetDBKey()))) endButton = btn;  // letzer ausgewählter
                }

                // Bereich markieren
                multiselect.Clear();

                bool selectengo = false;
                foreach (SscButton btn in myButtons)
                {
                    // The flag turns on at the start button and off after the end button, so both
                    // ends are included and every button outside the range is deselected.
                    if (btn.GetDBKey().Equals(startButton.GetDBKey())) selectengo = true;

                    btn.SetSelected(selectengo);

                    if (selectengo) multiselect.Add(btn);

                    if (btn.GetDBKey().Equals(endButton.GetDBKey())) selectengo = false;

                    btn.Refresh();
                }
            }
            else
            {
                // Without Shift a click toggles just this button in the multiselect.
                if (sscButton.IsSelected)       // Einzelauswahl berücksichtigen
                {
                    sscButton.SetSelected(false);
                    multiselect.Remove(sscButton);
                }
                else
                {
                    sscButton.SetSelected(true);
                    multiselect.Add(sscButton);
                }
            }
        }

        /// <summary>
        /// Returns false when there is no connector or user control, or when the unsaved-data guard
        /// cancels; unlike SelectSscButton, this leaves the button flags unchanged.
        /// </summary>
        internal bool SetActUserControl(FormConnector formConnector, bool setFocus)
        {
            if (formConnector == null) return false;
            if (actUserControl == null) return false;

            bool cancel = UnsavedDataGuard.AbortDueToUnsavedData(actUserControl);
            if (cancel) return false;

            actUserControl.SetFormConnector(formConnector);
            actUserControl.ResetData();
            if (setFocus)
            {
                actUserControl.Focus();
            }

            return true;
        }
    }

    /// <summary>
    /// This Class is storing the SscButtonText.
    /// </summary>
    [Serializable]
    public class SscButtonText
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color Color { get; set; }

        /// <summary>
        /// The Constructor of the SscButtonText Class.
        /// </summary>
        /// <param name="text">The text of the button.</param>
        /// <param name="font">The font of the text.</param>
        /// <param name="color">The color of the text.</param>
        public SscButtonText(string text, Font font, Color color)
        {
            this.Text = text;
            this.Font = font;
            this.Color = color;
        }

        /// <summary>
        /// Without a color, Color.Empty is stored.
        /// </summary>
        public SscButtonText(string text, Font font) : this(text, font, Color.Empty)
        {
        }

        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Treats both a null object and a null or empty Text as empty.
        /// </summary>
        public static bool IsNullOrEmpty(SscButtonText sscButtonText)
        {
            if (sscButtonText == null) return true;
            return string.IsNullOrEmpty(sscButtonText.Text);
        }
    }
}
