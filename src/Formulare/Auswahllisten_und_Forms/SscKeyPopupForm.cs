/*
 * Shows a SmartUserControl inside a fixed dialog and adds a save and exit bar docked at the
 * bottom, whose buttons call the control's own SaveData and Exit. Because KeyPreview is on, the
 * form's KeyDown handler sees Ctrl shortcuts before the focused child does and passes them to the
 * hosted control. The constructor applies the dialog settings after the designer code, so they
 * replace the designer defaults, and then attaches the control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    public class SscKeyPopupForm : Form
    {
        /// <summary>
        /// Set by SetUserControl; the KeyDown handler calls into it, so it must be set before any
        /// key reaches the form.
        /// </summary>
        private SmartUserControl SmartUserControl;

        public SscKeyPopupForm(Icon icon, string text, SmartUserControl smartUserControl)
        {
            // Runs first so the designer values (the "Form1" title, the KeyDown wiring) exist and
            // are then overwritten by the lines below.
            InitializeComponent();
            Icon = icon;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // With Disable, moving focus between child controls does not raise their validation
            // implicitly.
            this.AutoValidate = AutoValidate.Disable;
            this.Text = text;
            this.AutoScaleMode = AutoScaleMode.Font;
            // Lets the form receive key events before the focused child control, which the Ctrl
            // shortcuts depend on.
            KeyPreview = true;
            this.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            SetUserControl(smartUserControl);
        }

        public void SetUserControl(SmartUserControl smartUserControl)
        {
            // Gives the hosted control a back-reference to this dialog.
            smartUserControl.MyForm = this;
            Controls.Add(smartUserControl);
            this.SmartUserControl = smartUserControl;
            UcSaveExit saveExit = new UcSaveExit();
            saveExit.btnSave.Click += smartUserControl.SaveData;
            saveExit.btnExit.Click += smartUserControl.Exit;
            saveExit.Dock = DockStyle.Bottom;
            saveExit.SetDataChangedControl(true);
            Controls.Add(saveExit);
            smartUserControl.SetButtomControl(saveExit);
            // The form is sized only after both the control and the button bar have been added, so
            // the bar's height is part of the layout.
            FormUtils.SetMainFrameMidScheme(this, null);
            FormUtils.ResizeForm(this, smartUserControl);
        }

        private void SscPopupForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Equality with Keys.Control matches Ctrl held alone, so Ctrl+Shift+N does not trigger
            // this.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
            {
                SmartUserControl.AddNewEntry(null, null);
                // Both flags stop the key from reaching the focused child control, so it does not
                // also type a character or run that control's own shortcut.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
            {
                SmartUserControl.SaveData();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            // Ctrl+C and Ctrl+A both cancel, so copy and select-all are not passed on to text
            // fields while this dialog has focus.
            if (ModifierKeys == Keys.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.A))
            {
                SmartUserControl.Cancel(null, null);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            // The five checks are separate ifs, but each tests a different key code, so at most
            // one action runs per key press.
            if (ModifierKeys == Keys.Control && (e.KeyCode == Keys.D || e.KeyCode == Keys.L))
            {
                SmartUserControl.DeleteData(null, null);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.X)
            {
                SmartUserControl.Exit(null, null);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        #region Vom Designer generiert

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when Dispose is called explicitly.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SscPopupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 375);
            this.KeyPreview = true;
            this.Name = "SscPopupForm";
            this.Text = "Form1";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SscPopupForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion Vom Windows Form-Designer generierter Code

        #endregion Vom Designer generiert
    }
}
