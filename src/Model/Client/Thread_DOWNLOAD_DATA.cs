using System;
using System.Linq;
using System.Threading.Tasks;
using ObsaTra.Model.Tools;
using ObsaTra.DataManager;

namespace ObsaTra.Model.Client
{
    // Task: Load data from SSA
    public class Thread_DOWNLOAD_DATA
    {
        private readonly string downloadFromIp;
        private readonly bool downloadIncJournale;
        private readonly ObsatraThreadCallback callback;

        public Thread_DOWNLOAD_DATA(bool argDownloadIncJournale, string argDownloadId, ObsatraThreadCallback argCallbackDelegate)
        {
            downloadFromIp = argDownloadId;
            callback = argCallbackDelegate;
            downloadIncJournale = argDownloadIncJournale;
        }

        /// <summary>
        /// Clears the temp folder first, so it afterwards holds only files from this unit.
        /// </summary>
        public async void InstanceMethodAsync()
        {
            var success = true;
            try
            {
            // This command is awaited before the connections close and the folder is wiped.
            await ObsaTraClientProzessor.SendCommandCrtAutoupdate(downloadFromIp);
            DataLoaderFactory.Instance.CloseKonfigConnections();
            // vor dem download alle vorhandenen Dateien löschen, da es nicht ausgeschlossen
            // werden kann, dass ansonsten falsche Dateien im Ordner liegen
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(DataLoaderFactory.Instance.GetTempFolder());
            foreach (System.IO.FileInfo file in di.GetFiles())
            {
                file.Delete();
            }
            var filenames = await ObsaTraClientProzessor.GetFilesFromSSA(downloadFromIp);
            // An empty file list counts as failure, since nothing usable was fetched.
            if (filenames.Count == 0)
            {
                success = false;
            }
            else
            {
                foreach (string fileName in filenames)
                {
                    // A new token is taken for each file.
                    var getToken = await ObsaTraClientProzessor.GetToken(downloadFromIp, false);
                    // success stays false once any download has failed; a later success does not
                    // overwrite an earlier failure.
                    success &= await ObsaTraClientProzessor.Download(downloadFromIp, getToken, DataLoaderFactory.Instance.GetTempFolder(),
                      "", fileName);
                }
            }
            }
            catch (Exception)
            {
                success = false;
            }
            callback?.Invoke(success);
        }
    }
}
