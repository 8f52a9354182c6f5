/*
 * Shows a SmartUserControl inside a dialog and can add a footer with save and cancel buttons whose
 * DialogResult values close the dialog. Clicking save calls SaveData; if that fails, the result
 * becomes Retry and FormClosing cancels the close. When LoadFormSize is true, the window position
 * is loaded on Load and saved on closing, keyed by the connector enum.
 */
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Model;
using System;


using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Dialog, der ein SmartUserControl samt Speichern-/Abbrechen-Leiste kapselt
    /// </summary>
    public partial class FrmSelect : Form
    {
        private readonly SmartUserControl myUserControl;
        /// <summary>
        /// Read by FormClosing. Only a failed save in AllesOK sets it false, which keeps the dialog
        /// open.
        /// </summary>
        private bool UcIsValid;
        public bool LoadFormSize { get; set; }
       
        /// <summary>
        /// Cast to int, it is the key for the stored window position.
        /// </summary>
        private readonly FormConnectorEnum frmSelectConnectorEnum;

        public FrmSelect(SmartUserControl userControl, FormConnectorEnum formConnectorEnum, string text, string btnSaveText, bool showFooter = true)
        {
            InitializeComponent();

            // by default load form size
            LoadFormSize = true;

            FormUtils.SetMainFrameMidScheme(this);
            FormUtils.SetMainFrameMidScheme(userControl);
            frmSelectConnectorEnum = formConnectorEnum;

            myUserControl = userControl;
            Controls.Add(myUserControl);
            myUserControl.Dock = DockStyle.Fill;

            if (showFooter)
            {
                // Only an empty string falls back to the default save text; null is passed to
                // UcSaveExit as it is.
                if (btnSaveText == "")
                    btnSaveText = Ausgabetexte.Save;

                var saveAbortPanel = new UcSaveExit(btnSaveText);
                saveAbortPanel.btnSave.Click += AllesOK;
                saveAbortPanel.btnExit.Click += Cancel;
                saveAbortPanel.Dock = DockStyle.Bottom;
                saveAbortPanel.SetDataChangedControl(true);
                myUserControl.SetBottomControl(this, saveAbortPanel);
                // With these results, a click closes the dialog as OK or Cancel. AllesOK runs
                // first and can change the result to Retry.
                saveAbortPanel.btnSave.DialogResult = DialogResult.OK;
                saveAbortPanel.btnExit.DialogResult = DialogResult.Cancel;
                AcceptButton = saveAbortPanel.btnSave;
            }          

            
            FormUtils.ResizeForm(this, userControl);

            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;

            Text = text;

            // Starts true, so closing by the title bar or Escape is not blocked before any save
            // attempt.
            UcIsValid = true;

            userControl.MyForm = this;
        }

        private void Cancel(object sender, EventArgs e)
        {
            // Clears a block left by an earlier failed save, so cancel can always close the
            // dialog.
            UcIsValid = true;
        }

        private void AllesOK(object sender, EventArgs e)
        {
            if (myUserControl.SaveData())
            {
                UcIsValid = true;
            }
            else
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Dialog nicht geschlossen, da " + myUserControl.ToString() + " SaveData() false zurück gibt!");
                DialogResult = DialogResult.Retry;
                UcIsValid = false;
            }
        }

        private void FrmSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The position is saved below even when the close is cancelled.
            if (!UcIsValid)
                e.Cancel = true;

            //SIZE              
            if (LoadFormSize)
                FormPositionHelper.SaveFormPosition((int)frmSelectConnectorEnum, this);
        }

        private void FrmSelect_Load(object sender, EventArgs e)
        {
            if (LoadFormSize)
                FormPositionHelper.LoadFormPosition((int)frmSelectConnectorEnum, this, true);
        }
    }
}
