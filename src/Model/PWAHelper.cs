/*
 * Talks to a configuration web service over HTTP. Each public call first posts the configured user
 * name and password as a password grant to the token endpoint. It then sends its request with the
 * returned access token as a bearer header and the returned API key as an x-api-key header. The
 * device list comes back as JSON, while a device's current configuration is uploaded from or
 * downloaded to a local file as raw bytes. The apiKey field is the only state kept between calls:
 * every token request overwrites it, and each method reads it right after its own token request.
 */
using Newtonsoft.Json;
using ObsaTra.Model.PWA;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;


namespace ObsaTra.Model // PWA = Parameterwebadapter
{
    partial class PWAHelper
    {
        /// <summary>
        /// Set by GetTokenAsync from the token response and null until the first token request has
        /// completed.
        /// </summary>
        private String apiKey;
        /// <summary>
        /// Relative to the configured base URL; the device list uses it as is, and the
        /// configuration calls append a suffix.
        /// </summary>
        private String path_v1_device = "/obsaTraConfiguration/v1/devices";

        public PWAHelper() { LogWriter.Instance.Log(MessageType.INFO, "PWAHelper Instanziiert."); }

        /// <summary>
        /// Sends the credentials as form-encoded fields and reads the body as text without checking
        /// the status code. The body is then deserialized as a token. The API key is stored in the
        /// field as a side effect, and only the access token is returned.
        /// </summary>
        private async Task<String> GetTokenAsync()
        {
            string content = string.Empty;

            // Get Token
            using (var httpClient = new HttpClient())
            {
                var toPost = new List<KeyValuePair<string, string>>();
                toPost.Add(new KeyValuePair<string, string>("grant_type", "password"));
                toPost.Add(new KeyValuePair<string, string>("username", ObsaTraConfig.Instance.GetPWAUser()));
                toPost.Add(new KeyValuePair<string, string>("password", ObsaTraConfig.Instance.GetPWAPassword()));
                HttpRequestMessage request = new HttpRequestMessage();
                request.RequestUri = new Uri(ObsaTraConfig.Instance.GetPWABaseURL() + "/obsaTraConfiguration/token");
                request.Method = HttpMethod.Post;
                request.Content = new FormUrlEncodedContent(toPost);
                using (var response = await httpClient.SendAsync(request))
                {
                    content = await response.Content.ReadAsStringAsync();
                }
            }

            var token = JsonConvert.DeserializeObject<PwaToken>(content);
            apiKey = token.ApiKey;

            return token.AccessToken;
        }

        /// <summary>
        /// Returns the parsed Items only on status 200. Any other status, including other 2xx
        /// codes, is logged with the request address and response and yields null, so callers must
        /// check for null.
        /// </summary>
        public async Task<List<PwaOperator>> SscApiDevivesAsync(int sscSearchTime)
        {
            string content = string.Empty;
            String token = await GetTokenAsync();

            var httpClient = new HttpClient();
            HttpRequestMessage request = new HttpRequestMessage();
            request.RequestUri = new Uri(ObsaTraConfig.Instance.GetPWABaseURL()  + path_v1_device);
            request.Method = HttpMethod.Get;
            AddUserAgent(request);
            AddAcceptJson(request);
            // Both values come from the GetTokenAsync call above, which must finish before apiKey
            // is read here.
            AddAuthorization(request, token);
            AddApiKey(request, apiKey);
            HttpResponseMessage response = await httpClient.SendAsync(request);
            content = await response.Content.ReadAsStringAsync();

            if(response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                var allOperator = JsonConvert.DeserializeObject<PwaDeviceCall>(content);
                return allOperator.Items;
            }
            else
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Responce requestUri " + request.RequestUri.ToString());
                LogWriter.Instance.Log(MessageType.ERROR, "Responce " + response.ToString());
            }
            return null;
        }

        /// <summary>
        /// Reads the whole file into memory and sends it with PUT as an octet stream. The token
        /// request sits outside the try block, so a failure there reaches the caller as an
        /// exception rather than an "Error:" string. Failures inside the block, such as a missing
        /// file, return "Error: " plus the exception message.
        /// </summary>
        public async Task<String> SscUpload(int deviveId, String fileName)
        {
            String token = await GetTokenAsync();
            try
            {
                HttpClient httpClient = new HttpClient();
                HttpRequestMessage request = new HttpRequestMessage();
                // For example, device 42 gives base URL +
                // "/obsaTraConfiguration/v1/devices/configuration/current/42". Download uses
                // the same address with GET.
                request.RequestUri = new Uri(ObsaTraConfig.Instance.GetPWABaseURL() + path_v1_device + "/configuration/current/" + deviveId);
                request.Method = HttpMethod.Put;
                AddUserAgent(request);
                AddAuthorization(request, token);
                AddApiKey(request, apiKey);
                ByteArrayContent byteContent = new ByteArrayContent(File.ReadAllBytes(fileName));
                byteContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                request.Content = byteContent;
                var response = await httpClient.SendAsync(request);
                var rContent = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    LogWriter.Instance.Log(MessageType.WARNING, " Fehler bei Verbindung " + response.ToString());
                    // The status enum name is used, so a 404 gives "Error: NotFound".
                    return "Error: " + response.StatusCode.ToString();
                }
            }
            catch (Exception e)
            {
                LogWriter.Instance.Log(MessageType.WARNING, " Fehler bei Verbindung " + e.ToString());
                LogWriter.Instance.Log(MessageType.WARNING, " Fehler bei Verbindung " + e.Message.ToString());
                return "Error: " + e.Message.ToString();
            }
            // "OK" means the PUT completed without throwing. A non-success response status
            // returns "Error: ..." above.
            return "OK";
        }

        /// <summary>
        /// Writes the file only on a success status. Otherwise the file is left untouched and
        /// "Error: " plus the status name is returned.
        /// </summary>
        public async Task<String> SscDownload(int deviveId, String fileName)
        {
            String r;
            String token = await GetTokenAsync();
            try
            {
                HttpClient httpClient = new HttpClient();
                HttpRequestMessage request = new HttpRequestMessage();
                request.RequestUri = new Uri(ObsaTraConfig.Instance.GetPWABaseURL() + path_v1_device + "/configuration/current/" + deviveId);
                request.Method = HttpMethod.Get;
                AddUserAgent(request);
                AddAuthorization(request, token);
                AddApiKey(request, apiKey);
                HttpResponseMessage resp = await httpClient.SendAsync(request);
                await resp.Content.ReadAsStringAsync();
                if (resp.IsSuccessStatusCode)
                {
                    byte[] result = await resp.Content.ReadAsByteArrayAsync();
                    // Creates the file or replaces an existing one completely with the downloaded
                    // bytes.
                    File.WriteAllBytes(fileName, result);
                    r = "OK";
                }
                else
                {
                    LogWriter.Instance.Log(MessageType.WARNING, " Fehler bei Verbindung " + resp.ToString());
                    r = "Error: " + resp.StatusCode.ToString();
                }
            }
            catch (Exception e)
            {
                LogWriter.Instance.Log(MessageType.WARNING, " Fehler bei Download " + e.ToString());
                LogWriter.Instance.Log(MessageType.WARNING, " Fehler bei Download " + e.Message.ToString());
                r = "Error: " + e.Message.ToString();
            }
            return r;
        }

        /// <summary>
        /// These helpers add headers to each request rather than to the client. Every method calls
        /// the ones it needs before sending, and only the device list adds the JSON Accept header.
        /// </summary>
        private void AddAuthorization(HttpRequestMessage request, String token)
        {
            request.Headers.Add("Authorization", "Bearer " + token);
        }
        private void AddAcceptJson(HttpRequestMessage request)
        {
            request.Headers.Add("Accept", "application/json");
        }
        private void AddUserAgent(HttpRequestMessage request)
        {
            request.Headers.Add("User-Agent", "Thunder Client (https://www.thunderclient.com)");
        }

        private void AddApiKey(HttpRequestMessage request, String apiKey)
        {
            request.Headers.Add("x-api-key", apiKey);
        }
    }
}
