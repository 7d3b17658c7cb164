// Stand-in for the host program's shared library (Obsalin.Shared, Obsalin.Plugin, the base form
// FrmWithCallBack and its helpers), which is not served here. Written from the plug-in's calls:
// the log and results panes show their rows in grids, AxBrowser drives the WebView2 stand-in, and
// CloudApi (a server) keeps what it is sent in memory and answers from it. The host's lead lists
// and saved leads live in a plain JSON file (LeadLists.PathFile).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Shared;
using Serenity.Services;
using Sunny.UI;
using WebView2.DevTools.Dom;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;
using WebView = Microsoft.Web.WebView2.WinForms.WebView2;

/// <summary>Keeps a secret readable only with its key (AES with a key made from the key text).</summary>
public static class Extensions
{
    public static string EncryptRSA(string text, string key)
    {
        using (var aes = Cipher(key))
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length));
        }
    }

    public static string DecryptRSA(string text, string key)
    {
        using (var aes = Cipher(key))
        {
            var bytes = Convert.FromBase64String(text);
            return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length));
        }
    }

    private static Aes Cipher(string key)
    {
        var aes = Aes.Create();
        using (var sha = SHA256.Create()) aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
        aes.IV = aes.Key.Take(16).ToArray();
        return aes;
    }
}

namespace Obsalin.Plugin
{
    /// <summary>What the host calls on a plug-in.</summary>
    public interface IPlugin2
    {
        string Name();
        Task Start();
        void Stop();
        void ResetCount();
    }
}

namespace Obsalin
{
    public static class App
    {
        /// <summary>Folder of the plug-ins' sessions, ending with a separator.</summary>
        public static string PathSessions { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obsalin", "Sessions") + Path.DirectorySeparatorChar;

        /// <summary>Forms that the host translates when its language changes.</summary>
        public static readonly List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string category)
        {
            System.Diagnostics.Debug.WriteLine(category + ": " + message);
        }
    }

    /// <summary>The host's language strings.</summary>
    public class ConfigKind
    {
        public string Actions { get; set; } = "Actions";
        public string Category { get; set; } = "Category";
        public string ClearCache { get; set; } = "Clear cache";
        public string Continue { get; set; } = "Continue";
        public string Data { get; set; } = "data";
        public string ExportToExcel { get; set; } = "Export to Excel";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs";
        public string Filters { get; set; } = "Filters";
        public string GetDetail { get; set; } = "Get detail";
        public string GetList { get; set; } = "Get list";
        public string Interval { get; set; } = "Interval";
        public string IsDebug { get; set; } = "Debug";
        public string IsLoadImages { get; set; } = "Load images";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
        public string LimitResults { get; set; } = "Limit results";
        public string Login { get; set; } = "Login";
        public string Logs { get; set; } = "Logs";
        public string NextPage { get; set; } = "Next page";
        public string NoResultStop { get; set; } = "No result found, stopped.";
        public string Options { get; set; } = "Options";
        public string OtherOptions { get; set; } = "Other options";
        public string Password { get; set; } = "Password";
        public string PhoneInitial { get; set; } = "phone initials";
        public string Process { get; set; } = "Process";
        public string ReadyToStart { get; set; } = "Ready to start.";
        public string ResetDefault { get; set; } = "Reset default";
        public string Results { get; set; } = "Results";
        public string SaveToList { get; set; } = "Save to list";
        public string Seconds { get; set; } = "seconds";
        public string SessionNotCompleted { get; set; } = "The last session of {0} was not completed. Continue it?";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string StopByUser { get; set; } = "Stopped by user.";
        public string Successfully { get; set; } = "Successfully";
        public string Test { get; set; } = "Test";
        public string Username { get; set; } = "Username";
    }

    public static class StringHelper
    {
        public static bool IsNumber(string text) => !string.IsNullOrEmpty(text) && text.All(char.IsDigit);

        /// <summary>The text between the first start and the end after it; "" when either is missing.</summary>
        public static string GetBetween(this string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }
    }

    /// <summary>A page to be read into a lead.</summary>
    public class LeadTarget
    {
        public string ExtId { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public string ToolCode { get; set; }
        public string Keyword { get; set; }

        public LeadTarget(string extId, string title, string url, string toolCode, string keyword)
        {
            ExtId = extId;
            Title = title;
            Url = url;
            ToolCode = toolCode;
            Keyword = keyword;
        }
    }

    public class Log
    {
        public DateTime Time { get; set; }
        public string Tool { get; set; }
        public string Category { get; set; }
        public string Message { get; set; }
    }

    /// <summary>The host's base form: a page whose browser scripts can call back into it.</summary>
    public class FrmWithCallBack : UIPage
    {
        private readonly string callBackName;

        public WebView WebViewControl { get; private set; }

        /// <summary>Raised with what a page's call-back reported.</summary>
        public event Action<string> CallBackReceived;

        public FrmWithCallBack()
        {
        }

        public FrmWithCallBack(string callBackName)
        {
            this.callBackName = callBackName;
        }

        /// <summary>Puts a browser into the container and hands this form to its scripts.</summary>
        public void InitWebBrowser(Control container)
        {
            WebViewControl = new WebView { Dock = DockStyle.Fill };
            container.Controls.Add(WebViewControl);
            WebViewControl.EnsureCoreWebView2Async();
            WebViewControl.CoreWebView2.AddHostObjectToScript(callBackName, this);
        }

        public virtual void AddHtmlCallBack()
        {
        }

        public void CallBackResult(string result) => CallBackReceived?.Invoke(result);

        /// <summary>The object's public values that are set, by name.</summary>
        public Dictionary<string, object> GetValueCombine(object data)
        {
            return data.GetType().GetProperties()
                .Select(p => new KeyValuePair<string, object>(p.Name, p.GetValue(data)))
                .Where(p => p.Value != null)
                .ToDictionary(p => p.Key, p => p.Value);
        }

        public RsApi<object> SaveDataForCloudApi(Dictionary<string, object> data) => CloudApi.SolvitraAPIPost("Data/Save", data);

        /// <summary>The remark of the page shown: its title.</summary>
        public string GetRemarkFromPage() => WebViewControl?.CoreWebView2?.Document?.Title ?? "";

        /// <summary>The digits of the text as a number; 0 when it has none.</summary>
        public int GetStringToInt(string text)
        {
            var digits = new string((text ?? "").Where(char.IsDigit).ToArray());
            return digits.Length == 0 ? 0 : int.Parse(digits);
        }
    }
}

namespace Obsalin.Shared
{
    public class Account
    {
        public string Code { get; set; }
        public string Id { get; set; }
        public string logname { get; set; }
        public string email { get; set; }
        public string money { get; set; }
        public string integral { get; set; }
        public string level { get; set; }
        public string levelExpiry { get; set; }
        public string attr1 { get; set; }
        public string attr2 { get; set; }
        public string attr3 { get; set; }
        public string attr4 { get; set; }
        public string source { get; set; }
        public string taskid { get; set; }
    }

    public class RsApiError
    {
        public string Info { get; set; }
    }

    public class RsApi<T>
    {
        public int Status { get; set; }
        public T Data { get; set; }
        public RsApiError Error { get; set; }
    }

    /// <summary>The cloud server: keeps what it is sent in memory and answers from it.</summary>
    public static class CloudApi
    {
        private static readonly List<object> Store = new List<object>();

        public static RsApi<object> SolvitraAPIPost(string path, object data)
        {
            lock (Store) if (!Store.Contains(data)) Store.Add(data);
            return new RsApi<object> { Status = 200, Data = data };
        }

        public static Task<RsApi<T>> GetPluginsetting<T>(SaveRequest<T> request)
        {
            return Task.FromResult(new RsApi<T> { Status = 200, Data = Find(request.Entity).FirstOrDefault() });
        }

        public static Task<RsApi<List<T>>> GetPluginConfigFromServer<T>(SaveRequest<T> request)
        {
            var found = Find(request.Entity);
            return Task.FromResult(new RsApi<List<T>> { Status = 200, Data = found.Count == 0 ? null : found });
        }

        public static Task<RsApi<Account>> GetAccount(string logname)
        {
            return Task.FromResult(new RsApi<Account> { Status = 200, Data = Find(new Account { logname = logname }).FirstOrDefault() });
        }

        public static RsApi<List<T>> GetSolvitraInternationalDifNumTypeFromServer<T>(List<T> items)
        {
            foreach (var item in items) SolvitraAPIPost("", item);
            return new RsApi<List<T>> { Status = 200, Data = items };
        }

        /// <summary>The stored items of T whose text values equal those set in the probe.</summary>
        private static List<T> Find<T>(T probe)
        {
            var keys = typeof(T).GetProperties().Where(p => p.PropertyType == typeof(string) && p.GetValue(probe) != null).ToList();
            lock (Store) return Store.OfType<T>().Where(item => keys.All(p => Equals(p.GetValue(item), p.GetValue(probe)))).ToList();
        }
    }

    public class LeadList
    {
        public string Id { get; set; }
        public string Account { get; set; }
        public string Name { get; set; }

        /// <summary>The saved leads, by their key.</summary>
        public Dictionary<string, JObject> Leads { get; set; } = new Dictionary<string, JObject>();
    }

    public enum SaveStatus { Inserted, Updated, Ignored }

    /// <summary>The host's lead lists of each account, kept in a plain JSON file.</summary>
    public static class LeadLists
    {
        private static readonly object Gate = new object();

        public static string PathFile { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obsalin", "leadlists.json");

        public static Task<List<LeadList>> GetAsync(Account account)
        {
            lock (Gate) return Task.FromResult(Read().Where(l => l.Account == Owner(account)).ToList());
        }

        public static Task<LeadList> AddAsync(Account account, string name)
        {
            lock (Gate)
            {
                var lists = Read();
                var list = new LeadList { Id = Guid.NewGuid().ToString("N"), Account = Owner(account), Name = name };
                lists.Add(list);
                Write(lists);
                return Task.FromResult(list);
            }
        }

        /// <summary>Puts the lead into the list under its key: a new key is inserted, a known one updated, unless nothing changed.</summary>
        public static Task<SaveStatus> SaveAsync(string listId, string key, object lead)
        {
            lock (Gate)
            {
                var lists = Read();
                var list = lists.First(l => l.Id == listId);
                var json = JObject.FromObject(lead);
                var status = !list.Leads.TryGetValue(key, out var saved) ? SaveStatus.Inserted
                    : JToken.DeepEquals(saved, json) ? SaveStatus.Ignored : SaveStatus.Updated;
                list.Leads[key] = json;
                if (status != SaveStatus.Ignored) Write(lists);
                return Task.FromResult(status);
            }
        }

        private static string Owner(Account account) => account.Code + "/" + account.Id;

        private static List<LeadList> Read()
        {
            return File.Exists(PathFile) ? JsonConvert.DeserializeObject<List<LeadList>>(File.ReadAllText(PathFile)) : new List<LeadList>();
        }

        private static void Write(List<LeadList> lists)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PathFile));
            File.WriteAllText(PathFile, JsonConvert.SerializeObject(lists, Formatting.Indented));
        }
    }

    public static class TypeHelper
    {
        /// <summary>Sets the target's properties from the values of the same names.</summary>
        public static void TransFormObject(IDictionary<string, object> values, object target)
        {
            foreach (var property in target.GetType().GetProperties().Where(p => p.CanWrite && values.ContainsKey(p.Name)))
                property.SetValue(target, Convert.ChangeType(values[property.Name], property.PropertyType, CultureInfo.InvariantCulture));
        }
    }

    public class ObsalinEventArgs : EventArgs
    {
        public string Url { get; }

        public ObsalinEventArgs(string url) => Url = url;
    }

    public class ObsalinBrowserConfig
    {
        public string SessionFolder { get; set; }
        public string OpeningUrl { get; set; }
        public bool AutoInitBrowser { get; set; }
        public bool AutoInitDriver { get; set; }
        public bool AutoOpenDevTools { get; set; }
        public bool IsAllowImages { get; set; }
        public bool DeleteFolderBeforeStart { get; set; }
        public bool IsDefaultImageDetection { get; set; }
        public bool IsDebug { get; set; }

        /// <summary>Parts of addresses that the browser does not load.</summary>
        public List<string> FilterUrls { get; set; } = new List<string>();
    }

    /// <summary>The host's browser: a WebView2 that opens a page, then a driver on it.</summary>
    public class AxBrowser
    {
        public readonly ObsalinBrowserConfig Cfg;
        public readonly WebView WebView = new WebView { Dock = DockStyle.Fill };

        public event Action BrowserInitiated;
        public event Action BrowserReady;
        public event Action DriverInitiated;
        public event EventHandler<ObsalinEventArgs> ResponseFiltered;

        public AxBrowser(ObsalinBrowserConfig cfg)
        {
            Cfg = cfg;
            if (cfg.AutoInitBrowser) _ = InitBrowser();
        }

        public CoreWebView2 CoreWebView2 => WebView.CoreWebView2;

        public Task EnsureCoreWebView2Async() => WebView.EnsureCoreWebView2Async();

        public async Task InitBrowser()
        {
            await WebView.EnsureCoreWebView2Async();
            WebView.CoreWebView2.NavigationStarting += (s, e) =>
            {
                if (!Cfg.FilterUrls.Any(f => e.Uri.Contains(f))) return;
                e.Cancel = true;
                ResponseFiltered?.Invoke(this, new ObsalinEventArgs(e.Uri));
            };
            BrowserInitiated?.Invoke();
            await NavigateToAsync(Cfg.OpeningUrl);
            BrowserReady?.Invoke();
            if (Cfg.AutoInitDriver) await InitDriver("");
        }

        public async Task InitDriver(string url)
        {
            if (!string.IsNullOrEmpty(url)) await NavigateToAsync(url);
            DriverInitiated?.Invoke();
        }

        /// <summary>Opens the address and waits until the page is loaded or refused.</summary>
        public Task NavigateToAsync(string url)
        {
            var done = new TaskCompletionSource<bool>();
            EventHandler<CoreWebView2NavigationCompletedEventArgs> completed = null;
            completed = (s, e) =>
            {
                WebView.NavigationCompleted -= completed;
                done.TrySetResult(e.IsSuccess);
            };
            WebView.NavigationCompleted += completed;
            WebView.CoreWebView2.Navigate(url);
            return done.Task;
        }

        public void MoveToUri(string url) => _ = NavigateToAsync(url);

        public Task<HtmlElement> GetDocumentHtmlElement()
        {
            return Task.FromResult(new HtmlElement(CoreWebView2, CoreWebView2.Document.DocumentElement));
        }

        public void DisposeBrowser()
        {
            WebView.Parent?.Controls.Remove(WebView);
            WebView.Dispose();
        }
    }

    /// <summary>A pane that shows a list's rows in a grid, refreshed when AdaPerubahan is set.</summary>
    public abstract class AxGridPane : UserControl
    {
        protected readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly Timer timer = new Timer { Interval = 500 };

        /// <summary>Set when the rows changed; the pane shows them anew within half a second.</summary>
        public bool AdaPerubahan { get; set; }

        protected abstract IList Rows { get; }

        protected AxGridPane()
        {
            Dock = DockStyle.Fill;
            Controls.Add(Grid);
            timer.Tick += (s, e) => ShowRows();
            timer.Start();
        }

        private void ShowRows()
        {
            if (!AdaPerubahan || Rows == null) return;
            AdaPerubahan = false;
            lock (Rows)
            {
                var copy = Array.CreateInstance(Rows.GetType().GetGenericArguments()[0], Rows.Count);
                Rows.CopyTo(copy, 0);
                Grid.DataSource = copy;
            }
        }

        public void Stop() => timer.Stop();
    }

    public class AxLog : AxGridPane
    {
        public List<Log> Datas { get; set; } = new List<Log>();

        protected override IList Rows => Datas;

        public void AddData(string tool, string message, string category, bool addToDebug)
        {
            lock (Datas) Datas.Add(new Log { Time = DateTime.Now, Tool = tool, Category = category, Message = message });
            AdaPerubahan = true;
            if (addToDebug) App.Debug(message, category);
        }

        public void Translate() => Text = BaseConfig<ConfigKind>.Current.Logs;
    }

    public class AxScrape : AxGridPane
    {
        public IList Datas { get; set; }

        protected override IList Rows => Datas;

        /// <summary>Raised with the address in a row's cell that was double-clicked.</summary>
        public event EventHandler<string> OpenUrl;

        public AxScrape()
        {
            Grid.CellDoubleClick += (s, e) =>
            {
                var value = e.RowIndex < 0 || e.ColumnIndex < 0 ? null : Grid[e.ColumnIndex, e.RowIndex].Value as string;
                if (Uri.TryCreate(value, UriKind.Absolute, out var uri) && uri.Scheme.StartsWith("http")) OpenUrl?.Invoke(this, value);
            };
        }

        public void Translate() => Text = BaseConfig<ConfigKind>.Current.Results;

        /// <summary>Writes the rows with a header to a CSV file that Excel opens; asks where when the path is empty.</summary>
        public void ExportData(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                using (var dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", FileName = "results.csv" })
                {
                    if (dialog.ShowDialog() != DialogResult.OK) return;
                    path = dialog.FileName;
                }
            }
            var properties = Datas.GetType().GetGenericArguments()[0].GetProperties();
            var lines = new List<string> { string.Join(",", properties.Select(p => Csv(p.Name))) };
            lock (Datas)
                foreach (var row in Datas) lines.Add(string.Join(",", properties.Select(p => Csv(p.GetValue(row)))));
            File.WriteAllLines(path, lines, new UTF8Encoding(true));
        }

        private static string Csv(object value)
        {
            return "\"" + (Convert.ToString(value, CultureInfo.InvariantCulture) ?? "").Replace("\"", "\"\"") + "\"";
        }
    }
}

namespace Obsalin.Shared.Helper
{
    public static class WebView2Helper
    {
        /// <summary>The trimmed text of the element, or of its first match of the selector when one is given.</summary>
        public static async Task<string> GetText(HtmlElement element, string selector)
        {
            var target = string.IsNullOrEmpty(selector) ? element : await element.QuerySelectorAsync(selector);
            return target?.Element.TextContent.Trim() ?? "";
        }

        /// <summary>Waits until the selector finds elements or the time (ms) is up; never throws.</summary>
        public static async Task<HtmlElement[]> WaitElementsSafe(this WebView2DevToolsContext context, string selector, bool all, int timeout)
        {
            var waited = 0;
            while (true)
            {
                try
                {
                    var found = await context.QuerySelectorAllAsync(selector);
                    if (found.Length > 0) return all ? found : found.Take(1).ToArray();
                }
                catch (Exception)
                {
                    return new HtmlElement[0];
                }
                if (waited >= timeout) return new HtmlElement[0];
                await Task.Delay(200);
                waited += 200;
            }
        }

        /// <summary>Clears the browser's cache and hands back the address of the page it was on.</summary>
        public static async Task<string> ClearCache(this WebView webView)
        {
            var url = webView.CoreWebView2.Source;
            await webView.CoreWebView2.Profile.ClearBrowsingDataAsync();
            return url;
        }
    }
}

namespace Obsalin.Shared.Services
{
    public static class Method
    {
        /// <summary>A page that shows a message; the image names its kind (error or info).</summary>
        public static (string Html, string Image) HtmlMessage(string title, string message, bool isError)
        {
            var image = isError ? "error" : "info";
            var html = "<html><head><title>" + System.Net.WebUtility.HtmlEncode(title) + "</title></head><body class=\"" + image + "\"><h1>"
                       + System.Net.WebUtility.HtmlEncode(title) + "</h1><p>" + System.Net.WebUtility.HtmlEncode(message) + "</p></body></html>";
            return (html, image);
        }
    }
}
