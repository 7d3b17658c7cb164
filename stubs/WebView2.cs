// Stand-in for the WebView2 browser control (Microsoft.Web.WebView2.WinForms / .Core). Edge's
// runtime cannot load here, so this control loads each page into an AngleSharp document, runs
// scripts with AngleSharp.Js and hands back the JSON text of a script's result, as WebView2 does.
// Pages come over HTTP; where the environment variable STUB_PAGES names a folder, the page for
// http(s)://host/path is read from <folder>/host/path instead (index.html for a path ending in /).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Io;
using AngleSharp.Scripting;
using Jint;
using Jint.Native;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        public string Uri { get; internal set; }
        public bool Cancel { get; set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }

    public class CoreWebView2Profile
    {
        internal readonly Dictionary<string, string> Cache = new Dictionary<string, string>();

        public Task ClearBrowsingDataAsync()
        {
            // In this stub, clearing empties only the cached page texts, whereas WebView2's
            // ClearBrowsingDataAsync with no arguments clears every kind of browsing data, such as
            // cookies and storage.
            lock (Cache) Cache.Clear();
            return Task.CompletedTask;
        }
    }

    public class CoreWebView2
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly IBrowsingContext context;
        private readonly Dictionary<string, object> hostObjects = new Dictionary<string, object>();
        private readonly Dictionary<int, IElement> nodes = new Dictionary<int, IElement>();
        private IDocument nodesOf;

        public CoreWebView2Profile Profile { get; } = new CoreWebView2Profile();
        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        internal CoreWebView2()
        {
            context = BrowsingContext.New(Configuration.Default.With(new PageRequester(this)).WithDefaultLoader().WithJs());
        }

        /// <summary>The page now shown; a link clicked by a script moves it on.</summary>
        internal IDocument Document => context.Active;

        public string Source => Document?.Url ?? "about:blank";

        public async void Navigate(string uri)
        {
            var starting = new CoreWebView2NavigationStartingEventArgs { Uri = uri };
            NavigationStarting?.Invoke(this, starting);
            if (starting.Cancel)
            {
                OnCompleted(false);
                return;
            }
            try
            {
                var document = await context.OpenAsync(uri);
                OnCompleted(document.StatusCode == System.Net.HttpStatusCode.OK);
            }
            catch (Exception)
            {
                OnCompleted(false);
            }
        }

        public async void NavigateToString(string htmlContent)
        {
            await context.OpenAsync(r => r.Content(htmlContent));
            OnCompleted(true);
        }

        public void Reload() => Navigate(Source);

        public void AddHostObjectToScript(string name, object rawObject) => hostObjects[name] = rawObject;

        /// <summary>Runs the script on the page shown; answers the JSON of its value, "null" when it fails.</summary>
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            var engine = context.GetService<JsScriptingService>().GetOrCreateJint(Document);
            var hosts = new JsObject(engine);
            // Host objects reach scripts as plain objects whose methods run at once and return
            // their values, whereas WebView2 hands out asynchronous proxies whose calls return
            // promises.
            foreach (var pair in hostObjects) hosts.Set(pair.Key, JsValue.FromObject(engine, pair.Value));
            engine.Evaluate("this.chrome = { webview: { hostObjects: {} } }; this.scrollTo = function (x, y) { this.scrollX = x; this.scrollY = y; }");
            engine.Evaluate("chrome.webview").AsObject().Set("hostObjects", hosts);
            try
            {
                var json = new Jint.Native.Json.JsonSerializer(engine).Serialize(engine.Evaluate(javaScript), JsValue.Undefined, JsValue.Undefined);
                return Task.FromResult(json.IsUndefined() ? "null" : json.ToString());
            }
            catch (Exception)
            {
                return Task.FromResult("null");
            }
        }

        /// <summary>Gives each element of the page shown a number that stays while the page does.</summary>
        internal int IdOf(IElement element)
        {
            if (nodesOf != Document) { nodes.Clear(); nodesOf = Document; }
            foreach (var pair in nodes) if (pair.Value == element) return pair.Key;
            nodes[nodes.Count + 1] = element;
            return nodes.Count;
        }

        internal IElement ElementOf(int id) => id != 0 && nodesOf == Document && nodes.TryGetValue(id, out var element) ? element : Document.DocumentElement;

        private void OnCompleted(bool success)
        {
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs { IsSuccess = success });
        }

        internal static string PagePath(Uri uri)
        {
            var folder = Environment.GetEnvironmentVariable("STUB_PAGES");
            if (string.IsNullOrEmpty(folder)) return null;
            var path = Uri.UnescapeDataString(uri.AbsolutePath);
            if (path.EndsWith("/")) path += "index.html";
            return Path.Combine(folder, uri.Host, path.TrimStart('/'));
        }

        /// <summary>Serves documents from the page folder, the cache or HTTP.</summary>
        private class PageRequester : BaseRequester
        {
            private readonly CoreWebView2 owner;

            public PageRequester(CoreWebView2 owner) => this.owner = owner;

            public override bool SupportsProtocol(string protocol) => protocol == "http" || protocol == "https";

            protected override async Task<IResponse> PerformRequestAsync(Request request, CancellationToken cancel)
            {
                var url = request.Address.Href;
                var status = System.Net.HttpStatusCode.OK;
                string html;
                // In this stub, each page text stays cached by URL until the profile is cleared,
                // so reloads and later visits never fetch again, whereas WebView2 follows HTTP
                // caching rules.
                lock (owner.Profile.Cache) owner.Profile.Cache.TryGetValue(url, out html);
                if (html == null)
                {
                    try
                    {
                        var file = PagePath(new Uri(url));
                        html = file != null ? File.ReadAllText(file) : await Http.GetStringAsync(url);
                        lock (owner.Profile.Cache) owner.Profile.Cache[url] = html;
                    }
                    catch (Exception ex)
                    {
                        status = System.Net.HttpStatusCode.NotFound;
                        html = "<html><head><title>Error</title></head><body>" + System.Net.WebUtility.HtmlEncode(ex.Message) + "</body></html>";
                    }
                }
                return VirtualResponse.Create(r => r.Address(request.Address).Status(status).Content(html));
            }
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    /// <summary>The browser control: shows the address and text of the page it holds.</summary>
    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public Uri Source
        {
            get => CoreWebView2 == null ? null : new Uri(CoreWebView2.Source);
            set
            {
                EnsureCoreWebView2Async();
                CoreWebView2.Navigate(value.ToString());
            }
        }

        /// <summary>
        /// In this stub the core is created at once and the task is already complete, whereas
        /// WebView2 initializes asynchronously and CoreWebView2 stays null until that finishes.
        /// </summary>
        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2();
                CoreWebView2.NavigationCompleted += (s, e) => { Invalidate(); NavigationCompleted?.Invoke(this, e); };
            }
            return Task.CompletedTask;
        }

        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            if (CoreWebView2 == null) throw new InvalidOperationException("CoreWebView2 is not initialized.");
            return CoreWebView2.ExecuteScriptAsync(javaScript);
        }

        public void Reload() => CoreWebView2?.Reload();

        protected override void OnPaint(PaintEventArgs e)
        {
            var document = CoreWebView2?.Document;
            var text = document == null ? "" : document.Url + Environment.NewLine + document.Body?.TextContent;
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}
