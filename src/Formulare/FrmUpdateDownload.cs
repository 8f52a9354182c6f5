/*
 * Downloads an update through UpdateService as soon as the dialog is shown and reports the outcome
 * through DialogResult. The Shown handler awaits the download. It feeds ShowProgress through a
 * Progress<double> and passes a token from the shared CancellationTokenSource, which the cancel
 * button and FormClosing both trigger. The downloadRunning flag ties these together: while it is
 * set, closing is vetoed and turned into a cancellation request, and the form only closes once the
 * download ends and DialogResult is set. OK means DownloadedFile holds the result, Cancel means
 * the user aborted and Abort means the download failed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using ObsaTra.Model;
using ObsaTra.Model.Update;

namespace ObsaTra.Formulare
{
    public partial class FrmUpdateDownload : Form
    {
        private readonly UpdateService updateService;
        private readonly UpdateInfo updateInfo;
        private readonly string targetFolder;
        private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
        private bool downloadRunning;

        public string DownloadedFile { get; private set; }

        public FrmUpdateDownload(UpdateService updateService, UpdateInfo updateInfo, string targetFolder)
        {
            InitializeComponent();

            this.updateService = updateService;
            this.updateInfo = updateInfo;
            this.targetFolder = targetFolder;

            this.Text = Ausgabetexte.UpdateFound;
            // The version is inserted by replacing the literal "{0}" rather than by string.Format;
            // a null Version inserts an empty string.
            lblStatus.Text = Ausgabetexte.UpdateDownloading.Replace("{0}", updateInfo.Version == null ? string.Empty : updateInfo.Version.ToString());
            btnCancel.Text = Ausgabetexte.Cancel;
        }

        private async void FrmUpdateDownload_Shown(object sender, EventArgs e)
        {
            downloadRunning = true;
            DialogResult dlgResult;

            // Progress<T> captures the UI synchronization context here, so ShowProgress runs on
            // the UI thread even when the download reports from another thread.
            IProgress<double> progress = new Progress<double>(ShowProgress);
            try
            {
                DownloadedFile = await updateService.DownloadAsync(updateInfo, targetFolder, progress, cancellation.Token);
                dlgResult = DialogResult.OK;
            }
            catch (OperationCanceledException)
            {
                LogWriter.Instance.Log(MessageType.INFO, "Update: Laden vom Anwender abgebrochen.");
                dlgResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Update: Laden fehlgeschlagen: " + ex.Message);
                MessageBox.Show(ex.Message, ex.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                dlgResult = DialogResult.Abort;
            }

            downloadRunning = false;
            // Setting DialogResult closes the dialog; downloadRunning is cleared first so that
            // FormClosing lets the close through and disposes the token source.
            this.DialogResult = dlgResult;
        }

        private void ShowProgress(double value)
        {
            // A report can still be queued after the form was closed and disposed, and touching
            // the progress bar then would throw.
            if (this.IsDisposed)
            {
                return;
            }

            if (prgDownload.Style != ProgressBarStyle.Continuous)
            {
                prgDownload.Style = ProgressBarStyle.Continuous;
            }

            // The value is treated as a fraction: 0.4567 * 1000 = 456.7, which rounds to 457;
            // out-of-range values are clamped to 0..1000.
            int newValue = (int)Math.Round(value * prgDownload.Maximum);
            prgDownload.Value = Math.Max(prgDownload.Minimum, Math.Min(prgDownload.Maximum, newValue));
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Because btnCancel carries DialogResult.Cancel, a click also tries to close the form,
            // and FormClosing vetoes that while the download runs.
            btnCancel.Enabled = false;
            cancellation.Cancel();
        }

        private void FrmUpdateDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing mid-download (Escape, the cancel button, the window's close box) becomes a
            // cancellation; the dialog closes later, when the Shown handler sets DialogResult.
            if (downloadRunning)
            {
                e.Cancel = true;
                btnCancel.Enabled = false;
                cancellation.Cancel();
            }
            else
            {
                cancellation.Dispose();
            }
        }
    }
}
