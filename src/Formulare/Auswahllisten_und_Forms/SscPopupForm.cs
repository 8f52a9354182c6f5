/*
 * Hosts a SmartUserControl in a fixed-border dialog above a save/cancel footer whose buttons call
 * the control's SaveData and Cancel. If the control reports a non-empty popup content size, the
 * form fits itself to it on load, once after being shown, and on each PopupContentChanged event.
 * Bursts of those events are merged by fitPending into one deferred FitToContent call. Ctrl
 * shortcuts are caught at form level through KeyPreview and forwarded to the control.
 */
using ObsaTra.Basic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    public partial class SscPopupForm : Form
    {
        private SmartUserControl SmartUserControl;
        /// <summary>
        /// True while a FitToContent call is queued, so many change events produce one resize.
        /// </summary>
        private bool fitPending;

        public SscPopupForm(Icon icon, string text, SmartUserControl smartUserControl)
        {
            InitializeComponent();
            Icon = icon;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            AutoValidate = AutoValidate.Disable;
            Text = text;
            AutoScaleMode = AutoScaleMode.Font;
            KeyPreview = true;
            Padding = new Padding(0, 5, 0, 0);

            SetUserControl(smartUserControl);
        }

        public void SetUserControl(SmartUserControl smartUserControl)
        {
            // Controls.Clear drops any previous content and footer, so another control can be
            // placed in the same form.
            SmartUserControl = smartUserControl ?? throw new ArgumentNullException(nameof(smartUserControl));
            Controls.Clear();

            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += new System.EventHandler(SmartUserControl.SaveData);
            ucSaveCancel.btnCancel.Click += new System.EventHandler(SmartUserControl.Cancel);
            ucSaveCancel.Dock = DockStyle.Bottom;
            ucSaveCancel.SetDataChangedControl(true);
            FormUtils.SetMainFrameFooterScheme(ucSaveCancel);

            SmartUserControl.MyForm = this;
            SmartUserControl.Dock = DockStyle.Fill;
            SmartUserControl.SetBottomControl(this, ucSaveCancel);
            FormUtils.SetMainFrameMidScheme(SmartUserControl);
            FormUtils.ResizeForm(this, smartUserControl);

            // The fill control is added before the bottom-docked footer, so the footer claims its
            // strip first and the control fills the rest.
            Controls.Add(SmartUserControl);
            Controls.Add(ucSaveCancel);

            // Only controls that report a content size take part in auto-fitting; the others keep
            // the size set by the ResizeForm call above.
            if (!SmartUserControl.GetPopupContentSize().IsEmpty)
            {
                SmartUserControl.PopupContentChanged += SmartUserControl_PopupContentChanged;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!SmartUserControl.GetPopupContentSize().IsEmpty)
            {
                FormUtils.ResizeForm(this, SmartUserControl);

                if (StartPosition == FormStartPosition.CenterParent)
                {
                    CenterToParent();
                }
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (!SmartUserControl.GetPopupContentSize().IsEmpty)
            {
                // Fits once after showing, because change events that arrive before the handle
                // exists are dropped.
                SmartUserControl_PopupContentChanged(this, EventArgs.Empty);
            }
        }

        private void SmartUserControl_PopupContentChanged(object sender, EventArgs e)
        {
            // BeginInvoke needs a window handle, so events that arrive before the handle exists
            // are ignored.
            if (fitPending || !IsHandleCreated)
            {
                return;
            }

            fitPending = true;

            // Hier bewusst BeginInvoke statt direkt Size/Location setzen.
            BeginInvoke(new Action(FitToContent));
        }

        private void FitToContent()
        {
            // Cleared first so that a later change can queue a new fit even when this call returns
            // early.
            fitPending = false;

            if (IsDisposed)
            {
                return;
            }

            FormUtils.ResizeForm(this, SmartUserControl);
        }

        private void SscPopupForm_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys must equal Control exactly, so Ctrl+Shift combinations do nothing.
            // Handled and SuppressKeyPress keep the key from reaching the focused child control.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
            {
                SmartUserControl.AddNewEntry(null, null);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
            {
                SmartUserControl.SaveData();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            if (ModifierKeys == Keys.Control)
            {
               if (e.KeyCode == Keys.D || e.KeyCode == Keys.L)
                {
                    SmartUserControl.DeleteData(null, null);
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void SscPopupForm_Layout(object sender, LayoutEventArgs e)
        {

        }
    }
}
