/*
 * Uploads two files over FTP to the address configured under DALRETIA_FTP and reports through the
 * callback whether both went through. The program's current log file is sent first, under a name
 * prefixed with the current time. Then the file at the local path argUploadFtpLog is stored under
 * the remote name argUploadFileName. The data loader's connections are closed before either
 * upload.
 */
using System;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;

namespace ObsaTra.Formulare
{
    public class Thread_FTP
    {
        private readonly string uploadFileName;
        private readonly string uploadFtpLog;
        private readonly ObsatraThreadCallback callback;

        public Thread_FTP(string argUploadFtpLog, string argUploadFileName, ObsatraThreadCallback argCallbackDelegate)
        {
            this.uploadFtpLog = argUploadFtpLog;
            this.uploadFileName = argUploadFileName;
            this.callback = argCallbackDelegate;
        }

        public void InstanceMethodAsync()
        {
            bool returnResultOk = true;

            string dalretiaFtp = ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.DALRETIA_FTP);

            DataLoaderFactory.Instance.CloseConnections();

            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Credentials = new NetworkCredential("sscftp", "<FTP_PASSWORD>");
                    // The prefix follows the pattern year-month-day_hour-minute-second in the
                    // invariant culture, so uploads of the same log made at least a second apart
                    // get distinct remote names.
                    client.UploadFile(dalretiaFtp + "/" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture) + "_" + LogWriter.Instance.GetLogFileName(),
                        "STOR",
                        LogWriter.Instance.GetLogFilePathAndName());
                }

                using (WebClient client = new WebClient())
                {
                    client.Credentials = new NetworkCredential("sscftp", "<FTP_PASSWORD>");
                    client.UploadFile(dalretiaFtp + "/" + this.uploadFileName, "STOR", this.uploadFtpLog);
                }

                returnResultOk = true;
            }
            catch (Exception e)
            {
                // A failure in either upload shows its message, logs the full exception and
                // reports false. If the first upload fails, the second is never attempted.
                MessageBox.Show(e.Message);
                LogWriter.Instance.Log(MessageType.ERROR, e.ToString());
                returnResultOk = false;
            }

            this.callback?.Invoke(returnResultOk);
        }
    }
}
