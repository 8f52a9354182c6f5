// Stand-in for Microsoft.Web.WebView2 (Edge WebView2 control), which needs the Edge runtime and does not
// run here. A plain control with only the members the program uses: it loads the page it is given and
// shows its address and text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2CreationProperties
    {
        public string UserDataFolder { get; set; }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        private static readonly HttpClient httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private readonly Label lblAddress = new Label { Dock = DockStyle.Top, Height = 24, Name = "lblAddress" };
        private readonly TextBox txtPage = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Name = "txtPage" };
        private Uri source;

        public WebView2()
        {
            Controls.Add(txtPage);
            Controls.Add(lblAddress);
        }

        public bool AllowExternalDrop { get; set; }
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public double ZoomFactor { get; set; } = 1D;

        /// <summary>Text of the page last loaded (what the control shows).</summary>
        public string PageText
        {
            get { return txtPage.Text; }
        }

        public event EventHandler NavigationCompleted;

        public Uri Source
        {
            get { return source; }
            set
            {
                source = value;
                lblAddress.Text = value == null ? string.Empty : value.ToString();
                if (value != null)
                {
                    _ = LoadAsync(value);
                }
            }
        }

        public Task EnsureCoreWebView2Async()
        {
            return Task.CompletedTask;
        }

        private async Task LoadAsync(Uri uri)
        {
            string text;
            try
            {
                string html = await httpClient.GetStringAsync(uri);
                text = Regex.Replace(Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase), "<[^>]+>", " ");
                text = Regex.Replace(System.Net.WebUtility.HtmlDecode(text), "[ \\t]*\\r?\\n\\s*", Environment.NewLine).Trim();
            }
            catch (Exception ex)
            {
                text = ex.Message;
            }
            if (IsDisposed || source != uri)
            {
                return;
            }
            txtPage.Text = text;
            NavigationCompleted?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
