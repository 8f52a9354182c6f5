/*
 * Sends an update file and its MD5 file to the unit at the given address, in one of two modes
 * chosen by the constructor flag. The regular mode closes the data loader's connections and
 * uploads both files plus the global, image and per-module config databases. It reboots the unit
 * only if every upload succeeded, then reopens connections. The direct mode uses a separate upload
 * call and afterwards triggers the update at once instead of rebooting. Both modes report the
 * combined upload result through the callback.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Client;
using ObsaTra.Model.Components;

#endregion

namespace ObsaTra.Formulare
{
    public class Thread_UPLOAD_OBSATRA_UPDATE
    {
        private readonly string autoUpdateIP;
        private readonly int actUpdateTime;
        private readonly bool directUpdate;

        private readonly ObsatraThreadCallback callback;
        private readonly string updateFile;
        private readonly string updateFileMd5;

        public Thread_UPLOAD_OBSATRA_UPDATE(string argUpdateFile, string argUpdateFileMd5,
            ObsatraThreadCallback argCallbackDelegate, int argUpdateTime, string actIP, bool argDirectUpdate)
        {
            this.updateFile = argUpdateFile;
            this.updateFileMd5 = argUpdateFileMd5;
            this.callback = argCallbackDelegate;
            this.autoUpdateIP = actIP;
            this.actUpdateTime = argUpdateTime;
            this.directUpdate = argDirectUpdate;
        }

        /// <summary>
        /// Both target methods are async void, so this returns at their first await, and completion
        /// is signalled only through the callback.
        /// </summary>
        public void RunObsatraUpdateAsync()
        {
            if (this.directUpdate)
            {
                this.DoRunObsatraDirectUpdateAsync();
            }
            else
            {
                this.DoRunObsatraUpdateAsync();
            }
        }

        public async void DoRunObsatraUpdateAsync()
        {
            DataLoaderFactory.Instance.GetActiveModule();
            string actModuleIp = DataLoaderFactory.Instance.SscComposite.IpAddress;
            int actMajor = DataLoaderFactory.Instance.GetMajorVersion();

            DataLoaderFactory.Instance.GetDataLoader().CloseConnections();

            // Each upload, here and below, gets its own freshly requested secure token.
            SscmToken tokenUpdateFile = await ObsaTraClientProzessor.GetSecureToken(this.autoUpdateIP);

            bool allUploaded = ObsaTraClientProzessor.UploadViaWebClient(this.autoUpdateIP,
                tokenUpdateFile, Path.GetDirectoryName(this.updateFile),
                Path.GetFileName(this.updateFile));

            SscmToken tokenUpdateFileMd5 = await ObsaTraClientProzessor.GetSecureToken(this.autoUpdateIP);

            // &= still runs every remaining upload after a failure, while the result stays false.
            allUploaded &= ObsaTraClientProzessor.UploadViaWebClient(this.autoUpdateIP,
                tokenUpdateFileMd5, Path.GetDirectoryName(this.updateFileMd5),
                Path.GetFileName(this.updateFileMd5));

            List<string> configFilesToReUpload = new List<string> {"ConfigGlobal.sqlite"};
            // Major version 52 and above also get the images database; older versions get only the
            // global and module databases.
            if (actMajor >= 52)
            {
                configFilesToReUpload.Add("ConfigImages.sqlite");
            }

            foreach (SscModule sscModule in DataLoaderFactory.Instance.SscComposite.GetModules())
            {
                // Substituting each module's id for the placeholder gives one name per module; a
                // module with id 3 yields ConfigModule.3.sqlite.
                configFilesToReUpload.Add("ConfigModule.??.sqlite".Replace("??", sscModule.ModuleId.ToString()));
            }

            foreach (string configModule in configFilesToReUpload)
            {
                SscmToken tokenConfig = await ObsaTraClientProzessor.GetSecureToken(this.autoUpdateIP);

                // Config files are read from the temp folder, not from the update file's
                // directory.
                allUploaded &= ObsaTraClientProzessor.UploadViaWebClient(this.autoUpdateIP, tokenConfig,
                    DataLoaderFactory.Instance.GetTempFolder(),
                    configModule);
            }

            // The controller reboots only after the update file, its MD5 file and all config files
            // have been sent successfully.
            if (allUploaded)
            {
                SscmToken tokenGlobalFile = await ObsaTraClientProzessor.GetSecureToken(this.autoUpdateIP);

                ObsaTraClientProzessor.Reboot(this.autoUpdateIP, tokenGlobalFile);
            }

            // Connections are reopened even when an upload failed and no reboot was sent.
            DataLoaderFactory.Instance.GetDataLoader().OpenConnections();

            this.callback?.Invoke(allUploaded);
        }

        /// <summary>
        /// Unlike the regular mode, this neither closes nor reopens the data loader's connections
        /// and sends no config files.
        /// </summary>
        public async void DoRunObsatraDirectUpdateAsync()
        {
            SscmToken tokenUpdateFile = await ObsaTraClientProzessor.GetSecureToken(this.autoUpdateIP);

            bool fileUploaded = ObsaTraClientProzessor.UploadDirectUpdateViaWebClient(this.autoUpdateIP,
                tokenUpdateFile,
                Path.GetDirectoryName(this.updateFile),
                Path.GetFileName(this.updateFile));

            SscmToken tokenUpdateFileMd5 = await ObsaTraClientProzessor.GetSecureToken(this.autoUpdateIP);

            bool fileMd5Uploaded = ObsaTraClientProzessor.UploadDirectUpdateViaWebClient(this.autoUpdateIP,
                tokenUpdateFileMd5,
                Path.GetDirectoryName(this.updateFileMd5),
                Path.GetFileName(this.updateFileMd5));

            // The update is triggered only when both files were uploaded.
            if (fileUploaded & fileMd5Uploaded)
            {
                SscmToken tokenUpdate = await ObsaTraClientProzessor.GetSecureToken(this.autoUpdateIP);

                ObsaTraClientProzessor.GetAutoupdateNow(this.autoUpdateIP, tokenUpdate);
            }

            this.callback?.Invoke(fileUploaded & fileMd5Uploaded);
        }
    }
}
