using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ObsaTra.Basic;
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.Templates;
using ObsaTra.Model;
using ObsaTra.Model.Client;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.PWA;
using ObsaTra.Model.Update;

namespace ObsaTra.Formulare
{
    public partial class FrmMain
    {
        private ToolStripMenuItem mniObsatra;

        /// <summary>
        /// The exchange with the devices; the device address is DataLoaderFactory.IpAddress (from the settings).
        /// </summary>
        private void InitExchangeMenu()
        {
            mniObsatra = new ToolStripMenuItem("obsatra");
            mniObsatra.DropDownItems.Add(Ausgabetexte.UploadData, null, MniSynchronisation_Click);
            mniObsatra.DropDownItems.Add(Ausgabetexte.Download, null, MniSelectObsatra_Click);
            mniObsatra.DropDownItems.Add(Ausgabetexte.SearchNetworks, null, MniSearchNetworks_Click);
            mniObsatra.DropDownItems.Add(Ausgabetexte.ReplaceSystemFiles, null, (s, e) => { using (Form f = new Form()) { new UcSscSystemFiles(f); f.ShowDialog(this); } });
            ToolStripMenuItem mniAutoUpdate = new ToolStripMenuItem(Ausgabetexte.AutoUpdate);
            mniAutoUpdate.DropDownItems.Add(Ausgabetexte.OpenFile, null, (s, e) => UploadUpdate(PleaseWaitJob.UPLOAD_OBSATRA_UPDATE));
            mniAutoUpdate.DropDownItems.Add(Ausgabetexte.Online, null, MniSsaUpdateServer_Click);
            mniObsatra.DropDownItems.Add(mniAutoUpdate);
            mniObsatra.DropDownItems.Add("Firmware", null, (s, e) => UploadUpdate(PleaseWaitJob.UPLOAD_OBSATRA_FIRMWARE_UPDATE));
            mniObsatra.DropDownItems.Add(Ausgabetexte.UpdateFound, null, MniProgramUpdate_Click);
            mniObsatra.DropDownItems.Add(Ausgabetexte.UploadLog, null, MniUploadLog_Click);
            mniObsatra.DropDownItems.Add("Web-App", null, MniPwa_Click);
            mniObsatra.DropDownItems.Add("VNC", null, (s, e) => { FrmVnc frmVnc = new FrmVnc { ZielIp = DataLoaderFactory.Instance.IpAddress, Port = "5900" }; frmVnc.Show(this); frmVnc.RunVnc(); });
            mniObsatra.DropDownItems.Add(Ausgabetexte.WebInterface, null, async (s, e) => await new FrmWebInterface { Url = "http://" + DataLoaderFactory.Instance.IpAddress + "/" }.RunWebInterface());
            mnuMain.Items.Insert(mnuMain.Items.IndexOf(mniExtras) + 1, mniObsatra);
        }

        /// <summary>
        /// Compares the device's database hashes (0 = ConfigGlobal, then the modules) with the ones
        /// stored at the last synchronisation, so that a change on the device offers the download.
        /// </summary>
        private async void MniSynchronisation_Click(object sender, EventArgs e)
        {
            if (DataLoaderFactory.Instance.IsClosed()) return;
            await CompareHashValues();
            using (SynchronisationForm f = new SynchronisationForm())
            {
                if (f.ShowDialog(this) == DialogResult.OK) ShowConfiguration();
            }
            // after an upload or a download the device's hashes are stored as the synchronised state at once
            if (DataLoaderFactory.Instance.SscComposite.RefreshHashValues) await CompareHashValues();
        }

        private static async Task CompareHashValues()
        {
            SscComposite sscComposite = DataLoaderFactory.Instance.SscComposite;
            List<string> hashValues = await ObsaTraClientProzessor.GetHashModules(sscComposite.IpAddress,
                new List<Model.Data.SscModule> { new Model.Data.SscModule(0) }.Concat(sscComposite.GetModules()).ToList(), false);
            if (hashValues.Count > 0 && !sscComposite.IsHasValesEqual(hashValues))
            {
                sscComposite.SetObsatraChanged(true, DateTime.Now);
            }
        }

        private void MniSelectObsatra_Click(object sender, EventArgs e)
        {
            FrmSelectObsatra frmSelectObsatra = new FrmSelectObsatra();
            frmSelectObsatra.ModuleDownloadRequested += async (s, sscModule) =>
            {
                DataLoaderFactory.Instance.IpAddress = sscModule.GetIpAddress();
                PleaseWaitForm pleaseWaitForm = new PleaseWaitForm(PleaseWaitJob.DOWNLOAD_DATA);
                pleaseWaitForm.SetDownloadDataParm(sscModule.GetIpAddress());
                if (pleaseWaitForm.ShowDialog(this) == DialogResult.OK)
                {
                    // the downloaded files are read in again; the device address stays the picked one
                    DataLoaderFactory.Instance.Reload();
                    DataLoaderFactory.Instance.IpAddress = sscModule.GetIpAddress();
                    DataLoaderFactory.Instance.SscComposite.MarkSyncedAfterDownload();
                    ShowConfiguration();
                    await CompareHashValues();
                }
            };
            frmSelectObsatra.ShowDialog(this);
        }

        private void MniSearchNetworks_Click(object sender, EventArgs e)
        {
            using (FrmSearchNetworks frmSearchNetworks = new FrmSearchNetworks(ObsaTraConfig.Instance.SearchNetworks))
            {
                if (frmSearchNetworks.ShowDialog(this) == DialogResult.OK)
                {
                    ObsaTraConfig.Instance.SearchNetworks = frmSearchNetworks.SearchNetworks;
                    ObsaTraConfig.Instance.SaveConfig();
                }
            }
        }

        private void UploadUpdate(PleaseWaitJob pleaseWaitJob)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                if (openFileDialog.ShowDialog(this) != DialogResult.OK) return;
                UploadUpdate(pleaseWaitJob, openFileDialog.FileName);
            }
        }

        private void UploadUpdate(PleaseWaitJob pleaseWaitJob, string fileName)
        {
            bool firmware = pleaseWaitJob == PleaseWaitJob.UPLOAD_OBSATRA_FIRMWARE_UPDATE;
            PleaseWaitForm pleaseWaitForm = new PleaseWaitForm(pleaseWaitJob);
            pleaseWaitForm.SetAutoUpdateParm(firmware, fileName, firmware ? null : fileName + ".md5",
                DataLoaderFactory.Instance.IpAddress, DataLoaderFactory.Instance.GetActiveModuleNr(), true);
            pleaseWaitForm.ShowDialog(this);
        }

        /// <summary>
        /// A package of the device update server (SsaUpdateServer) is loaded with its MD5 file into
        /// the temp folder and sent like a chosen file; "RC " marks a release candidate.
        /// </summary>
        private async void MniSsaUpdateServer_Click(object sender, EventArgs e)
        {
            ListBox lstUpdates = new ListBox { Dock = DockStyle.Fill };
            lstUpdates.Items.AddRange(ObsaTraClientProzessor.GetUpdateList(new UpdateSsaData()).ToArray());
            string updateFile = null;
            if (DialogHost.ShowDialog(this, Ausgabetexte.PleaseSelect, () => { UserControl ucUpdates = new UserControl { MinimumSize = new Size(300, 200) }; ucUpdates.Controls.Add(lstUpdates); return ucUpdates; },
                ucUpdates => updateFile = lstUpdates.SelectedItem as string) != DialogResult.OK || updateFile == null) return;
            bool useRcPath = updateFile.StartsWith("RC ");
            if (useRcPath) updateFile = updateFile.Substring(3);
            string tempDirectory = ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.TEMP_DIRECTORY, null, true);
            SscMessageContainer messages = await ObsaTraClientProzessor.DownloadSsaUpdateFile(updateFile, useRcPath, tempDirectory, new Progress<int>(), s => lblStatus.Text = s);
            if (!messages.HasError())
            {
                messages = await ObsaTraClientProzessor.DownloadSsaUpdateFile(updateFile + ".md5", useRcPath, tempDirectory, new Progress<int>(), s => lblStatus.Text = s);
            }
            if (messages.HasError())
            {
                FormUtils.ShowError(messages.GetMessageErrorWarning(false));
                return;
            }
            UploadUpdate(PleaseWaitJob.UPLOAD_OBSATRA_UPDATE, Path.Combine(tempDirectory, updateFile));
        }

        private async void MniProgramUpdate_Click(object sender, EventArgs e)
        {
            UpdateService updateService = new UpdateService(ObsaTraConfig.Instance.GetAutoUpdaterSource());
            UpdateInfo updateInfo;
            try
            {
                updateInfo = await updateService.CheckForUpdateAsync();
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Update: " + ex);
                FormUtils.ShowError(Ausgabetexte.NoConnectionTo.Replace("{0}", ObsaTraConfig.Instance.GetAutoUpdaterSource()) + Environment.NewLine + ex.Message);
                return;
            }
            if (updateInfo == null) return;
            using (FrmUpdateDownload frmUpdateDownload = new FrmUpdateDownload(updateService, updateInfo, ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.TEMP_DIRECTORY, null, true)))
            {
                frmUpdateDownload.ShowDialog(this);
            }
        }

        private void MniUploadLog_Click(object sender, EventArgs e)
        {
            string logFile = LogWriter.Instance.GetLogFilePathAndName();
            PleaseWaitForm pleaseWaitForm = new PleaseWaitForm(PleaseWaitJob.UPLOAD_FTP_LOG);
            pleaseWaitForm.SetUploadFtpLog(Path.GetFileName(logFile), logFile);
            pleaseWaitForm.ShowDialog(this);
        }

        private async void MniPwa_Click(object sender, EventArgs e)
        {
            PwaConnection pwaConnection = new PwaConnection();
            string result = await pwaConnection.LoadDataAsync();
            if (result != Ausgabetexte.Ok)
            {
                FormUtils.ShowError(result);
                return;
            }
            using (FrmPwaSelectObsatra frmPwaSelectObsatra = new FrmPwaSelectObsatra(pwaConnection))
            {
                if (frmPwaSelectObsatra.ShowDialog(this) != DialogResult.OK) return;
                pwaConnection.PwaDevice = frmPwaSelectObsatra.GetReturnValue();
            }
            PwaTask pwaTask = pwaConnection.NewTask("tunnel");
            using (FrmPwaCrtTask frmPwaCrtTask = new FrmPwaCrtTask(pwaConnection, pwaTask, PwaTaskMode.ASK_PORT))
            {
                if (frmPwaCrtTask.ShowDialog(this) != DialogResult.OK) return;
            }
            PwaTask made = await pwaConnection.CreateTaskAsync(pwaTask);
            if (made != null && made.TunnelPortIntern == 5900)
            {
                FrmVnc frmVnc = new FrmVnc { ZielIp = made.TunnelHost, Port = made.TunnelPort.ToString() };
                frmVnc.Show(this);
                frmVnc.RunVnc();
            }
            else if (made != null && made.TunnelPortIntern == 80)
            {
                await new FrmWebInterface { Url = "http://" + made.TunnelHost + ":" + made.TunnelPort + "/" }.RunWebInterface();
            }
        }
    }
}
