/*
 * Uploads an update file to a given IP address with a secure token and reports the boolean result
 * through a callback. The constructor stores all settings, and RunObsatraUpdateAsync then picks
 * one of two paths by the direct-update flag. The normal path closes the data loader's database
 * connections before getting the token and uploading, then reopens the configuration connections.
 * The direct path skips that connection handling.
 */
using ObsaTra.DataManager;
using System.IO;

namespace ObsaTra.Model.Client
{
	public class Thread_UPLOAD_OBSATRA_UPDATE_NEW
	{
		private readonly string updateFile;
		private readonly string autoUpdateIP;
		private readonly string updateTime;
		private readonly int actModuleNr;
		/// <summary>
		/// Selects the path in RunObsatraUpdateAsync: true skips closing and reopening the database
		/// connections.
		/// </summary>
		private readonly bool directUpdate;
		private readonly bool updateHX2;

		private readonly ObsatraThreadCallback callback;

		public Thread_UPLOAD_OBSATRA_UPDATE_NEW(bool argUpdateHx2, string argUpdateFile, ObsatraThreadCallback argCallbackDelegate, string actIP, int moduleNr, bool argDirectUpdate, string argUpdateTime)
		{
			updateHX2 = argUpdateHx2;
			updateFile = argUpdateFile;
			updateTime = argUpdateTime;
			callback = argCallbackDelegate;
			autoUpdateIP = actIP;
			actModuleNr = moduleNr;
			directUpdate = argDirectUpdate;
		}


		public void RunObsatraUpdateAsync()
		{
			// Both methods are async void, so this call returns at their first await, and the
			// caller can neither await completion nor catch their exceptions.
			if (directUpdate)
			{
				 DoRunObsatraDirectUpdateAsync();
            }
			else
            {
				DoRunObsatraUpdateAsync();
            }
		}

		public async void DoRunObsatraUpdateAsync()															// Update Asynchron (UI Durchlaufen lassen, danach Threaden)
		{

			var activeModule = DataLoaderFactory.Instance.GetActiveModule();
			var ipAddress = DataLoaderFactory.Instance.IpAddress;
			var majorVersion = DataLoaderFactory.Instance.GetMajorVersion();

            DataLoaderFactory.Instance.GetDataLoader().CloseConnections();														// DB-Verbindungen schließen

            SscmToken activeToken = await ObsaTraClientProzessor.GetSecureToken(autoUpdateIP, 10);		// Token lesen

           // The full file path is split into its directory and file name, which are passed
           // separately along with the update time.
           bool uploaded = ObsaTraClientProzessor.UploadUpdateViaWebClient(autoUpdateIP, activeToken, Path.GetDirectoryName(updateFile), Path.GetFileName(updateFile), updateTime);

			DataLoaderFactory.Instance.OpenKonfigConnections();																	// Verbindungen wieder öffnen


            // This path reports what the upload returned.
            callback?.Invoke(uploaded);																								// User am Bildschirm informieren
		}
        public async void DoRunObsatraDirectUpdateAsync()                                                           // Update Asynchron (UI Durchlaufen lassen, danach Threaden)
        {

            SscmToken activeToken = await ObsaTraClientProzessor.GetSecureToken(autoUpdateIP, 10);

            var result = ObsaTraClientProzessor.UploadUpdateViaWebClient(autoUpdateIP, activeToken, Path.GetDirectoryName(updateFile), Path.GetFileName(updateFile), updateTime);

            callback?.Invoke(result);
        }
    }
}
