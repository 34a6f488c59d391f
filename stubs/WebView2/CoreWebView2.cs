// Stand-in for the Microsoft.Web.WebView2.Core part of the Microsoft.Web.WebView2 package, for builds
// not on Windows. The page is played by WebView2.Page (see WebView2.cs).
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        private readonly WinForms.WebView2 browser;

        internal CoreWebView2(WinForms.WebView2 browser)
        {
            this.browser = browser;
        }

        /// <summary>The address of the last navigation.</summary>
        public string Source { get; private set; }

        /// <summary>Every script run in this browser, in order.</summary>
        public List<string> Scripts { get; } = new List<string>();

        /// <summary>The host objects the page reaches, by name.</summary>
        public Dictionary<string, object> HostObjects { get; } = new Dictionary<string, object>();

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        // No page here asks for a permission.
#pragma warning disable CS0067
        public event EventHandler<CoreWebView2PermissionRequestedEventArgs> PermissionRequested;
#pragma warning restore CS0067

        /// <summary>
        /// Records the address; NavigationCompleted follows later on the caller's context (the UI
        /// thread), as with the real control. It succeeds only when a page function is set.
        /// </summary>
        public void Navigate(string uri)
        {
            Source = uri;
            var args = new CoreWebView2NavigationCompletedEventArgs { IsSuccess = WinForms.WebView2.Page != null };
            (SynchronizationContext.Current ?? new SynchronizationContext()).Post(_ => NavigationCompleted?.Invoke(this, args), null);
        }

        public void Reload() => Navigate(Source);

        /// <summary>Answers with the page function, or "null" when none is set.</summary>
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            lock (Scripts) Scripts.Add(javaScript);
            var page = WinForms.WebView2.Page;
            return Task.FromResult(page == null ? "null" : page(browser, javaScript));
        }

        public void AddHostObjectToScript(string name, object rawObject) => HostObjects[name] = rawObject;

        // No developer tools here.
        public void OpenDevToolsWindow() { }
    }

    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            return Task.FromResult(new CoreWebView2Environment());
        }
    }

    public class CoreWebView2EnvironmentOptions
    {
        public CoreWebView2EnvironmentOptions(string additionalBrowserArguments = null, string language = null, string targetCompatibleBrowserVersion = null, bool allowSingleSignOnUsingOSPrimaryAccount = false, object customSchemeRegistrations = null)
        {
            AdditionalBrowserArguments = additionalBrowserArguments;
        }

        public string AdditionalBrowserArguments { get; set; }
    }

    public class CoreWebView2InitializationCompletedEventArgs : EventArgs { }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }

    public enum CoreWebView2PermissionState { Default, Allow, Deny }

    public class CoreWebView2PermissionRequestedEventArgs : EventArgs
    {
        public CoreWebView2PermissionState State { get; set; }
    }
}
