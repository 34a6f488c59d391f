// Stand-in for the WinForms control of the Microsoft.Web.WebView2 package, for builds not on Windows
// (Windows builds use the real package). No browser engine runs here: the page is played by whoever
// runs the program (a test or a try) through WebView2.Page.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        /// <summary>
        /// The page, shared by all browsers and set before they are created: takes a browser and a
        /// script and returns the JSON text the page would answer. Unset, no page loads here.
        /// </summary>
        public static Func<WebView2, string, string> Page;

        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(this);
                CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs());
            }
            return Task.CompletedTask;
        }

        public Task<string> ExecuteScriptAsync(string script) => CoreWebView2.ExecuteScriptAsync(script);
    }
}
