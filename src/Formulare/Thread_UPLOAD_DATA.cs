/*
 * Pushes to the unit at the given address those temp-folder files that differ from the unit's
 * copies, then reboots the unit and reopens local connections. The address is written into the
 * composite and the key-value store before the comparison, so later calls there target this unit.
 * The callback receives true unless an upload call itself returned false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Client;

namespace ObsaTra.Formulare
{
    public class Thread_UPLOAD_DATA
    {
        private readonly string uploadIP;

        private readonly ObsatraThreadCallback callback;

        public Thread_UPLOAD_DATA(string argUploadId, ObsatraThreadCallback argCallbackDelegate)
        {
            this.uploadIP = argUploadId;
            this.callback = argCallbackDelegate;
        }

        public async void RunUploadObsaTra()
        {
            DataLoaderFactory.Instance.SscComposite.IpAddress = this.uploadIP;
            DataLoaderFactory.Instance.GetDataLoader().GetKeyValueStoreCtl().SetCompositeIp(this.uploadIP);

            bool errorUpload = false;
            DataLoaderFactory.Instance.GetDataLoader().CloseConnections();

            // Upload required?
            List<string> filesToUpload = await ObsaTraClientProzessor.GetDeviatingFiles_PC_VS_SSA(this.uploadIP, DataLoaderFactory.Instance.GetTempFolder());

            foreach (string fileName in filesToUpload)
            {
                // A listed file missing from the temp folder is only logged as a serious error and
                // does not make the reported result false.
                if (File.Exists(DataLoaderFactory.Instance.GetTempFolder() + @"\" + fileName) == true)
                {
                    SscmToken tokenFile = await ObsaTraClientProzessor.GetSecureToken(this.uploadIP);

                    if (!ObsaTraClientProzessor.UploadViaWebClient(this.uploadIP,
                        tokenFile, DataLoaderFactory.Instance.GetTempFolder(), fileName))
                    {
                        errorUpload = true;
                    }
                }
                else
                {
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS,
                        "InstanceMethodAsync: Datei existiert nicht: " +
                        DataLoaderFactory.Instance.GetTempFolder() + @"\" + fileName);
                }
            }

            // The reboot is requested whether or not an upload failed, and even when no file
            // differed.
            SscmToken tokenReboot = await ObsaTraClientProzessor.GetSecureToken(this.uploadIP);

            ObsaTraClientProzessor.Reboot(this.uploadIP, tokenReboot);

            DataLoaderFactory.Instance.GetDataLoader().OpenConnections();

            this.callback?.Invoke(!errorUpload);
        }
    }
}
