using Newtonsoft.Json;
using ObsaTra.Model.Components;
using ObsaTra.Model.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using ObsaTra.Model.Validater;

namespace ObsaTra.Model.Client
{
    /// <summary>
    /// A static class whose only own field is ApiVersion. GetUpdateList also changes the
    /// process-wide ServicePointManager certificate callback, so state shared with other code lives
    /// in that callback, in ObsaTraClient and in ObsaTraConfig.
    /// </summary>
    public static class ObsaTraClientProzessor
    {
        /// <summary>
        /// Used only through GetUrl. Download, the upload methods, PostReportUpload and
        /// GetAutoupdateNow write their URLs by hand, with "1.0" or no version segment, so changing
        /// this value does not reach them.
        /// </summary>
        internal static readonly string ApiVersion = "1.0";

        private static void AddTextMessage(MessageType messageType, TextMessageType textMessageType, string message)
        {
            message = DateTime.Now.ToLongTimeString() + " | " + textMessageType.ToString() + " | " + message;
            LogWriter.Instance.Log(messageType, message);
        }

        /// <summary>
        /// Returns display strings for the update files that pass UpdateValidator, read from the
        /// update server's JSON index. At the DEVELOPMENT login level it adds a separator entry and
        /// then the entries from the rc index. Entries added before an exception stay in the list,
        /// and the NoConnectionTo text is appended after them.
        /// </summary>
        internal static List<string> GetUpdateList(UpdateSsaData updateSsaData)
        {
            List<string> result = new List<string>();

            // Sets the process-wide ServicePointManager callback, which stays set after this
            // method returns and applies to later ServicePointManager-based HTTPS requests in the
            // process as well, not only to this WebClient.
            ServicePointManager.ServerCertificateValidationCallback = ValidateCertificate;
            using (var client = new WebClient())
            {
                try
                {
                    UpdateValidator updateValidator = new UpdateValidator();
                    // One validator and one message container serve both passes.
                    // ProcessUpdateFiles clears the container before each file, so an error from
                    // an earlier file cannot reject a later one.
                    SscMessageContainer messageContainer = new SscMessageContainer("");
                    ProcessUpdateFiles(client, ObsaTraConfig.Instance.GetSsaUpdateServer(), updateSsaData, updateValidator, messageContainer, result);
                    // Add RC markeriing
                    if (ObsaTraConfig.Instance.GetLoginLevel() == SscUserLevel.DEVELOPMENT)
                    {
                        // The separator is an ordinary list item. Callers that read the list see
                        // it between the release entries and the rc entries.
                        result.Add("------------------------------");
                        // The rc index URL is the plain concatenation of the server base and
                        // "rc.php", so the form of the configured base decides the final address.
                        // Passing true lets UpdateConvertToDisplay format these entries as rc
                        // entries.
                        ProcessUpdateFiles(client, ObsaTraConfig.Instance.GetSsaUpdateServer() + "rc.php", updateSsaData, updateValidator, messageContainer, result, true);
                    }
                }
                catch (Exception e)
                {
                    AddTextMessage(MessageType.ERROR, TextMessageType.ERROR, "Fehler beim Abrufen der Seite: " + e.Message);
                    // The "{0}" placeholder is replaced by a plain string substitution rather than
                    // string.Format, so other braces in the text are left untouched.
                    result.Add(Ausgabetexte.NoConnectionTo.Replace("{0}", ObsaTraConfig.Instance.GetSsaUpdateServer()));
                }
            }

            return result;
        }

        // Method to validate the SSL/TLS certificate
        private static bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a certificate only when no SSL policy errors were reported. A name mismatch,
            // an untrusted chain or a missing certificate each make the request fail with an
            // exception, which GetUpdateList's catch turns into the NoConnectionTo entry.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Expects the response body to be a JSON object that maps keys to string arrays. It takes
        /// the "updatefiles" entries and then the "updatecontainer" entries, in that order, and
        /// ignores other keys. Each name is checked by placing it on updateSsaData for the
        /// validator.
        /// </summary>
        private static void ProcessUpdateFiles(WebClient client, string url, UpdateSsaData updateSsaData, UpdateValidator updateValidator, SscMessageContainer messageContainer, List<string> result, bool isDevelopmentMode = false)
        {
            // Downloads synchronously. A body whose values are not string arrays makes Json.NET
            // throw, and the exception propagates to GetUpdateList's catch.
            var jsonResponse = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(client.DownloadString(url));
            var updateFiles = new List<string>();

            if (jsonResponse.ContainsKey("updatefiles"))
            {
                updateFiles.AddRange(jsonResponse["updatefiles"]);
            }

            if (jsonResponse.ContainsKey("updatecontainer"))
            {
                updateFiles.AddRange(jsonResponse["updatecontainer"]);
            }

            if (updateFiles.Count > 0)
            {
                foreach (var file in updateFiles)
                {
                    messageContainer.Clear();
                    updateSsaData.SetUpdateFile(file);
                    updateValidator.ValidateUpdate(updateSsaData, messageContainer);
                    // Resets the update file after each check, so updateSsaData does not keep
                    // pointing at the last candidate once the loop ends.
                    updateSsaData.SetUpdateFile(string.Empty);
                    // A file whose validation added an error is dropped without any log entry.
                    // Only the remaining files reach the result, in the order the index listed
                    // them.
                    if (!messageContainer.HasError())
                    {
                        result.Add(UpdateSsaData.UpdateConvertToDisplay(file, isDevelopmentMode));
                    }
                }
            }
        }
        /// <summary>
        /// Fetches a secure token that should stay valid for at least minExpirationSec seconds. If
        /// the first token reports less, and its Expiration is not -1, it waits minExpirationSec +
        /// 1 seconds and fetches a second token, which it returns without checking again. Example:
        /// with minExpirationSec 10 and Expiration 3, it waits 11 seconds and then returns the new
        /// token. A null token is returned unchanged.
        /// </summary>
        public static async Task<SscmToken> GetSecureToken(string ip, int minExpirationSec)
        {
            AddTextMessage(MessageType.INFO, TextMessageType.REQUEST, "GetSecureToken for " + ip);
            SscmToken secureToken = await GetToken(ip, true);
            if (secureToken != null && secureToken.Expiration != -1 && secureToken.Expiration < minExpirationSec)
            {
                AddTextMessage(MessageType.WARNING, TextMessageType.REQUEST, "Retry: GetSecureToken for " + ip);
                // The delay is awaited, so it does not block the thread. The extra second makes
                // the wait strictly longer than the requested minimum.
                await Task.Delay(new TimeSpan(0, 0, minExpirationSec + 1));
                secureToken = await GetToken(ip, true);
            }
            return secureToken;
        }

        /// <summary>
        /// Requests a token from gettokensecure or gettoken, trying up to four times. If all four
        /// responses have failure statuses, the result is null. If any request throws, the call is
        /// repeated through GetTokenText, whose own catch returns an empty SscmToken instead of
        /// null.
        /// </summary>
        public static async Task<SscmToken> GetToken(string ip, bool secure)
        {
            SscmToken result = null;

            var url = secure
                ? ObsaTraClientProzessor.GetUrl(ip, "gettokensecure")
                : ObsaTraClientProzessor.GetUrl(ip, "gettoken");

            try
            {
                var maxTry = 4;
                // The counter advances only on a failure status. A successful response ends the
                // loop because result is no longer null.
                for (var loopNr = 1; loopNr <= maxTry && result == null;)
                {
                    ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.REQUEST, url);
                    using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                    {
                        if (response.IsSuccessStatusCode) result = JsonConvert.DeserializeObject<SscmToken>(await response.Content.ReadAsStringAsync());
                        else
                        {
                            ObsaTraClientProzessor.AddTextMessage(MessageType.WARNING, TextMessageType.NO_SUCCESS, "Read Token: " + response.ReasonPhrase.ToString());
                            LogWriter.Instance.Log(MessageType.WARNING, "GetToken auf " + url + " konnte nicht ausgeführt werden.");
                            LogWriter.Instance.Log(MessageType.WARNING, "GetToken " + response.ReasonPhrase.ToString());
                            loopNr++;
                            // ProzessDelay blocks the current thread for a fixed short sleep.
                            // loopNr is passed only for its log line.
                            ObsaTraClientProzessor.ProzessDelay(loopNr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR_SERIOUS, TextMessageType.ERROR, ex.Message);
                // A second round of requests after an exception. Because GetTokenText ends its
                // catch with new SscmToken(), a network error here can leave the caller holding a
                // non-null token object.
                result = await ObsaTraClientProzessor.GetTokenText(ip, secure);
            }
            return result;
        }

        /// <summary>
        /// Repeats GetToken's retry loop against the same endpoint. The only difference in outcome
        /// is in the catch: an exception yields a default-constructed SscmToken rather than null,
        /// so callers that test for null do not detect this case.
        /// </summary>
        private static async Task<SscmToken> GetTokenText(string ip, bool secure)
        {
            SscmToken result = null;

            var url = secure
                ? ObsaTraClientProzessor.GetUrl(ip, "gettokensecure")
                : ObsaTraClientProzessor.GetUrl(ip, "gettoken");


            try
            {
                var maxTry = 4;
                for (var loopNr = 1; loopNr <= maxTry && result == null;)
                {
                    ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.REQUEST, url);
                    using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            var tokenJson = await response.Content.ReadAsStringAsync();
                            var token = JsonConvert.DeserializeObject<SscmToken>(tokenJson);
                            result = token;
                        }
                        else
                        {
                            ObsaTraClientProzessor.AddTextMessage(MessageType.WARNING, TextMessageType.NO_SUCCESS, "Read Token: " + response.ReasonPhrase.ToString());
                            LogWriter.Instance.Log(MessageType.WARNING, "GetToken auf " + url + " konnte nicht ausgeführt werden.");
                            LogWriter.Instance.Log(MessageType.WARNING, "GetToken " + response.ReasonPhrase.ToString());
                            loopNr++;
                            ObsaTraClientProzessor.ProzessDelay(loopNr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR_SERIOUS, TextMessageType.ERROR, ex.Message);
                // What this default token holds is decided by SscmToken's constructor. Later URL
                // building still calls GetTokenEncrypt on it.
                result = new SscmToken();
            }
            return result;
        }

        /// <summary>
        /// Returns the raw GetDbHash body for a module, or an empty string when every attempt fails
        /// or an exception occurs. Callers read the empty string as a failure and the body "-1" as
        /// no data. The loop runs while loopNr != 4 and starts at 1: failures move the counter
        /// 1→2→3→4, so at most three requests are sent.
        /// </summary>
        private static async Task<string> GetHash(string ip, int module, bool logUpdate)
        {
            var url = ObsaTraClientProzessor.GetUrl(ip, "GetDbHash/" + module.ToString());

            try
            {
                var maxTry = 4;
                for (var loopNr = 1; loopNr != maxTry;)
                {
                    // logUpdate silences only the per-request info line. Warnings and errors are
                    // always logged.
                    if (logUpdate)
                        ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.REQUEST, "GetHash für Module " + module.ToString() + " " + ip);
                    using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                    {
                        if (response.IsSuccessStatusCode)
                            return await response.Content.ReadAsStringAsync();
                        else
                        {
                            ObsaTraClientProzessor.AddTextMessage(MessageType.WARNING, TextMessageType.NO_SUCCESS, "GetHash: " + response.ReasonPhrase.ToString());
                            loopNr++;
                            ObsaTraClientProzessor.ProzessDelay(loopNr);
                        }
                    }
                }
                // Reached only after the counter reaches maxTry, that is, after every attempt
                // returned a failure status.
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR_SERIOUS, TextMessageType.ERROR, "GetHash: Schwerer Fehler beim ermitteln des Hascodes für Module " + module.ToString());
                return string.Empty;
            }
            catch (System.Exception ex)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR_SERIOUS, TextMessageType.ERROR, ex.Message);
                LogWriter.Instance.Log(MessageType.WARNING, "GetHash auf " + url + " konnte nicht ausgeführt werden. Wahrscheinlich ist die URL nicht gültig, oder dort ist kein obsatra.");
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the body of the version endpoint. It returns Ausgabetexte.Offline when there is
        /// no ApiClient, when Util.IsIP(ip, false) rejects the address, when the status is not a
        /// success, or when an exception occurs. CheckSSAResponse relies on this: any result other
        /// than Offline counts as a device answer.
        /// </summary>
        public static async Task<string> GetVersionShort(string ip)
        {
            if (ObsaTraClient.ApiClient == null)
                return Ausgabetexte.Offline;
            try
            {
                if (!Util.IsIP(ip, false)) return Ausgabetexte.Offline;
                var url = ObsaTraClientProzessor.GetUrl(ip, "version");
                using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsStringAsync();
                    }
                }
            }
            catch (Exception)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Version konnte nicht ermittelt werden für ip: " + ip);
            }
            return Ausgabetexte.Offline;
        }

        /// <summary>
        /// Asks versiondetailed first. A 404 makes it call GetVersionShort, which sends a second
        /// request to the version endpoint. Any other failure status, an invalid IP, a missing
        /// client or an exception returns Offline.
        /// </summary>
        public static async Task<string> GetVersion(string ip)
        {
            try
            {
                if (ObsaTraClient.ApiClient == null)
                    return Ausgabetexte.Offline;
                if (!Util.IsIP(ip, false)) return Ausgabetexte.Offline;
                var url = ObsaTraClientProzessor.GetUrl(ip, "versiondetailed");
                using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        return await ObsaTraClientProzessor.GetVersionShort(ip);
                    else if (response.IsSuccessStatusCode)
                        return await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Version konnte nicht ermittelt werden für ip: " + ip);
            }
            return Ausgabetexte.Offline;
        }

        /// <summary>
        /// Returns the module id reported by moduleinfo. -32768, which is short.MinValue, is the
        /// single failure value for a missing client, an invalid IP, a failure status, a body that
        /// ModuleInfoResponse.Parse maps to null, or an exception.
        /// </summary>
        internal static async Task<short> GetModuleId(string ip)
        {
            if (ObsaTraClient.ApiClient == null)
                return -32768;
            if (!Util.IsIP(ip, false)) return -32768;
            var url = ObsaTraClientProzessor.GetUrl(ip, "moduleinfo");
            try
            {
                using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        LogWriter.Instance.Log(MessageType.INFO, "Die Modulnummer konnte nicht ermittelt werden für ip: " + ip + " --> " + response.StatusCode.ToString());
                        return -32768;
                    }
                    // A null parse result means the body could not be read as a moduleinfo answer.
                    // It is logged at INFO level and treated like an unreachable module.
                    var moduleInfoResponse = ModuleInfoResponse.Parse(await response.Content.ReadAsStringAsync());
                    if (moduleInfoResponse == null)
                    {
                        LogWriter.Instance.Log(MessageType.INFO, "Die Antwort auf moduleinfo stammt nicht von einem obsatra. ip: " + ip);
                        return -32768;
                    }
                    return moduleInfoResponse.GetModuleId();
                }
            }
            catch (Exception)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Die Modulnummer konnte nicht ermittelt werden für ip: " + ip);
            }
            return -32768;
        }

        /// <summary>
        /// Maps the version response onto SscDeviceVersion states. ConfiguratorOffline means there
        /// is no ApiClient. Reachable wraps the version parsed by DBUtilities.GetSystemVersion.
        /// NotReachable covers failure statuses and exceptions, including any exception thrown
        /// while parsing. Unlike GetVersionShort, the IP is not checked with Util.IsIP first.
        /// </summary>
        internal static async Task<SscDeviceVersion> GetMainVersion(string ip)
        {
            if (ObsaTraClient.ApiClient == null)
                return SscDeviceVersion.ConfiguratorOffline;
            var url = ObsaTraClientProzessor.GetUrl(ip, "version");
            try
            {
                using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                    if (response.IsSuccessStatusCode)
                        return SscDeviceVersion.Reachable(DBUtilities.GetSystemVersion(await response.Content.ReadAsStringAsync()));
                    else
                    {
                        LogWriter.Instance.Log(MessageType.WARNING, "GetMainVersion " + url + " --> " + response.StatusCode.ToString());
                        return SscDeviceVersion.NotReachable;
                    }
            }
            catch (Exception ex)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR_SERIOUS, TextMessageType.ERROR, "GetMainVersion " + url + " " + ex.Message);
                return SscDeviceVersion.NotReachable;
            }
        }

        /// <summary>
        /// Streams one update file from the update server into zielPath, from the rc subfolder when
        /// useRcPath is set, and reports progress in percent. Failures are not thrown. They are
        /// added as ERROR messages to the returned container, so a container with no messages added
        /// means the file was written.
        /// </summary>
        public static async Task<SscMessageContainer> DownloadSsaUpdateFile(string ssaUpdateFile, bool useRcPath, String zielPath, IProgress<int> progress, Action<string> statusUpdate)
        {
            var result = new SscMessageContainer("");
            var url = ObsaTraConfig.Instance.GetSsaUpdateServer() + "updatefiles/" + ssaUpdateFile;
            if (useRcPath) url = ObsaTraConfig.Instance.GetSsaUpdateServer() + "updatefiles/rc/" + ssaUpdateFile;
            var filePathAndName = Path.GetFullPath(Path.Combine(zielPath, ssaUpdateFile));
            try
            {
                if (!IsInsideFolder(zielPath, filePathAndName))
                {
                    ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR, TextMessageType.ERROR, "Ungültiger Dateiname: " + ssaUpdateFile);
                    result.Add(MessageType.ERROR, "Ungültiger Dateiname: " + ssaUpdateFile);
                    return result;
                }
                statusUpdate(Ausgabetexte.Download + " " + url);
                ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.REQUEST, url);
                // With ResponseHeadersRead the call returns once the headers arrive, and the body
                // is read as a stream. This is what allows progress reports while the download
                // runs instead of buffering the whole file first.
                using (var response = await ObsaTraClient.ApiDownloadClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.REQUEST, "Daten werden gelesen...");
                        // FileMode.Create overwrites an existing file of the same name.
                        // FileShare.None keeps other openers out while the download is being
                        // written.
                        using (var contentStream = await response.Content.ReadAsStreamAsync())
                        using (var fileStream = new FileStream(filePathAndName, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            // Without a Content-Length header this is -1. Intermediate progress
                            // reports are then skipped, and only the final 100 is reported.
                            var totalBytes = response.Content.Headers.ContentLength ?? -1L;
                            var totalRead = 0L;
                            var buffer = new byte[8192];
                            var isMoreToRead = true;

                            do
                            {
                                var read = await contentStream.ReadAsync(buffer, 0, buffer.Length);
                                if (read == 0)
                                {
                                    isMoreToRead = false;
                                    // Sent when the stream reports zero bytes, whether or not the
                                    // length was known. The continue jumps to the while test,
                                    // which is now false, and ends the loop.
                                    progress.Report(100); // Sicherstellen, dass 100% erreicht wird
                                    continue;
                                }
                                // Writes only the bytes read in this pass. Bytes left in the
                                // buffer from an earlier, larger read are not written.
                                await fileStream.WriteAsync(buffer, 0, read);
                                totalRead += read;
                                if (totalBytes != -1)
                                {
                                    // The multiplication runs in long before the division, so
                                    // large files do not overflow and small fractions are not
                                    // lost. Example: 4096 bytes read of 16384 gives 409600 / 16384
                                    // = 25.
                                    var progressPercentage = (int)((totalRead * 100) / totalBytes);
                                    progress.Report(progressPercentage); // Fortschritt in Prozent übermitteln
                                }
                            } while (isMoreToRead);
                        }
                        LogWriter.Instance.Log(MessageType.INFO, "GetDownload von " + url + " durchgeführt und nach " + filePathAndName + " geschrieben.");
                        ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.SUCCESS, "Daten geschrieben nach " + filePathAndName);
                    }
                    else
                    {
                        ObsaTraClientProzessor.AddTextMessage(MessageType.WARNING, TextMessageType.NO_SUCCESS, response.ReasonPhrase + " " + url);
                        // A failure status is logged as a WARNING but recorded in the returned
                        // container as an ERROR, so callers checking the container treat it as a
                        // failure.
                        result.Add(MessageType.ERROR, response.ReasonPhrase + " " + url);
                    }
                }
            }
            catch (Exception ex)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR_SERIOUS, TextMessageType.ERROR, ex.Message);
                result.Add(MessageType.ERROR, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Reads the device version and, only when the parsed major version is below 62, sends a
        /// URL-encoded syscall request. The response is not inspected. Every exception is
        /// swallowed, and a missing client or an invalid IP only produces a log entry. The result
        /// of InitByVersion depends on what GetVersion returned, which can be the Offline text.
        /// </summary>
        public static async Task SendCommandCrtAutoupdate(string ip)
        {
            try
            {
                if (ObsaTraClient.ApiClient == null)
                {
                    LogWriter.Instance.Log(MessageType.WARNING, "SendCommandCrtAutoupdate():" + Ausgabetexte.Offline);
                    return;
                }
                if (!Util.IsIP(ip, false))
                {
                    LogWriter.Instance.Log(MessageType.WARNING, "SendCommandCrtAutoupdate: invalid IP: " + ip);
                    return;
                }
                var ssaVersion = new SsaVersion();
                var version = await GetVersion(ip);
                ssaVersion.InitByVersion(version);
                if (ssaVersion.Major < 62)
                {
                    // The endpoint text is passed exactly as written, already percent-encoded.
                    // Changing it requires keeping that encoding intact.
                    var url = ObsaTraClientProzessor.GetUrl(ip, "syscall/sh%20-c%20%22cd%20..&&cd%20..&&cd%20media%20&&%20cd%20update%20&&%20mkdir%20AutoUpdate%22");
                    await ObsaTraClient.ApiClient.GetAsync(url);
                }
            }
            catch (Exception)
            { ; }

        }

        /// <summary>
        /// Downloads one file through the device's download path, outside /config/&lt;version&gt;,
        /// using the encrypted token. The URL is a plain concatenation of fileNameUrlPath and
        /// fileName, so any separator between them must already be part of fileNameUrlPath. It
        /// tries up to four times and returns true only once the file has been written to path.
        /// </summary>
        public static async Task<bool> Download(string ip, SscmToken token, string path, string fileNameUrlPath, string fileName)
        {
            var url = "http://" + ip + "/download/" + token.GetTokenEncrypt() + "/" + fileNameUrlPath + fileName;
            var isDownloaded = false;
            FileStream createfile = null;
            var filePathAndName = Path.GetFullPath(Path.Combine(path, fileName));
            try
            {
                if (!IsInsideFolder(path, filePathAndName))
                {
                    ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR, TextMessageType.ERROR, "Ungültiger Dateiname: " + fileName);
                    return false;
                }
                var maxTry = 4;
                // The loop stops on the first success through isDownloaded, or after four failure
                // statuses. An exception skips the remaining attempts.
                for (var loopNr = 1; loopNr <= maxTry && !isDownloaded;)
                {
                    ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.REQUEST, url);
                    using (var response = await ObsaTraClient.ApiDownloadClient.GetAsync(url))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            createfile = new FileStream(filePathAndName, FileMode.Create, FileAccess.Write, FileShare.None);
                            ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.REQUEST, "Daten werden gelesen...");
                            // Without a completion option, GetAsync buffers the whole body before
                            // this copy. It has no progress reporting, unlike
                            // DownloadSsaUpdateFile.
                            await (await response.Content.ReadAsStreamAsync()).CopyToAsync(createfile);
                            createfile.Close();
                            LogWriter.Instance.Log(MessageType.INFO, "GetDownload von " + url + " durchgeführt und nach " + filePathAndName + " geschrieben.");
                            ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.SUCCESS, "Daten geschrieben nach " + filePathAndName);
                            isDownloaded = true;
                        }
                        else
                        {
                            ObsaTraClientProzessor.AddTextMessage(MessageType.WARNING, TextMessageType.NO_SUCCESS, "GetHash: " + response.ReasonPhrase.ToString());
                            loopNr++;
                            ObsaTraClientProzessor.ProzessDelay(loopNr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR_SERIOUS, TextMessageType.ERROR, ex.Message);
                isDownloaded = false;
            }
            // Closes the file when an exception interrupted the copy. After a successful download
            // the stream is already closed, and closing it again has no effect.
            createfile?.Close();
            return isDownloaded;
        }

        /// <summary>
        /// Builds entries of the form "moduleId:hash" for the given modules. A "-1" hash is
        /// skipped, and an empty hash, meaning the request failed, stops the loop and returns what
        /// was collected so far. Example: for modules 1, 2 and 3, a "-1" from 2 gives entries for 1
        /// and 3, while an empty string from 2 gives only the entry for 1.
        /// </summary>
        public static async Task<List<string>> GetHashModules(string ip, List<Data.SscModule> modules, bool logUpdate)
        {
            List<string> result = new List<string>();
            // The loop runs over a copy, so changes to the caller's list during the awaits cannot
            // invalidate the enumeration.
            foreach (Data.SscModule sscModule in new List<Data.SscModule>(modules))
            {
                string hash = await ObsaTraClientProzessor.GetHash(ip, sscModule.ModuleId, logUpdate);
                if (hash != String.Empty && !hash.Equals("-1"))
                    result.Add(sscModule.ModuleId.ToString() + ":" + hash);
                if (hash == String.Empty) return result;
            }
            return result;
        }

        /// <summary>
        /// PC wird mit SSA abgeglichen
        /// </summary>
        public static async Task<List<string>> GetDeviatingFiles_PC_VS_SSA(string ip, string folder)
        {
            // Compares the device hash with FileUtilities.GetFileHashSH1 of the local file in
            // folder, for module indices 0 through 32 and then the image database. Module 0 maps
            // to ConfigGlobal.sqlite, and every other index maps to the name from the
            // DataLoaderFactory. Each mismatch adds that file name to the result.
            List<string> result = new List<string>();
            // Runs 33 iterations, from 0 through 32. Unlike GetFilesFromSSA, a failed request does
            // not stop the loop: its empty string is compared like any other hash.
            for (short i = 0; i < 33; i++)
            {
                string hashSsa = await ObsaTraClientProzessor.GetHash(ip, i, true);
                string dbName;
                if (i == 0) dbName = "ConfigGlobal.sqlite"; else dbName = DataManager.DataLoaderFactory.Instance.GetModulSQLiteName(i);
                string hashLokalPC = FileUtilities.GetFileHashSH1(Path.Combine(folder, dbName));
                // string.Equals is ordinal and case-sensitive, so the device hash and the local
                // hash must use the same text form, including letter case, to count as equal.
                if (!hashSsa.Equals(hashLokalPC)) result.Add(dbName);
            }

            // Tries module number 999 first. Only an empty or "-1" answer leads to a second
            // request for 33, and the image hash then comes from that second request.
            string hashSsaImages = await ObsaTraClientProzessor.GetHash(ip, 999, true);
            if (hashSsaImages == string.Empty || hashSsaImages.Equals("-1"))
                hashSsaImages = await ObsaTraClientProzessor.GetHash(ip, 33, true);

            string dbNameImage = "ConfigImages.sqlite";
            string hashLokalPCImage = FileUtilities.GetFileHashSH1(Path.Combine(folder, dbNameImage));
            if (!hashSsaImages.Equals(hashLokalPCImage)) result.Add(dbNameImage);
            return result;
        }


        /// <summary>
        /// SSA --> Download PC
        /// </summary>
        public static async Task<List<string>> GetFilesFromSSA(string ip)
        {
            // Lists the database files the device reports data for: a hash that is neither empty
            // nor "-1" adds the matching name for indices 0 through 32. An empty hash returns the
            // list at once, without the image or journal entries.
            List<string> result = new List<string>();
            for (short i = 0; i < 33; i++)
            {
                string hash = await ObsaTraClientProzessor.GetHash(ip, i, true);
                if (hash != string.Empty && !hash.Equals("-1"))
                {
                    if (i == 0) result.Add("ConfigGlobal.sqlite");
                    else result.Add(DataManager.DataLoaderFactory.Instance.GetModulSQLiteName(i));
                }
                if (hash == string.Empty) return result;
            }
            // Asks only for 999 here. There is no fallback to 33 as in
            // GetDeviatingFiles_PC_VS_SSA.
            string hashImages = await ObsaTraClientProzessor.GetHash(ip, 999, true);
            if (hashImages != string.Empty && !hashImages.Equals("-1")) result.Add("ConfigImages.sqlite");

            // Added purely from configuration, without asking the device for a hash.
            if (ObsaTraConfig.Instance.GetDownloadIncSystemJournal())
                result.Add("SystemJournal.sqlite");
            return result;
        }

        /// <summary>
        /// Asks the device to reboot with a secure token that has at least 10 seconds of validity,
        /// trying up to four times. Being async void, it cannot be awaited, and callers cannot
        /// observe when it finishes or whether it succeeded. A null token ends it with an error
        /// log. An exception during the requests hands over to Reboot.
        /// </summary>
        public static async void ForceReboot(string ip)
        {
            var token = await ObsaTraClientProzessor.GetSecureToken(ip, 10);
            if (token == null)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR, TextMessageType.ERROR, "ForceReboot: Kein Token von " + ip);
                return;
            }
            string url;
            // The endpoint is chosen from the locally loaded data's major version, not from a
            // version read from the device: 51 or higher uses forcereboot, anything lower uses
            // reboot.
            if (DataManager.DataLoaderFactory.Instance.GetMajorVersion() >= 51)
                url = ObsaTraClientProzessor.GetUrl(ip, token.GetTokenEncrypt() + "/forcereboot");
            else
                url = ObsaTraClientProzessor.GetUrl(ip, token.GetTokenEncrypt() + "/reboot");

            var resultLokal = false;
            var maxTry = 4;
            var loopNr = 1;
            try
            {
                while (loopNr <= maxTry && !resultLokal)
                {
                    ObsaTraClientProzessor.AddTextMessage(MessageType.BASIC, TextMessageType.REQUEST, "Try ForceReboot of " + url);
                    using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.SUCCESS, "ForceReboot: " + response.StatusCode.ToString());
                            resultLokal = true;
                        }
                        else
                        {
                            ObsaTraClientProzessor.AddTextMessage(MessageType.WARNING, TextMessageType.NO_SUCCESS, "GetHash: " + response.ReasonPhrase.ToString());
                            loopNr++;
                            ObsaTraClientProzessor.ProzessDelay(loopNr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR, TextMessageType.ERROR, "ForceReboot: Keine Verbindung zu " + url + " " + ex.Message);
                // Reboot is also async void. This call returns at its first await, and the
                // fallback continues on its own, reusing the same token.
                ObsaTraClientProzessor.Reboot(ip, token);
            }
        }
        /// <summary>
        /// Sends a restart with a caller-supplied secure token, up to four attempts, stopping on
        /// the first success. It is async void, so completion and failure can only be seen in the
        /// log. An exception ends the attempts with an error log and no fallback.
        /// </summary>
        public static async void Restart(string ip, SscmToken secureToken)
        {
            var url = ObsaTraClientProzessor.GetUrl(ip, secureToken.GetTokenEncrypt() + "/restart");
            var resultLokal = false;
            var maxTry = 4;
            var loopNr = 1;
            try
            {
                while (loopNr <= maxTry && !resultLokal)
                {
                    ObsaTraClientProzessor.AddTextMessage(MessageType.BASIC, TextMessageType.REQUEST, "Try Restart of " + url);
                    using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.SUCCESS, "Restart: " + response.StatusCode.ToString());
                            resultLokal = true;
                        }
                        else
                        {
                            ObsaTraClientProzessor.AddTextMessage(MessageType.WARNING, TextMessageType.NO_SUCCESS, "Restart: " + response.ReasonPhrase.ToString());
                            loopNr++;
                            ObsaTraClientProzessor.ProzessDelay(loopNr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR, TextMessageType.ERROR, "Restart: Keine Verbindung zu " + url + " " + ex.Message);
            }
        }

        /// <summary>
        /// The same loop as Restart, against the reboot endpoint. ForceReboot also uses it as its
        /// fallback.
        /// </summary>
        public static async void Reboot(string ip, SscmToken secureToken)
        {
            var url = ObsaTraClientProzessor.GetUrl(ip, secureToken.GetTokenEncrypt() + "/reboot");
            var resultLokal = false;
            var maxTry = 4;
            var loopNr = 1;
            try
            {
                while (loopNr <= maxTry && !resultLokal)
                {
                    ObsaTraClientProzessor.AddTextMessage(MessageType.BASIC, TextMessageType.REQUEST, "Try Reboot of " + url);
                    using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.SUCCESS, "Reboot: " + response.StatusCode.ToString());
                            resultLokal = true;
                        }
                        else
                        {
                            ObsaTraClientProzessor.AddTextMessage(MessageType.WARNING, TextMessageType.NO_SUCCESS, "GetHash: " + response.ReasonPhrase.ToString());
                            loopNr++;
                            ObsaTraClientProzessor.ProzessDelay(loopNr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR, TextMessageType.ERROR, "Reboot: Keine Verbindung zu " + url + " " + ex.Message);
            }
        }

        /// <summary>
        /// Uploads a firmware file with a synchronous PUT. The whole file is read into memory
        /// first, and its name is sent in a Content-Disposition header rather than in the URL,
        /// which ends with the token and a slash. The server reply is decoded as UTF-8 and logged.
        /// Any exception, including a WebException for an error status, is logged and yields false.
        /// </summary>
        public static bool UploadUpdateFirmwareupdate(string ip, SscmToken tokenSecure, string filePath, string fileName)
        {
            var url = "http://" + ip + "/config/1.0/firmwareupdate/" + tokenSecure.GetTokenEncrypt() + "/";
            try
            {
                LogWriter.Instance.Log(MessageType.INFO, "Try Upload nach " + url);
                var filePathAndName = Path.GetFullPath(Path.Combine(filePath, fileName));
                var client = new WebClient();
                client.Headers.Add("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
                client.Headers.Add("Content-Type", "application/octet-stream");
                Uri address = new Uri(url);
                byte[] data = File.ReadAllBytes(filePathAndName);
                byte[] response = client.UploadData(address, "PUT", data);
                string responseString = System.Text.Encoding.UTF8.GetString(response);
                LogWriter.Instance.Log(MessageType.INFO, "Server response: " + responseString);
                LogWriter.Instance.Log(MessageType.INFO, "...Done " + data.Length);
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "UploadViaWebClient: Keine Verbindung zu " + url);
                LogWriter.Instance.Log(MessageType.WARNING, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Uploads a database file by PUT to upload/db/&lt;token&gt;/&lt;fileName&gt;, reading the
        /// whole file into memory first. It returns true once UploadData returns. The response body
        /// is ignored, and any exception yields false.
        /// </summary>
        public static bool UploadViaWebClient(string ip, SscmToken tokenSecure, string filePath, string fileName)
        {
            var url = "http://" + ip + "/config/1.0/upload/db/" + tokenSecure.GetTokenEncrypt() + "/" + fileName;

            try
            {
                LogWriter.Instance.Log(MessageType.INFO, "Try Upload nach " + url);
                var filePathAndName = Path.GetFullPath(Path.Combine(filePath, fileName));
                var client = new WebClient();
                Uri address = new Uri(url);
                byte[] data = File.ReadAllBytes(filePathAndName);
                client.UploadData(address, "PUT", data);
                LogWriter.Instance.Log(MessageType.INFO, "...Done " + data.Length);
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "UploadViaWebClient: Keine Verbindung zu " + url);
                LogWriter.Instance.Log(MessageType.WARNING, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Posts the upload report as UTF-8 JSON with a new HttpClient instead of the shared
        /// ApiClient. The response is only logged, and its status does not change the outcome.
        /// Exceptions are logged twice, in full and as the message, and then swallowed.
        /// </summary>
        public static async Task PostReportUpload(string ip, SscmToken tokenSecure, string sscUploadReport)
        {
            var url = "http://" + ip + "/config/1.0/" + tokenSecure.GetTokenEncrypt() + "/sscNotifyConfigUpload";
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    LogWriter.Instance.Log(MessageType.INFO, "PostReportUpload Report: " + sscUploadReport);
                    var response = await client.PostAsync(url, new StringContent(sscUploadReport, System.Text.Encoding.UTF8, "application/json"));
                    LogWriter.Instance.Log(MessageType.INFO, "PostReportUpload Responce:" + response?.ToString());
                }
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "PostReportUpload:" + ex.ToString());
                LogWriter.Instance.Log(MessageType.ERROR, "PostReportUpload:" + ex.Message);
            }
        }

        /// <summary>
        /// The same upload as UploadViaWebClient, but to the upload/update path. The result is true
        /// once the PUT returns and false on any exception.
        /// </summary>
        public static bool UploadDirectUpdateViaWebClient(string ip, SscmToken tokenSecure, string filePath, string fileName)
        {
            var url = "http://" + ip + "/config/1.0/upload/update/" + tokenSecure.GetTokenEncrypt() + "/" + fileName;

            try
            {
                LogWriter.Instance.Log(MessageType.INFO, "Try Upload nach " + url);
                var filePathAndName = Path.GetFullPath(Path.Combine(filePath, fileName));
                var client = new WebClient();
                Uri address = new Uri(url);
                byte[] data = File.ReadAllBytes(filePathAndName);
                client.UploadData(address, "PUT", data);
                LogWriter.Instance.Log(MessageType.INFO, "...Done " + data.Length);
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "UploadViaWebClient: Keine Verbindung zu " + url);
                LogWriter.Instance.Log(MessageType.WARNING, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Triggers autoupdatenow with a caller-supplied secure token, up to four attempts, logging
        /// the response body on success. It is async void, so callers cannot await it or learn the
        /// outcome except through the log.
        /// </summary>
        public static async void GetAutoupdateNow(string ip, SscmToken tokenSecure)
        {
            var url = "http://" + ip + "/config/1.0/" + tokenSecure.GetTokenEncrypt() + "/autoupdatenow";
            var isDone = false;
            try
            {
                var maxTry = 4;
                for (var loopNr = 1; loopNr <= maxTry && !isDone;)
                {
                    ObsaTraClientProzessor.AddTextMessage(MessageType.INFO, TextMessageType.REQUEST, url);
                    using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            LogWriter.Instance.Log(MessageType.INFO, "Responce " + url + ": " + await response.Content.ReadAsStringAsync());
                            isDone = true;
                        }
                        else
                        {
                            ObsaTraClientProzessor.AddTextMessage(MessageType.WARNING, TextMessageType.NO_SUCCESS, "Read Token: " + response.ReasonPhrase.ToString());
                            LogWriter.Instance.Log(MessageType.WARNING, "GetAutoupdateNow auf " + url + " konnte nicht ausgeführt werden.");
                            LogWriter.Instance.Log(MessageType.WARNING, "GetAutoupdateNow " + response.ReasonPhrase.ToString());
                            loopNr++;
                            ObsaTraClientProzessor.ProzessDelay(loopNr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR_SERIOUS, TextMessageType.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Finds a responsive address for the module. It tries IpAddressValidated first, then
        /// IpAddress, IpAddress2 and IpAddress3 in order, and sets AnswerTCP on the way out.
        /// Example: with no validated IP, IpAddress offline and IpAddress2 answering, IpAddress2
        /// becomes the validated IP and the result is true. A validated IP that answers is not set
        /// again.
        /// </summary>
        public static async Task<bool> CheckSSAResponse(SscModule sscModule)
        {
            if (!string.IsNullOrEmpty(sscModule.IpAddressValidated))
                if (!(await ObsaTraClientProzessor.GetVersionShort(sscModule.IpAddressValidated)).Equals(Ausgabetexte.Offline))
                {
                    sscModule.AnswerTCP = true;
                    return true;
                }
            foreach (var ip in new string[] { sscModule.IpAddress, sscModule.IpAddress2, sscModule.IpAddress3 })
                if (!string.IsNullOrEmpty(ip))
                    if (!(await ObsaTraClientProzessor.GetVersionShort(ip)).Equals(Ausgabetexte.Offline))
                    {
                        // Only a fallback address that answers is stored as validated. A failing
                        // validated IP is left in place when no other address answers.
                        sscModule.SetIpValidated(ip);
                        sscModule.AnswerTCP = true;
                        return true;
                    }
            sscModule.AnswerTCP = false;
            return false;
        }

        private static string GetUrl(string ip, string endpoint) => "http://" + ip + "/config/" + ApiVersion + "/" + endpoint;

        /// <summary>
        /// Tests whether fullPath lies strictly below folder. fullPath is expected to be resolved
        /// already; callers pass a GetFullPath result. An empty folder means the current directory.
        /// The trailing separator stops "C:\data" from matching "C:\database\x", and it also means
        /// the folder path itself does not count as inside. The comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string fullPath)
        {
            var baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFull += Path.DirectorySeparatorChar;
            return fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the serial text on success and the NotFound text on 404. It returns Offline when
        /// there is no client, but an empty string when the IP is rejected. Any other failure
        /// status or exception gives Unknown.
        /// </summary>
        public static async Task<string> GetSerialNumber(string ip)
        {
            try
            {
                if (ObsaTraClient.ApiClient == null)
                    return Ausgabetexte.Offline;
                if (!Util.IsIP(ip, false)) return string.Empty;
                var url = ObsaTraClientProzessor.GetUrl(ip, "serial");
                using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                {
                    if (response.IsSuccessStatusCode) return await response.Content.ReadAsStringAsync();
                    if (response.StatusCode == HttpStatusCode.NotFound) return Ausgabetexte.NotFound;
                }
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Seriennummer konnte nicht ermittelt werden für ip: " + ip + ex.ToString());
            }
            return Ausgabetexte.Unknown;
        }

        public static async Task<string> GetHwPlattform(string ip)
        {
            // The leading slash in the endpoint gives a URL ending in "/config/1.0//hw_platform".
            // Without a null check on ApiClient, a missing client throws inside the try and ends
            // in the Unknown result.
            var url = ObsaTraClientProzessor.GetUrl(ip, "/hw_platform");
            try
            {
                using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                {
                    if (response.IsSuccessStatusCode)
                        return await response.Content.ReadAsStringAsync();
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        return Ausgabetexte.NotFound;
                }
            }
            catch (Exception ex)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR, TextMessageType.ERROR, "GetKeyValue: Keine Verbindung zu " + url + " " + ex.Message);
            }
            return Ausgabetexte.Unknown;
        }

        /// <summary>
        /// Fetches a secure token, then reads a key's value: the body on success, NotFound on 404,
        /// Unknown otherwise. The key is appended to the URL without escaping. Token retrieval and
        /// URL building sit outside the try, so an exception there propagates to the caller instead
        /// of being logged.
        /// </summary>
        public static async Task<string> GetKeyValue(string ip, string key)
        {
            var token = await ObsaTraClientProzessor.GetSecureToken(ip, 10);
            var url = ObsaTraClientProzessor.GetUrl(ip, token.GetTokenEncrypt() + "/keyvalue/" + key);
            try
            {
                using (var response = await ObsaTraClient.ApiClient.GetAsync(url))
                {
                    if (response.IsSuccessStatusCode)
                        return await response.Content.ReadAsStringAsync();
                    if (response.StatusCode == HttpStatusCode.NotFound)
                        return Ausgabetexte.NotFound;
                }
            }
            catch (Exception ex)
            {
                ObsaTraClientProzessor.AddTextMessage(MessageType.ERROR, TextMessageType.ERROR, "GetKeyValue: Keine Verbindung zu " + url + " " + ex.Message);
            }
            return Ausgabetexte.Unknown;
        }

        /// <summary>
        /// Obtains a token the same way as GetKeyValue, then posts jsonData through a new
        /// HttpClient. The response is only logged and is not checked. Exceptions from the token
        /// step propagate, while exceptions from the post are logged and swallowed.
        /// </summary>
        public static async Task PostKeyValue(string ip, string key, string jsonData)
        {
            var token = await ObsaTraClientProzessor.GetSecureToken(ip, 10);
            var url = ObsaTraClientProzessor.GetUrl(ip, token.GetTokenEncrypt() + "/keyvalue/" + key);
            try
            {
                using (HttpClient client = new System.Net.Http.HttpClient())
                {
                    LogWriter.Instance.Log(MessageType.INFO, "PostKeyValue : " + jsonData);
                    var response = await client.PostAsync(url, new System.Net.Http.StringContent(jsonData, System.Text.Encoding.UTF8, "application/json"));
                    LogWriter.Instance.Log(MessageType.INFO, "PostKeyValue Responce:" + response?.ToString());
                }
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "PostKeyValue:" + ex.ToString());
                LogWriter.Instance.Log(MessageType.ERROR, "PostKeyValue:" + ex.Message);
            }
        }

        /// <summary>
        /// Blocks the calling thread for a fixed 10 ms with Thread.Sleep, even inside async
        /// methods. The pause does not grow with loopNr, which is used only in the second log line.
        /// </summary>
        private static void ProzessDelay(int loopNr)
        {
            var sleepMs = 10;
            ObsaTraClientProzessor.AddTextMessage(MessageType.WARNING, TextMessageType.SLEEP, "Ich warte mal " + sleepMs.ToString() + " ms und versuche es dann noch mal..");
            System.Threading.Thread.Sleep(sleepMs); //Clientverarbeitungszeit
            ObsaTraClientProzessor.AddTextMessage(MessageType.WARNING, TextMessageType.SLEEP, "Versuch Nummer: " + loopNr.ToString());
        }
    }
}
