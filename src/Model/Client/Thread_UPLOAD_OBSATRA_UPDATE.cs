/*
 * Uploads an update image to the unit, plus its MD5 file unless updateHX2 is set, and then has the
 * unit apply it. RunObsatraUpdateAsync dispatches on directUpdate. The normal path closes the
 * local data-loader connections and also sends the ConfigModule file of the chosen module from the
 * temp folder. It then reboots the unit and reopens the configuration connections. The direct path
 * uses the direct-upload call and then requests an auto-update. Both paths report success through
 * the callback.
 */
using System;
using System.Collections.Generic;
using ObsaTra.DataManager;
using ObsaTra.Model.Components;
using ObsaTra.Model.Tools;
using ObsaTra.Model.BasicEnum;
using System.IO;
using Newtonsoft.Json;

namespace ObsaTra.Model.Client
{
    public class Thread_UPLOAD_OBSATRA_UPDATE
    {
        private readonly string updateFile;
        /// <summary>
        /// This is the path of the MD5 file sent alongside updateFile; it is read only when
        /// updateHX2 is false.
        /// </summary>
        private readonly string updateFileMd5;
        private readonly string autoUpdateIP;
        /// <summary>
        /// This number is compared with each module's ModuleId to choose which ConfigModule file
        /// the normal path uploads.
        /// </summary>
        private readonly int actModuleNr;
        private readonly bool directUpdate;
        /// <summary>
        /// When true, only the image is sent: no MD5 file and no ConfigModule file, and the direct
        /// path makes no auto-update request.
        /// </summary>
        private readonly bool updateHX2;
        private readonly ObsatraThreadCallback callback;

        public Thread_UPLOAD_OBSATRA_UPDATE(bool argUpdateHx2, string argUpdateFile, string argUpdateFileMd5, ObsatraThreadCallback argCallbackDelegate, string actIP, int moduleNr, bool argDirectUpdate)
        {
            updateHX2 = argUpdateHx2;
            updateFile = argUpdateFile;
            updateFileMd5 = argUpdateFileMd5;
            callback = argCallbackDelegate;
            autoUpdateIP = actIP; 
            actModuleNr = moduleNr;
            directUpdate = argDirectUpdate;
        }



        /// <summary>
        /// Both targets are async void, so this returns at their first await and the result arrives
        /// only through callback.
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


        /// <summary>
        /// Each upload fetches its own token, so no token is reused across requests. The unit is
        /// force-rebooted (also when updateHX2 is true) only when every upload succeeded, and the
        /// callback reports that result.
        /// </summary>
        public async void DoRunObsatraUpdateAsync()
        {
            var main = DataLoaderFactory.Instance.GetActiveModule();
            var actIP = DataLoaderFactory.Instance.IpAddress;
            var majorVersion = DataLoaderFactory.Instance.GetMajorVersion();
            // The local connections stay closed while files are copied from the temp folder, and
            // are reopened afterwards whether or not the uploads succeeded.
            DataLoaderFactory.Instance.GetDataLoader().CloseConnections();       
            // Bild-Upload
            var secureToken = await ObsaTraClientProzessor.GetSecureToken(autoUpdateIP, 10);
            bool allUploaded = ObsaTraClientProzessor.UploadViaWebClient(autoUpdateIP, secureToken, Path.GetDirectoryName(updateFile), Path.GetFileName(updateFile));
            if (updateHX2==false)
            {
                // MD5-Upload
                var secureToken1 = await ObsaTraClientProzessor.GetSecureToken(autoUpdateIP, 10);
                // &= always evaluates its right side, so every later upload is still attempted;
                // allUploaded stays false once any single upload has failed.
                allUploaded &= ObsaTraClientProzessor.UploadViaWebClient(autoUpdateIP, secureToken1, Path.GetDirectoryName(updateFileMd5), Path.GetFileName(updateFileMd5));
                // Uploaden der configModule.sqlite für das aktuell gewählte Modul
                // im Normalfall falls Schankraum angeschlossen
                List<string> filenames = new List<string>();
                // If no module has ModuleId equal to actModuleNr, the list stays empty and
                // allUploaded keeps the result of the image and MD5 uploads alone.
                foreach (Data.SscModule module in DataLoaderFactory.Instance.SscComposite.GetModules())
                {
                    if (module.ModuleId == actModuleNr)
                    {
                        // For example, module 3 yields "ConfigModule.3.sqlite", which must already
                        // be in the temp folder.
                        filenames.Add("ConfigModule.??.sqlite".Replace("??", module.ModuleId.ToString()));
                    }
                }

                foreach (string file in filenames)
                {
                    var secureToken2 = await ObsaTraClientProzessor.GetSecureToken(autoUpdateIP, 10);
                    allUploaded &= ObsaTraClientProzessor.UploadViaWebClient(autoUpdateIP, secureToken2, DataLoaderFactory.Instance.GetTempFolder(), file);
                }
            }
            // The reboot comes before the local connections are reopened, after all uploads have
            // been sent successfully.
            if (allUploaded)
            {
                ObsaTraClientProzessor.ForceReboot(autoUpdateIP);
            }
            DataLoaderFactory.Instance.OpenKonfigConnections();
            callback?.Invoke(allUploaded);
        }

        public async void DoRunObsatraDirectUpdateAsync()
        {
            // Bild-Upload
            var secureToken = await ObsaTraClientProzessor.GetSecureToken(autoUpdateIP, 10);
            // This path uses the direct-upload call instead of UploadViaWebClient.
            bool uploadSuccess = ObsaTraClientProzessor.UploadDirectUpdateViaWebClient(autoUpdateIP, secureToken, Path.GetDirectoryName(updateFile), Path.GetFileName(updateFile));
            // This starts as true so that, when updateHX2 is set, the reported result equals the
            // image upload's result alone.
            bool uploadSuccessMD5 = true;
            if (updateHX2 == false)
            {
                // MD5-Upload
                var secureToken1 = await ObsaTraClientProzessor.GetSecureToken(autoUpdateIP, 10);
                uploadSuccessMD5 = ObsaTraClientProzessor.UploadDirectUpdateViaWebClient(autoUpdateIP, secureToken1, Path.GetDirectoryName(updateFileMd5), Path.GetFileName(updateFileMd5));
                // The single & evaluates both flags. The auto-update request goes out only when
                // both the image and the MD5 upload succeeded; with updateHX2 set it is never
                // sent.
                if (uploadSuccess & uploadSuccessMD5)
                {
                    var secureToken2 = await ObsaTraClientProzessor.GetSecureToken(autoUpdateIP, 10);
                    ObsaTraClientProzessor.GetAutoupdateNow(autoUpdateIP, secureToken2);
                }
            }
            callback?.Invoke(uploadSuccess & uploadSuccessMD5);
        }
    }
}
