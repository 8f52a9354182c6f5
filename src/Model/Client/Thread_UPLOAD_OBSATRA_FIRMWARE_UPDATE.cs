/*
 * Uploads one firmware file to the unit at autoUpdateIP and reports the outcome through the
 * callback. RunObsatraUpdateAsync picks one of two paths. The direct path only fetches a token and
 * uploads. The normal path also closes the local data-loader connections before the upload and
 * reopens the configuration connections afterwards.
 */
using System;
using ObsaTra.DataManager;
using ObsaTra.Model.Components;
using ObsaTra.Model.Tools;
using ObsaTra.Model.BasicEnum;
using System.IO;
using Newtonsoft.Json;

namespace ObsaTra.Model.Client
{
    public class Thread_UPLOAD_OBSATRA_FIRMWARE_UPDATE
    {
        private readonly string updateFile;
        private readonly string autoUpdateIP;
        private readonly int actModuleNr;
        private readonly bool directUpdate;
        private readonly bool updateHX2;
        private readonly ObsatraThreadCallback callback;

        public Thread_UPLOAD_OBSATRA_FIRMWARE_UPDATE(bool argUpdateHx2, string argUpdateFile, ObsatraThreadCallback argCallbackDelegate, string actIP, int moduleNr, bool argDirectUpdate)
        {
            updateHX2 = argUpdateHx2;
            updateFile = argUpdateFile;
            callback = argCallbackDelegate;
            autoUpdateIP = actIP;
            actModuleNr = moduleNr;
            directUpdate = argDirectUpdate;
        }



        /// <summary>
        /// Both targets are async void, so this method returns at their first await. The outcome
        /// reaches the caller only through callback, never as a return value.
        /// </summary>
        public void RunObsatraUpdateAsync()
        {
            if (directUpdate)
            {
                DoRunObsatraDirectUpdateAsync();
            }
            else
            {
                DoRunObsatraUpdateAsync();
            }
        }


        public async void DoRunObsatraUpdateAsync()
        {
            var main = DataLoaderFactory.Instance.GetActiveModule();
            var actIP = DataLoaderFactory.Instance.IpAddress;
            var majorVersion = DataLoaderFactory.Instance.GetMajorVersion();
            // The local connections stay closed for the whole upload and are reopened through
            // OpenKonfigConnections once it has been sent.
            DataLoaderFactory.Instance.GetDataLoader().CloseConnections();
            // Bild-Upload
            var secureToken = await ObsaTraClientProzessor.GetSecureToken(autoUpdateIP, 10);
            // updateFile is split into folder and file name because the upload call takes them as
            // separate arguments.
            ObsaTraClientProzessor.UploadUpdateFirmwareupdate(autoUpdateIP, secureToken, Path.GetDirectoryName(updateFile), Path.GetFileName(updateFile));

            DataLoaderFactory.Instance.OpenKonfigConnections();
            callback?.Invoke(true);
        }

        public async void DoRunObsatraDirectUpdateAsync()
        {
            // This path neither closes nor reopens any local connections, and the callback gets
            // the upload's own result.
            var secureToken = await ObsaTraClientProzessor.GetSecureToken(autoUpdateIP, 10);
            bool uploadSuccess = ObsaTraClientProzessor.UploadUpdateFirmwareupdate(autoUpdateIP, secureToken, Path.GetDirectoryName(updateFile), Path.GetFileName(updateFile));
            callback?.Invoke(uploadSuccess);
        }
    }
}
