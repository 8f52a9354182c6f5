using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ObsaTra.Model.PWA;

namespace ObsaTra.Model
{
    partial class PWAHelper
    {
        private string GetTasksPath(int deviceId)
        {
            return ObsaTraConfig.Instance.GetPWABaseURL() + path_v1_device + "/" + deviceId + "/tasks";
        }

        private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string url, string json = null)
        {
            String token = await GetTokenAsync();
            HttpRequestMessage request = new HttpRequestMessage(method, url);
            AddUserAgent(request);
            AddAcceptJson(request);
            AddAuthorization(request, token);
            AddApiKey(request, apiKey);
            if (json != null)
            {
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }
            using (HttpClient httpClient = new HttpClient())
            {
                HttpResponseMessage response = await httpClient.SendAsync(request);
                await response.Content.LoadIntoBufferAsync();
                return response;
            }
        }

        public async Task<List<PwaTask>> SscGetTasksAsync(int deviceId)
        {
            HttpResponseMessage response = await SendAsync(HttpMethod.Get, GetTasksPath(deviceId));
            if (!response.IsSuccessStatusCode)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Responce " + response.ToString());
                return null;
            }
            return JsonConvert.DeserializeObject<pwaUploadResponsePwaTasks>(await response.Content.ReadAsStringAsync()).Items;
        }

        public async Task<PwaTask> SscCreateTaskAsync(int deviceId, PwaTask pwaTask)
        {
            HttpResponseMessage response = await SendAsync(HttpMethod.Post, GetTasksPath(deviceId),
                JsonConvert.SerializeObject(pwaTask, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
            if (!response.IsSuccessStatusCode)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Responce " + response.ToString());
                return null;
            }
            return JsonConvert.DeserializeObject<PwaTask>(await response.Content.ReadAsStringAsync());
        }

        public async Task<bool> SscDeleteTaskAsync(int deviceId, PwaTask pwaTask)
        {
            HttpResponseMessage response = await SendAsync(HttpMethod.Delete, GetTasksPath(deviceId) + "/" + pwaTask.TaskId);
            if (!response.IsSuccessStatusCode)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Responce " + response.ToString());
            }
            return response.IsSuccessStatusCode;
        }
    }
}
