/*
 * Shows the modules found on the network as a menu, raises ModuleDownloadRequested with the picked
 * module and then closes the form. The menu is rebuilt from SscModuleMenu.GetSelectableModules
 * when the form is built, after a manual LAN search, and on any 5-second timer tick where
 * UpdateSSA returns true. SetSearchRunning switches the refresh button and the "search running"
 * label together, so they cannot both be active at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model.Components;
using ObsaTra.Model.Databases;

namespace ObsaTra.Formulare
{
    public partial class FrmSelectObsatra : Form
    {
        /// <summary>
        /// Starts as DateTime.MinValue and is passed to UpdateSSA as the point from which changes
        /// count.
        /// </summary>
        private DateTime lastUpdateSSAs;

        private readonly string WikiPage = "obsatra im Netztwerk auswählen";

        public FrmSelectObsatra()
        {
            InitializeComponent();

            FormUtils.SetMainFrameMidScheme(pnlMain, null);
            FormUtils.SetMainFrameFooterScheme(pnlButton, null);

            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;

            TranslateComponent();

            mnstrpDownload.ShowItemToolTips = true;
            FillDownloadMenuStrip();
        }

        private void TranslateComponent()
        {
            lblSearchingLAN.Text = Ausgabetexte.ObsatrasInLAN;
            selectToolTip.SetToolTip(btnRefreshLan, Ausgabetexte.Refresh);
            lblSearchRunning.Text = Ausgabetexte.AutomaticObsaTraSearchRunning;

            // Places the button 15 px right of the translated label and centres it vertically;
            // with a label height of 25 and a button height of 26, (25 - 26) / 2 truncates to 0.
            btnRefreshLan.Location = new Point(lblSearchingLAN.Right + 15, lblSearchingLAN.Top + (lblSearchingLAN.Height - btnRefreshLan.Height) / 2);
            lblSearchRunning.Location = new Point(btnRefreshLan.Right + 15, lblSearchingLAN.Top + 4);
        }

        private void SetSearchRunning(bool running)
        {
            btnRefreshLan.Enabled = !running;
            lblSearchRunning.Visible = running;
        }

        private void FillDownloadMenuStrip()
        {
            mnstrpDownload.Items.Clear();
            foreach (SscModule module in SscModuleMenu.GetSelectableModules())
            {
                SscModuleMenu.AddModule(mnstrpDownload.Items, module, DownloadMenueItem_Click, true, FormFonts.fontC11);
            }
        }

        public event EventHandler<SscModule> ModuleDownloadRequested;

        private void DownloadMenueItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem mi)
            {
                if (mi.Tag is SscModule module)
                {
                    ModuleDownloadRequested?.Invoke(this, module);
                }
            }
            // The form closes even when the sender carries no module tag.
            Close();
        }

        private async void BtnRefreshLan_Click(object sender, EventArgs e)
        {
            SetSearchRunning(true);
            try
            {
                await DataLoaderFactory.Instance.SearchSSAAsync();
                // Only set after the search finishes; if the search throws, the old value stays
                // and finally still re-enables the button.
                lastUpdateSSAs = DateTime.Now;
                FillDownloadMenuStrip();
            }
            finally
            {
                SetSearchRunning(false);
            }
        }

        private void TmrConnection_Tick(object sender, EventArgs e)
        {
            SetSearchRunning(DataLoaderFactory.Instance.NetworkSSAs.StillSearching);
            // Taken before the call, so the next tick compares from when this check began, not
            // when it ended.
            DateTime startUpdate = DateTime.Now;
            if (DataLoaderFactory.Instance.UpdateSSA(lastUpdateSSAs))
            {
                lastUpdateSSAs = startUpdate;
                FillDownloadMenuStrip();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.F1))
            {
                FormUtils.CalInfoPage(WikiPage);
            }

            if (keyData == Keys.Escape)
            {
                // Escape closes the form, but the key is still handed on to the base handler.
                BtnCancel_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
