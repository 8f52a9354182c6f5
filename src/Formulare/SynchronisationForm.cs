/*
 * Shows which side of a sync has changed, the configuration on the PC or the data on the device at
 * the current address, and lets the user transfer in that direction. All state comes from the
 * DataLoaderFactory.Instance singleton: TranslateComponent fills the labels from it and enables
 * only the buttons whose change flag is set. An upload first checks the device version and the
 * configuration errors, while a download has no pre-check. Both then hide this form and run a
 * PleaseWaitForm, and they mark the composite as synced only when that dialog returns OK. The form
 * closes with Cancel on exit, Yes after an upload attempt and OK after a download attempt.
 */
using System;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.DataManager;
using ObsaTra.Model.Client;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;

namespace ObsaTra.Formulare {
    public partial class SynchronisationForm : Form {

        /// <summary>
        /// Help page name passed to FormUtils.CalInfoPage when F1 is pressed.
        /// </summary>
        private readonly string WikiPage = "Synchronisation";

        public SynchronisationForm() {
            InitializeComponent();
            // Must follow InitializeComponent because it writes to the controls created there.
            TranslateComponent();
        }

        private void TranslateComponent() {
            // Both transfer buttons start disabled, and only the change flags below enable them,
            // so with no changes on either side nothing can be sent.
            btnSendToPC.Enabled = false;
            btnSendToPC.Text = Ausgabetexte.SendDataToPC;
            btnSendToSSA.Enabled = false;
            btnSendToSSA.Text = Ausgabetexte.SendDataToObsatra;
            lblObsatraChanged.Text = "";
            lblIPAddressLastDate.Text = "";
            lblConfigurationChanged.Text = "";
            lblConfigurationLasteDate.Text = "";
            // The upload reads this label back as the address for its version and transfer checks,
            // while the wait forms take DataLoaderFactory.Instance.IpAddress directly; the two
            // agree when the form is built.
            lblIPAddress.Text = DataLoaderFactory.Instance.IpAddress;
            lblConfigurationName.Text = System.IO.Path.GetFileName(DataLoaderFactory.Instance.FullPath);
            lblConfigurationChanged.Visible = false;
            lblObsatraChanged.Visible = false;
            // vorbelegen mit der Änderungszeit am Server
            lblIPAddressLastDate.Text = DataLoaderFactory.Instance.SscComposite.ObsatraChangedDate.ToShortDateString() + " / "
                    + DataLoaderFactory.Instance.SscComposite.ObsatraChangedDate.ToShortTimeString();
            // Date and time are joined as short date, " / ", short time in the current culture.
            lblConfigurationLasteDate.Text = DataLoaderFactory.Instance.SscComposite.ConfigChangedDate.ToShortDateString() + " / "
                    + DataLoaderFactory.Instance.SscComposite.ConfigChangedDate.ToShortTimeString();
            // A change on the device enables download to the PC and swaps in the active left
            // arrow.
            if (DataLoaderFactory.Instance.SscComposite.ObsatraChanged) {
                lblObsatraChanged.Text = Ausgabetexte.ObsatraDataChanged;
                lblObsatraChanged.Visible = true;
                btnSendToPC.Enabled = true;
                btnSendToPC.BackgroundImage = global::ObsaTra.Properties.Resources.ArrowToLeft;
            }
            else {
                btnSendToPC.BackgroundImage = global::ObsaTra.Properties.Resources.ArrowToLeft_inactive;
            }
            // A change in the configuration enables upload to the device and swaps in the active
            // right arrow.
            if (DataLoaderFactory.Instance.SscComposite.ConfigChanged) {
                lblConfigurationChanged.Text = Ausgabetexte.ConfigDataChanged;
                lblConfigurationChanged.Visible = true;
                btnSendToSSA.Enabled = true;
                btnSendToSSA.BackgroundImage = global::ObsaTra.Properties.Resources.ArrowToRight;
            }
            else {
                btnSendToSSA.BackgroundImage = global::ObsaTra.Properties.Resources.ArrowToRight_inactive;
            }
            // Not awaited: the async void method runs to its first await and returns, so the panel
            // image can change after the form is already shown.
            SetObsaTraImageAsync(DataLoaderFactory.Instance.SscComposite);
        }

        /// <summary>
        /// Without a master or stand-alone module the panel shows the error image and no device
        /// query is made.
        /// </summary>
        private async void SetObsaTraImageAsync(SscComposite sscComposide) {
            Model.Components.SscModule sscModule = sscComposide.GetMasterOrAloneModule();
            if (sscModule == null) {
                pnlObsatra.BackgroundImage = global::ObsaTra.Properties.Resources.Error_On_32px;
                return;
            }
            Module md = DataLoaderFactory.Instance.GetDataLoader().GetModuleCtl().GetModule(sscModule.ModuleId);
            //  Hardwareplatform holen (auch von der Hardware - z.B. SSA21H oder SSA16U)
            HwPlattformEnum actHwPlattformEnum = (HwPlattformEnum)md.HwPlattform;
            // The platform reported by the device overrides the stored one only for "SSA16U" and
            // "SSA21U", compared after ToUpper; any other reply keeps the module's stored
            // platform.
            string hwPlt = await ObsaTraClientProzessor.GetHwPlattform(DataLoaderFactory.Instance.IpAddress);
            if (hwPlt.ToUpper() == "SSA16U") {
                actHwPlattformEnum = HwPlattformEnum.SSA16;
            }
            if (hwPlt.ToUpper() == "SSA21U") {
                actHwPlattformEnum = HwPlattformEnum.SSA21;
            }


            // SSA16 chooses its image by whether any CAN display exists for the module. Other
            // platforms choose by network state, and a state that is neither SLAVE nor MASTER
            // keeps the image set in the designer.
            if (actHwPlattformEnum == HwPlattformEnum.SSA16) {
                bool canExist = DataLoaderFactory.Instance.GetDataLoader().GetCanDisplayCtl().GetCanDisplays(
                    sscModule.ModuleId).Count > 0;
                if (canExist) {
                    pnlObsatra.BackgroundImage = global::ObsaTra.Properties.Resources.Schanksäule_SSA16;
                }
                if (canExist == false) {
                    pnlObsatra.BackgroundImage = global::ObsaTra.Properties.Resources.SA16_Module;
                }
            }
            else {
                if (sscModule.NetworkState == SscCompositeNetworkState.SLAVE) {
                    pnlObsatra.BackgroundImage = global::ObsaTra.Properties.Resources.SA21_Module;
                }
                if (sscModule.NetworkState == SscCompositeNetworkState.MASTER) {
                    pnlObsatra.BackgroundImage = global::ObsaTra.Properties.Resources.Schanksäule_SSA21;
                }
            }
        }

        private void SynchronisationForm_Load(object sender, EventArgs e) {
            // Position is stored under the SYNC window id, restored here and saved again on
            // closing.
            FormPositionHelper.LoadFormPosition((int)SscWindowId.SYNC, this, true);
        }

        private void SynchronisationForm_FormClosing(object sender, FormClosingEventArgs e) {
            FormPositionHelper.SaveFormPosition((int)SscWindowId.SYNC, this);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.F1) {
                FormUtils.CalInfoPage(WikiPage);
            }
            // Escape acts like the Exit button. The base is still called for every key, including
            // F1 and Escape.
            if (keyData == Keys.Escape) {
                this.BtnExit_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BtnExit_Click(object sender, EventArgs e) {
            // Cancel tells the caller that nothing was transferred.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private async void BtnUplad_ClickAsync(object sender, EventArgs e) {
            SscDeviceVersion vers = await ObsaTraClientProzessor.GetMainVersion(lblIPAddress.Text);
            // A non-null string means the device version does not allow a transfer, and the upload
            // stops before any configuration check.
            string diffError = DataLoaderFactory.Instance.GetTransferError(vers, lblIPAddress.Text);
            if (diffError != null) {
                MessageBox.Show(diffError, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // If the check returns Cancel, the form stays open and nothing is sent.
            if (CheckErrorBevoreUpload() == DialogResult.OK) {
                this.Visible = false;
                // ändert auch den übertragstatus
                PleaseWaitForm form = new PleaseWaitForm(PleaseWaitJob.UPLOAD_DATA);
                form.SetUploadObsatraParm(DataLoaderFactory.Instance.IpAddress);
                if (form.ShowDialog() == DialogResult.OK) {
                    DataLoaderFactory.Instance.SscComposite.MarkSyncedAfterUpload();
                }
                // Yes is set even when the wait dialog does not return OK, so the caller cannot
                // tell success from this result.
                DialogResult = DialogResult.Yes;
                Close();
            }
        }
        #region CheckErrorBevoreUpload()
        /// <summary>
        /// No errors gives OK. A user at TECHNICIAN level or above whose errors include no serious
        /// ones gets an OK/Cancel question with Cancel as default, and that choice is returned.
        /// Anyone else, or any serious error, gets an error box and Cancel. For example, a
        /// technician with only ERROR entries may proceed, but ERROR_SERIOUS blocks everyone.
        /// </summary>
        private DialogResult CheckErrorBevoreUpload() {
            // Fehlermeldungen aus dem configurationsfile rauskramen
            SscMessageContainer resMsg = DataLoaderFactory.Instance.GetDataLoader().CheckErrorBevoreUpload();
            // Compared as integers, so any level numerically at or above TECHNICIAN counts as
            // service.
            bool service = (int)ObsaTraConfig.Instance.GetLoginLevel() >= (int)SscUserLevel.TECHNICIAN;
            // Behandlungsmessages existieren
            if (resMsg.HasError()) {
                // Im Serviceoption bei Fehler ohne Seriousfehler
                if (service && !resMsg.HasErrorSerious()) {
                    return MessageBox.Show(Ausgabetexte.IgnoreUploadErrorInConfig + Environment.NewLine
                        + Environment.NewLine + resMsg.GetMessageString(
                            new MessageType[] { MessageType.ERROR, MessageType.ERROR_SERIOUS }, false, int.MaxValue),
                        Ausgabetexte.Error, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                }
                else {
                    MessageType[] msgType = new MessageType[] { MessageType.ERROR, MessageType.ERROR_SERIOUS };
                    // Serious errors add the call-support text before the same error list.
                    if (resMsg.HasErrorSerious()) {
                        // Messagetypen einschränken
                        MessageBox.Show(Ausgabetexte.PleaseCallTheSupport+Environment.NewLine
                                                     +Environment.NewLine+
                                                     Ausgabetexte.NoUploadErrorInConfig + Environment.NewLine + Environment.NewLine +
                                        resMsg.GetMessageString(msgType, false, int.MaxValue),
                                        Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else {
                        // Messagetypen einschränken
                        MessageBox.Show(Ausgabetexte.NoUploadErrorInConfig + Environment.NewLine + Environment.NewLine +
                                        resMsg.GetMessageString(msgType, false, int.MaxValue),
                                        Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        
                    }
                    return DialogResult.Cancel;
                }
            }
            return DialogResult.OK;
        }
        #endregion CheckErrorBevoreUpload()


        /// <summary>
        /// Unlike upload, there are no version or error checks before the transfer.
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e) {
            this.Visible = false;
            // ändert auch den übertragstatus
            PleaseWaitForm form = new PleaseWaitForm(PleaseWaitJob.DOWNLOAD_DATA);
            form.SetDownloadDataParm(DataLoaderFactory.Instance.IpAddress);
            if (form.ShowDialog() == DialogResult.OK) {
                // the downloaded files are read in again; the device address stays the one used
                string ipAddress = DataLoaderFactory.Instance.IpAddress;
                DataLoaderFactory.Instance.Reload();
                DataLoaderFactory.Instance.IpAddress = ipAddress;
                // SscComposite is read after Reload, so the mark goes on whatever composite Reload
                // leaves in place.
                DataLoaderFactory.Instance.SscComposite.MarkSyncedAfterDownload();
            }
            // OK is returned whatever the wait dialog's result was.
            DialogResult = DialogResult.OK;
            Close();
        }

    }
}
