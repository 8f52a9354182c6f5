using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ObsaTra.DataManager;
using ObsaTra.Model.Components;
using ObsaTra.Model.Tools;
using ObsaTra.Model.BasicEnum;
using System.IO;
using Newtonsoft.Json;

namespace ObsaTra.Model.Client
{
    /// <summary>
    /// Pushes the local configuration files that differ from the unit's, reports configuration
    /// errors, then restarts the unit.
    /// </summary>
    public class Thread_UPLOAD_DATA
    {
        private readonly string uploadIP;
        private bool pwResetDone;

        private readonly ObsatraThreadCallback callback;
        private readonly ObsatraSerialMismatchConfirmation confirmSerialMismatch;
        private readonly ObsatraThreadNotification notification;

        public Thread_UPLOAD_DATA(
            string argUploadId,
            ObsatraThreadCallback argCallbackDelegate,
            ObsatraSerialMismatchConfirmation argConfirmSerialMismatch,
            ObsatraThreadNotification argNotification)
        {
            uploadIP = argUploadId;
            callback = argCallbackDelegate;
            confirmSerialMismatch = argConfirmSerialMismatch;
            notification = argNotification;
            pwResetDone = false;
        }

        public async void RunUploadObsaTra()
        {
            // Stays true if the serial check fails, so a declined upload is reported as a failure.
            bool errorUpload = true;
            if (await CheckSerialNumberAsync(uploadIP))
            {
                errorUpload = false;
                SsaVersion ssaVersion = new SsaVersion();
                var actIP = uploadIP;
                var versionString = await ObsaTraClientProzessor.GetVersion(actIP);
                ssaVersion.InitByVersion(versionString);
                DataLoaderFactory.Instance.IpAddress = actIP;
                DataLoaderFactory.Instance.GetDataLoader().CloseConnections();

                var pcsVsSsaFiles = await ObsaTraClientProzessor.GetDeviatingFiles_PC_VS_SSA(actIP, DataLoaderFactory.Instance.GetTempFolder());
                // A missing local file is only logged and does not set errorUpload; only a failed
                // transfer does.
                foreach (string fileName in pcsVsSsaFiles)
                {
                    // Upload der Ctl-Datei, wenn Sie angelegt wurde, wenn nur kurz vorher PCS angelegt wurde, wird es beim
                    // Laden der SSSCM angelegt aber auch auf die SSA geladen, somit muss sie dann nicht mehr über upload/asp
                    // auf die SSA kopiert werden.

                    if (File.Exists(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), fileName)))
                    {
                        var secureToken = await ObsaTraClientProzessor.GetSecureToken(actIP, 10);
                        
                        bool uploadSuccess = ObsaTraClientProzessor.UploadViaWebClient(actIP,
                            secureToken, DataLoaderFactory.Instance.GetTempFolder(), fileName);
                        if (!uploadSuccess)
                        {
                            errorUpload = true;
                        }
                    }
                    else
                    {
                        LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Datei existiert nicht: " + Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), fileName));
                    }
                }

                // JSON Error Container versenden
                // ScmContainer anlegen mit Liste SscMessages
                var SMlist = new SscMessageContainer("");
                // The report carries only a short label per error, not the full message.
                SMlist.Messages.AddRange(DataLoaderFactory.Instance.GetDataLoader().GettAllCtlErrors());
                // Report anlegen in dem nur SscMessage.Messages.Count und SscMessage.ToString() enthalten sind
                var errOut = new SscUploadReport();
                errOut.User = Environment.UserName;
                errOut.ErrorCount = SMlist.Messages.Count;
                // The array is sized to the message count, so ix never runs past its end.
                errOut.Errors = new string[errOut.ErrorCount];
                int ix = 0;
                foreach (SscMessage m in SMlist.Messages)
                {
                    if (string.IsNullOrEmpty(m.MessageLocation))
                    {
                        // Without a location, the text is cut to its first 10 characters, e.g.
                        // "Invalid value X" becomes "Invalid va".
                        errOut.Errors[ix] = m.MessageText.Length > 10 ? m.MessageText.Substring(0, 10) : m.MessageText;
                    }
                    else
                    {
                        errOut.Errors[ix] = m.MessageLocation;
                    }
                    ix++;
                }
                // in JSon konvertieren
                string cont = JsonConvert.SerializeObject(errOut);

                // an Report/Upload schicken
                var t2 = await ObsaTraClientProzessor.GetToken(actIP, true);
                await ObsaTraClientProzessor.PostReportUpload(actIP, t2, cont);
                
                // Nach dem Upload des PcsToSsaFromMaster.sqlite oder der Einzeldateien muss die SSA neugestartet werden
                // um deren Existenz zu erkennen und die Daten abzugleichen.
                var secureToken2 = await ObsaTraClientProzessor.GetSecureToken(actIP, 10);
                // Units with major version 63 or higher are restarted; older ones are rebooted
                // instead.
                if (ssaVersion.Major >= 63)
                {
                    ObsaTraClientProzessor.Restart(actIP, secureToken2);
                }
                else
                {
                    ObsaTraClientProzessor.Reboot(actIP, secureToken2);
                }
                DataLoaderFactory.Instance.OpenKonfigConnections();

                // In der Kiosk-Software gibt es für Änderungen bei passwords.ctl keinen Reload mehr, sondern einen
                // direkten Neustart. Trotzdem wird der Benutzer auf das Zurücksetzen der Passwörter hingewiesen.
                if (pwResetDone)
                {
                    notification?.Invoke(ObsatraThreadNotice.SELFSERVICE_PASSWORDS_RESET, "");
                }
            }
            // The report and restart results do not affect this value, only the serial check and
            // the file uploads.
            callback?.Invoke(!errorUpload);
        }

        /// <summary>
        /// Returns true on a match, on the NotFound value, or when the user confirms a mismatch; a
        /// missing confirmation delegate means refusal.
        /// </summary>
        private async Task<bool> CheckSerialNumberAsync(string actIP)
        {
            var snrSsa = await ObsaTraClientProzessor.GetSerialNumber(actIP);
            var snrMaster = DataLoaderFactory.Instance.GetDataLoader().GetKeyValueStoreCtl().GetSerialNumberMaster();

            if (snrSsa.Equals(snrMaster))
            {
                return true;
            }

            // "not found" scheint die Serial-Nummer des NPC-Installers zu sein
            if (snrSsa.Equals(Ausgabetexte.NotFound))
            {
                return true;
            }

            // Nachfragen ob wirklich hochgeladen werden soll!
            if (confirmSerialMismatch == null || !confirmSerialMismatch.Invoke(actIP, snrSsa, snrMaster))
            {
                // Abbruch wenn nicht explizit freigegeben
                return false;
            }

            // Versuch die Passwörter der SelfService-Datenbank zu korrigieren.
            if (DataLoaderFactory.Instance.GetDataLoader().GetSelfserviceRemotePointCtl().ResetPasswords())
            {
                pwResetDone = true;
            }
            return true;
        }
    }
}
