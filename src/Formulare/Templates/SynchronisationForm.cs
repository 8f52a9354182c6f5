/*
 * Shows whether data on the device or the local configuration has changed and lets the user send
 * data in the matching direction. At construction it reads the address, file name, change dates
 * and change flags from the shared DataLoaderFactory instance. Those flags decide which transfer
 * button is enabled. Each transfer hides this dialog and runs in a modal PleaseWaitForm. When that
 * dialog succeeds, the sync time is stored through SscComposite.SetSyncron. The form then closes
 * with a result code that tells the caller which way the transfer went.
 */
using ObsaTra.DataManager;
using System;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Client;
using System.IO;

namespace ObsaTra.Formulare.Templates
{
    public partial class SynchronisationForm : Form
    {
        /// <summary>
        /// Help page name opened when F1 is pressed.
        /// </summary>
        private string WikiPage = "Synchronisation";

        public SynchronisationForm()
        {
            InitializeComponent();
          
            // Must run after InitializeComponent, because it writes to the controls that method
            // creates.
            TranslateComponent();
        }

        /// <summary>
        /// Both buttons start disabled and both change labels start hidden. Each one is turned on
        /// only when its SscComposite flag is set, so with neither flag set the user can only exit.
        /// The dates are shown as short date, then " / ", then short time.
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

            lblIPAddress.Text = DataLoaderFactory.Instance.IpAddress;
            lblConfigurationName.Text = Path.GetFileName(DataLoaderFactory.Instance.FileName);

            lblConfigurationChanged.Visible = false;
            lblObsatraChanged.Visible = false;

            lblIPAddressLastDate.Text = DataLoaderFactory.Instance.SscComposite.ObsatraChangedDate.ToShortDateString() + " / " + DataLoaderFactory.Instance.SscComposite.ObsatraChangedDate.ToShortTimeString();

            lblConfigurationLasteDate.Text = DataLoaderFactory.Instance.SscComposite.ConfigChangedDate.ToShortDateString() + " / " + DataLoaderFactory.Instance.SscComposite.ConfigChangedDate.ToShortTimeString();

            // A device-side change enables the download to the PC.
            if (DataLoaderFactory.Instance.SscComposite.ObsatraChanged)
            {
                lblObsatraChanged.Text = Ausgabetexte.ObsatraDataChanged;
                lblObsatraChanged.Visible = true;
                btnDownload.Enabled = true;
            }

            // A configuration change enables the upload to the device.
            if (DataLoaderFactory.Instance.SscComposite.ConfigChanged)
            {
                lblConfigurationChanged.Text = Ausgabetexte.ConfigDataChanged;
                lblConfigurationChanged.Visible = true;
                btnUplad.Enabled = true;
            }
        }

        private void SynchronisationForm_Load(object sender, EventArgs e)
        {
            // Uses the same key as UpdateFormPosition in FormClosing, so the saved position is
            // restored on the next load.
            ObsaTraConfig.Instance.LoadFormPosition(78, this, true);
        }

        private void SynchronisationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
           ObsaTraConfig.Instance.UpdateFormPosition(78, this);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                FormUtils.CalInfoPage(WikiPage);
            }

            // Escape closes the form the same way as the exit button, with the result Cancel.
            if (keyData == Keys.Escape)
            {
                BtnExit_Click(null, null);
            }
         
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The device's main version is fetched from the address shown in lblIPAddress and compared
        /// as a string with the local major version. On a mismatch, or if the pre-upload check does
        /// not return OK, the method returns and this form stays open.
        /// </summary>
        private async void BtnUplad_ClickAsync(object sender, EventArgs e)
        {
            string v = await  ObsaTraClientProzessor.GetMainVersion(lblIPAddress.Text);

            if (DataLoaderFactory.Instance.GetMajorVersion().ToString().Equals(v) == false)
            {
                MessageBox.Show(Ausgabetexte.WrongVersion + "  obsatra:" + v  + " Upload:" + DataLoaderFactory.Instance.GetVersion(false), Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (DataLoaderFactory.Instance.GetDataLoader().CheckErroBevoreUpload() == DialogResult.OK)
            {
                this.Visible = false;
                PleaseWaitForm plz = new PleaseWaitForm(PleaseWaitJob.UPLOAD_DATA);
                plz.SetUploadObsatraParm(DataLoaderFactory.Instance.IpAddress);
                if (plz.ShowDialog() == DialogResult.OK)
                {
                    // True marks this sync as an upload and is recorded only when the wait dialog
                    // returns OK. The form closes with Yes either way.
                    DataLoaderFactory.Instance.SscComposite.SetSyncron(DateTime.Now, true);
                }

                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        /// <summary>
        /// No version check is made here. The false flag marks a download, and the form closes with
        /// OK even if the transfer failed.
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            PleaseWaitForm plz = new PleaseWaitForm(PleaseWaitJob.DOWNLOAD_DATA);
            plz.SetDownloadDataParm(DataLoaderFactory.Instance.IpAddress);
            if (plz.ShowDialog() == DialogResult.OK)
            {
                DataLoaderFactory.Instance.SscComposite.SetSyncron(DateTime.Now, false);
            }

            this.DialogResult = DialogResult.OK;
         
            this.Close();
        }
    }
}
