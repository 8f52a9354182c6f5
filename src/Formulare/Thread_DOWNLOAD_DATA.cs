/*
 * Clears the local temp folder and refills it with every file that the unit at the stored address
 * lists, then reports one overall result through the callback. The method is async void, so
 * callers cannot await it, and the callback is the only sign that the work finished. Any exception
 * ends the run and reports false, including one thrown while closing connections or deleting old
 * files.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Client;

#endregion

namespace ObsaTra.Formulare
{
    public class Thread_DOWNLOAD_DATA
    {
        private readonly string downloadFromIp;
        private readonly ObsatraThreadCallback callback;

        public Thread_DOWNLOAD_DATA(string argDownloadId, ObsatraThreadCallback argCallbackDelegate)
        {
            this.downloadFromIp = argDownloadId;
            this.callback = argCallbackDelegate;
        }

        public async void InstanceMethodAsync()
        {
            bool success = true;
            try
            {
            DataLoaderFactory.Instance.CloseConnections();


            DirectoryInfo di = new DirectoryInfo(DataLoaderFactory.Instance.GetTempFolder());
            
            // Deleting every old file first means the folder afterwards holds only files from this
            // download.
            foreach (FileInfo fileInfo in di.GetFiles())
            {
                fileInfo.Delete();
            }
            

            List<string> filesToDownload = await ObsaTraClientProzessor.GetFilesFromSSA(this.downloadFromIp);
            // An empty file list counts as a failure, not as a successful download of nothing.
            if (filesToDownload.Count == 0)
            {
                success = false;
            }
            else
            {
                foreach (string fileName in filesToDownload)
                {
                    SscmToken token = await ObsaTraClientProzessor.GetToken(this.downloadFromIp, false);

                    bool fileDownloaded = await ObsaTraClientProzessor.Download(this.downloadFromIp, token,
                        DataLoaderFactory.Instance.GetTempFolder(), "", fileName);
                    // The non-short-circuit & keeps later files downloading after one fails, while
                    // success stays false.
                    success = success & fileDownloaded;
                }
            }

            }
            catch (Exception)
            {
                success = false;
            }

            this.callback?.Invoke(success);
        }
    }
}
