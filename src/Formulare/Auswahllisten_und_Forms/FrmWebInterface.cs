/*
 * Shows a web page in an embedded WebView2 browser whose profile data lives in a subfolder of the
 * folder returned by Util.GetSscAppDateFolder. The constructor fixes that folder. Once Url is set,
 * RunWebInterface is awaited: it shows the form, starts the browser engine and navigates.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using ObsaTra.Model;

namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    public partial class FrmWebInterface : Form
    {
        private const string WebView2UserDataFolder = "WebView2";
        public string Url { get; set; }

        /// <summary>
        /// This form starts an instance of web interface using Microsoft Edge WebView2.
        /// </summary>
        public FrmWebInterface()
        {
            InitializeComponent();
            // Creation properties only take effect if set before the browser engine is created,
            // which first happens in RunWebInterface.
            webView.CreationProperties = new CoreWebView2CreationProperties
            {
                UserDataFolder = Path.Combine(Util.GetSscAppDateFolder(), WebView2UserDataFolder)
            };
        }

        public async Task<bool> RunWebInterface()
        {
            if (string.IsNullOrEmpty(Url))
            {
                LogWriter.Instance.Log(MessageType.WARNING, "FrmWebInterface.RunWebInterface(): Keine Url gesetzt.");
                Dispose();
                return false;
            }

            Text = Url;
            // The form is shown before the await, so it appears while the engine starts. An
            // invalid Url, rejected by the Uri constructor, is caught below and closes the form
            // again.
            Show();
            try
            {
                await webView.EnsureCoreWebView2Async();
                webView.Source = new Uri(Url);
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "FrmWebInterface.RunWebInterface(" + Url + "): " + ex.Message);
                Close();
                return false;
            }

            return true;
        }
    }
}
