using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace ObsaTra.Model.Update
{
    /// <summary>
    /// Reads the program's update feed (ObsaTraConfig.GetAutoUpdaterSource) and loads the offered
    /// package into a folder.
    /// </summary>
    public class UpdateService
    {
        private static readonly HttpClient httpClient = new HttpClient();
        private readonly string feedUrl;

        public UpdateService(string feedUrl)
        {
            this.feedUrl = feedUrl;
        }

        /// <summary>
        /// The feed's entry when it is newer than the running program; otherwise null.
        /// </summary>
        public async Task<UpdateInfo> CheckForUpdateAsync()
        {
            XElement item = XDocument.Parse(await httpClient.GetStringAsync(feedUrl)).Root;
            if (item == null)
            {
                return null;
            }
            UpdateInfo updateInfo = new UpdateInfo
            {
                Version = Version.Parse(((string)item.Element("version")).Trim()),
                Url = new Uri(new Uri(feedUrl), ((string)item.Element("url")).Trim()).ToString(),
                Changelog = (string)item.Element("changelog"),
                Mandatory = string.Equals(((string)item.Element("mandatory") ?? "").Trim(), "true", StringComparison.OrdinalIgnoreCase)
            };
            return updateInfo.Version > Assembly.GetExecutingAssembly().GetName().Version ? updateInfo : null;
        }

        /// <summary>
        /// Loads the package into targetFolder and returns its path; progress goes from 0 to 1.
        /// A cancelled download leaves no file behind.
        /// </summary>
        public async Task<string> DownloadAsync(UpdateInfo updateInfo, string targetFolder, IProgress<double> progress, CancellationToken cancellationToken)
        {
            Directory.CreateDirectory(targetFolder);
            string file = Path.Combine(targetFolder, Path.GetFileName(new Uri(updateInfo.Url).LocalPath));
            try
            {
                using (HttpResponseMessage response = await httpClient.GetAsync(updateInfo.Url, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
                {
                    response.EnsureSuccessStatusCode();
                    long? length = response.Content.Headers.ContentLength;
                    using (Stream source = await response.Content.ReadAsStreamAsync())
                    using (FileStream target = new FileStream(file, FileMode.Create, FileAccess.Write))
                    {
                        byte[] buffer = new byte[81920];
                        long done = 0;
                        int read;
                        while ((read = await source.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
                        {
                            await target.WriteAsync(buffer, 0, read, cancellationToken);
                            done += read;
                            if (length > 0)
                            {
                                progress?.Report((double)done / length.Value);
                            }
                        }
                    }
                }
                progress?.Report(1.0);
                return file;
            }
            catch (OperationCanceledException)
            {
                File.Delete(file);
                throw;
            }
        }
    }
}
