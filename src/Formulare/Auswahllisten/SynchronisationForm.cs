/*
 * Dialog that compares the change state of the obsatra side and of the loaded configuration, and
 * lets the user send data in one direction. The constructor reads the shared SscComposite state
 * once: its two change flags decide which transfer button is enabled and which warning label
 * appears, and its address, file name and dates fill the labels. Either transfer hides this dialog
 * and runs a modal PleaseWaitForm for that job. Only when that form returns OK is SetSyncron
 * stamped with the current time. This dialog then closes with OK after a download, Yes after an
 * upload, or Cancel from Exit.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Client;
using System;
using System.IO;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten
{
    public partial class SynchronisationForm : Form
    {
        public string ReturnPath { get; set; }
        public string ReturnName { get; set; }
        public SynchronisationForm()
        {
            InitializeComponent();
            TranslateComponent();
        }

        /// <summary>
        /// Both buttons start disabled and both warning labels start empty and hidden; each is
        /// switched on only when its flag is set, so with neither flag only Exit is usable.
        /// </summary>
        private void TranslateComponent()
        {
            btnDownload.Enabled = false;
            btnDownload.Text = Ausgabetexte.SendDataToPC;
            btnUplad.Enabled = false;
            btnUplad.Text = Ausgabetexte.SendDataToObsatra;
            lblObsatraChanged.Text = "";
            lblIPAddressLastDate.Text = "";
            lblConfigurationChanged.Text = "";
            lblConfigurationLasteDate.Text = "";
            lblIPAddress.Text = DataLoaderFactory.Instance.SscComposite.IpAddress;
            // Only the file name part of the configuration path is shown; for example, a path
            // ending in folder\a.xml shows a.xml.
            lblConfigurationName.Text = Path.GetFileName(DataLoaderFactory.Instance.FileName);
            lblConfigurationChanged.Visible = false;
            lblObsatraChanged.Visible = false;

            // Short date and short time come from the current culture and are joined with " / ".
            lblIPAddressLastDate.Text = DataLoaderFactory.Instance.SscComposite.ObsatraChangedDate.ToShortDateString() + " / "
                + DataLoaderFactory.Instance.SscComposite.ObsatraChangedDate.ToShortTimeString();

            lblConfigurationLasteDate.Text = DataLoaderFactory.Instance.SscComposite.ConfigChangedDate.ToShortDateString() + " / "
                + DataLoaderFactory.Instance.SscComposite.ConfigChangedDate.ToShortTimeString();
            if (DataLoaderFactory.Instance.SscComposite.ObsatraChanged)
            {
                lblObsatraChanged.Text = Ausgabetexte.ObsatraDataChanged;
                lblObsatraChanged.Visible = true;
                btnDownload.Enabled = true;
            }
            if (DataLoaderFactory.Instance.SscComposite.ConfigChanged)
            {
                lblConfigurationChanged.Text = Ausgabetexte.ConfigDataChanged;
                lblConfigurationChanged.Visible = true;
                btnUplad.Enabled = true;
            }
        }

        private void SynchronisationForm_Load(object sender, EventArgs e)
        {
            // Restores the window position stored under key 78; FormClosing saves it under the
            // same key, so the two numbers must stay equal.
            ObsaTraConfig.Instance.LoadFormPosition(78, this);
        }

        private void SynchronisationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ObsaTraConfig.Instance.UpdateFormPosition(78, this);
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private async void BtnUplad_ClickAsync(object sender, EventArgs e)
        {
            // The address is taken from lblIPAddress, which the constructor filled from
            // SscComposite.
            string mv = await ObsaTraClientProzessor.GetMainVersion(lblIPAddress.Text);
            // The loader's major version, turned into a string, must equal the returned text
            // exactly; for example, 3 passes against "3" but fails against "3.1" or null, and a
            // failure shows both values and leaves the dialog open.
            if (!DataLoaderFactory.Instance.GetMajorVersion().ToString().Equals(mv))
            {
                MessageBox.Show(Ausgabetexte.WrongVersion + "  obsatra:" + mv + " Upload:"
                        + DataLoaderFactory.Instance.GetVersion(false), Ausgabetexte.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Visible = false;
            PleaseWaitForm oPleaseWait = new PleaseWaitForm(PleaseWaitJob.UPLOAD_DATA);
            oPleaseWait.SetUploadObsatraParm(DataLoaderFactory.Instance.SscComposite.IpAddress);
            if (oPleaseWait.ShowDialog() == DialogResult.OK)
            {
                DataLoaderFactory.Instance.SscComposite.SetSyncron(DateTime.Now);
            }
            // Yes is set even when the wait form did not return OK; only the sync time depends on
            // that result.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// Unlike upload, download starts without a version check.
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            PleaseWaitForm oPleaseWait = new PleaseWaitForm(PleaseWaitJob.DOWNLOAD_DATA);
            oPleaseWait.SetDownloadDataParm(DataLoaderFactory.Instance.SscComposite.IpAddress);


            if (oPleaseWait.ShowDialog() == DialogResult.OK)
            {
                DataLoaderFactory.Instance.SscComposite.SetSyncron(DateTime.Now);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
