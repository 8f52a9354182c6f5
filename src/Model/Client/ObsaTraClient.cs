using System;
using System.Net.Http;

namespace ObsaTra.Model.Client
{
    /// <summary>
    /// The shared HTTP clients of the device API; the timeouts come from the program settings
    /// (HttpApiTimeout in seconds, HttpApiDownloadTimeout in minutes).
    /// </summary>
    public static class ObsaTraClient
    {
        public static HttpClient ApiClient { get; } = new HttpClient { Timeout = TimeSpan.FromSeconds(Math.Max(1, ObsaTraConfig.Instance.HttpApiTimeout)) };

        public static HttpClient ApiDownloadClient { get; } = new HttpClient { Timeout = TimeSpan.FromMinutes(Math.Max(1, ObsaTraConfig.Instance.HttpApiDownloadTimeout)) };
    }
}
