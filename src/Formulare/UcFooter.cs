/*
 * Manages a footer's save, cancel, exit and duplicate buttons. Save and cancel are enabled only
 * while a data-changed flag is set, while exit is re-enabled on every state update. While Control
 * is held, registered buttons show a shortcut caption in place of their normal text. The four
 * button references start as null and are supplied later by SetSaveCancelExitButton. Until that
 * call, the enable and visibility methods silently do nothing. The shortcut captions come from a
 * message filter that is added to the application the first time a button is registered.
 */
using ObsaTra.DataManager;
using ObsaTra.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public partial class UcFooter : System.Windows.Forms.UserControl
    {
        public UcFooter()
        {
            InitializeComponent();
            btnSave = null;
            btnCancel = null;
            btnExit = null;
            btnDuplicate = null;
        }

        /// <summary>
        /// Mirrors whether save and cancel are currently enabled, so SetDataChangedControl can skip
        /// calls that would not change that state.
        /// </summary>
        private bool actSaveCancelActive = false;
        private Button btnSave;
        private Button btnCancel;
        private Button btnExit;
        private Button btnDuplicate;

        public void SetStrgButton(Button btn)
        {
            if (btn == null || string.IsNullOrEmpty(btn.Text)) return;
            // Builds the default shortcut caption by putting a dash after the first character, so
            // a button labelled "Save" shows "S-ave" while Control is held.
            SetStrgButton(btn, string.Format("{0}-{1}", btn.Text[0], btn.Text.Substring(1)));
        }

        private CtrlKeyMessageFilter _filter = null!;
        /// <summary>
        /// Maps each registered button to its normal caption and its shortcut caption, so
        /// ToggleBadges can switch between the two in either direction.
        /// </summary>
        private Dictionary<Button, (string original, string shortcut)> _badges = null!;
        private System.ComponentModel.IContainer? components;

        public void SetStrgButton(Button btn, string strgText)
        {
            if (btn == null || string.IsNullOrEmpty(btn.Text)) return;

            // The filter and the dictionary are created together on first use, so _badges is
            // non-null whenever _filter is.
            if (_filter == null)
            {
                _filter = new CtrlKeyMessageFilter();
                _badges = new Dictionary<Button, (string, string)>();
                Application.AddMessageFilter(_filter);

                _filter.CtrlStateChanged += (_, isDown) => ToggleBadges(isDown);
            }

            _badges[btn] = (btn.Text, strgText);
            // Applies the current Control state at once, so a button registered while Control is
            // already held shows its shortcut caption without waiting for the next key event.
            ToggleBadges((ModifierKeys & Keys.Control) != 0);  // An-/Ausschalten
        }

        private void ToggleBadges(bool show)
        {
            foreach (var b in _badges)
                b.Key.Text = show && b.Key.Enabled ? b.Value.shortcut : b.Value.original;
        }

        internal void SetSaveCancelExitButton(Button buttonSave, Button buttonCancel, Button buttonExit, Button buttonDuplicate)
        {
            this.btnSave = buttonSave;
            this.btnCancel = buttonCancel;
            this.btnExit = buttonExit;
            this.btnDuplicate = buttonDuplicate;
            // Resets to the unchanged state, which disables save and cancel.
            SetSetDataChanged(false);
            if (this.btnExit != null)
                this.btnExit.Enabled = true;
        }

        internal void SetDataChangedControl(bool active)
        {
            // Only a change of state rewrites save and cancel, but exit is enabled on every call.
            if (active != actSaveCancelActive)
                SetSetDataChanged(active);
            if (this.btnExit != null)
                this.btnExit.Enabled = true;
        }

        internal void AddButton(Button button)
        {            
            this.Controls.Add(button);
            // Added buttons get the default shortcut caption derived from their first letter.
            SetStrgButton(button);
        }

        private void SetSetDataChanged(bool active)
        {
            actSaveCancelActive = active;
            if (this.btnSave != null)
                this.btnSave.Enabled = actSaveCancelActive;
            if (this.btnCancel != null)
                this.btnCancel.Enabled = actSaveCancelActive;
        }

        internal void SetCancelVisible(bool visible)
        {
            if (this.btnCancel != null)
                this.btnCancel.Visible = visible;
        }

        internal void SetExitVisible(bool visible)
        {
            if (this.btnExit != null)
                this.btnExit.Visible = visible;
        }

        internal void SetSaveVisible(bool visible)
        {
            if (this.btnSave != null)
                this.btnSave.Visible = visible;
        }

        public void SetNewDuplicateVisible(bool visible)
        {
            if (this.btnDuplicate != null)
            {
                btnDuplicate.Visible = visible;
                // Refresh repaints the button immediately rather than waiting for the next paint
                // cycle.
                btnDuplicate.Refresh();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Removing the filter stops the application from routing messages to this control once
            // it has been disposed.
            if (disposing && _filter != null)
            {
                _filter.CtrlStateChanged -= (_, __) => { };
                Application.RemoveMessageFilter(_filter);
            }

            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        
    }
}
