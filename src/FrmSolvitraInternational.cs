/*
 * A Windows Forms tool screen that drives an embedded WebView2 browser through the listing pages
 * of a site, turns the ad links found there into targets, opens each target and reads the seller's
 * name and phone from a JSON script block into a lead. Start must run first: it restores or
 * creates the AppSession from its JSON file, builds the log and result panes, the browser and two
 * timers, then starts the browser, whose ready event hands over to Proses. The Session object is
 * the shared state, and its IsProcessing flag is the stop signal that the scrape loops check
 * between steps. One timer writes the session file every 30 seconds. The other pushes results not
 * yet saved into the lead lists checked on screen every 3 seconds.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Mapster;
using Newtonsoft.Json;
using Obsalin.Shared;
using Obsalin.Shared.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Z.ExtensionMethods;

namespace Obsalin
{

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public partial class FrmSolvitraInternational : FrmWithCallBack
    {
        /// <summary>
        /// Passed to the host's lead-list calls and used to name the session file and browser
        /// folder.
        /// </summary>
        public Account Account;
        /// <summary>
        /// Held as object and called dynamically in ProcessTargets, which hands it the account and
        /// the current result count.
        /// </summary>
        public object FrmMenu;

        public int ToolId = 1083;
        public string ToolCode = global::Module1.SERT("ﮔﮠ﮷﮷﮳﮶ﮡﮛ﮼ﮦ﮷ﮠ﮼﮳ﮦ﮻﮽﮼﮳﮾", 881130450);
        public string ToolName = global::Module1.SERT("㍍㍹㍮㍮㍪㍯㍸㍂㍥㍿㍮㍹㍥㍪㍿㍢㍤㍥㍪㍧㌫㌦㌫㍟㍮㍪㍦㌫㌨㌺", 487142155);
        /// <summary>
        /// The base address that GetCountryGet resolves country paths against; the first country
        /// item, or one not listed, uses it unchanged.
        /// </summary>
        public string UrlUtama = global::Module1.SERT("ѓяяыЁДДьььЕѝщўўњџшЕљт", 707658811);
        private static string Url;
        /// <summary>
        /// Counts the leads kept since the last ResetCount; ProcessTargets adds one for each lead
        /// it puts into the results.
        /// </summary>
        public int CountNewMessage = 0;

        private AxLog Log;
        private AxScrape Result;
        private AxBrowser Browser;
        private AppSession Session;
        private WebView2DevToolsContext Driver;
        /// <summary>
        /// Set in Start when the restored session was still marked as processing, meaning the
        /// earlier run ended mid-scrape.
        /// </summary>
        private bool IsLastSessionNotCompleted = false;
        private DateTime LastUpdateSession = DateTime.Now;
        List<string> LinkHtmls = new List<string>();
        private readonly HtmlParser Parser = new HtmlParser();
        /// <summary>
        /// Enabled only in Start; each Elapsed event calls SaveSession on a timer thread, and Stop
        /// disables it.
        /// </summary>
        private readonly System.Timers.Timer timerSaveSetting = new System.Timers.Timer
        {
            Interval = 30000,
            Enabled = false,
        };
        /// <summary>
        /// Its handler stops it while the save call starts and restarts it in a finally block, so
        /// it keeps ticking even when that call throws.
        /// </summary>
        private readonly System.Timers.Timer timerSaveToDb = new System.Timers.Timer
        {
            Interval = 3000,
            Enabled = false,
        };
        private IContainer components = null;
        private Sunny.UI.UISplitContainer MainContainer;
        private Sunny.UI.UITabControl Tab1;
        private TabPage TabProcess;
        private TabPage TabResult;
        private TabPage TabLogs;
        private Sunny.UI.UIButton BtnProses;
        private Sunny.UI.UICheckBox IsLoadImages;
        private Sunny.UI.UIButton BtnExportToExcel;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UILabel LblLimitResults;
        private Sunny.UI.UITextBox LimitResults;
        private Sunny.UI.UILabel LblData;
        private Sunny.UI.UICheckBox IsDebug;
        private Sunny.UI.UIButton BtnActions;
        private Sunny.UI.UIProcessBar Progres;
        private Sunny.UI.UIButton BtnOtherOptions;
        private Sunny.UI.UIProgressIndicator Waiting;
        private Timer TimerWaiting;
        private Sunny.UI.UIComboBox Category;
        private Sunny.UI.UILabel LblCategory;
        private Sunny.UI.UIButton BtnContinue;
        private Sunny.UI.UILabel LblSaveToList;
        private Sunny.UI.UIComboTreeView SaveToList;
        private Sunny.UI.UISymbolButton BtnAddList;
        private Sunny.UI.UISymbolButton BtnRefreshList;
        private Sunny.UI.UIContextMenuStrip MnActions;
        private ToolStripMenuItem MnClearCache;
        private ToolStripMenuItem MnTest;
        private Sunny.UI.UIComboBox CountryBox;
        private Sunny.UI.UILabel LblCountry;
        private Sunny.UI.UIButton btnListen;
        private Sunny.UI.UIButton btnWaitData;
        private Timer uiTimerWaitData;
        /// <summary>
        /// Session is not created here, so Start must run before any handler that reads Session.
        /// </summary>
        public FrmSolvitraInternational(Account account, object frmMenu)
        {
            this.InitializeComponent();
            this.Account = account;
            this.FrmMenu = frmMenu;
        }
        /// <summary>
        /// One button both starts and stops a scrape, chosen by the session's IsProcessing flag.
        /// </summary>
        private void BtnProses_Click(object sender, EventArgs e)
        {
            if (Session.IsProcessing == false)
            {
                this.StartScrape();
            }
            else
            {
                this.StopScrape();
                AddLog(Sunny.UI.BaseConfig<ConfigKind>.Current.StopByUser, global::Module1.SERT("懨懏懇懎", 840393121), true);
            }
        }

        /// <summary>
        /// Continues the restored session: its targets that have no lead yet are read.
        /// </summary>
        private async void RestoreDetailState()
        {
            BtnContinue.Visible = false;
            await ShowBusyState();
            // Only targets whose ExtId matches no result's DifNum are read again; for targets A, B
            // and C with a result for B, A and C are processed.
            await ProcessTargets(Session.Targets.Where(t => !Session.Results.Any(r => r.DifNum == t.ExtId)));
            // If the user stopped the run, StopScrape has already shown the idle state, so it is
            // not repeated here.
            if (Session.IsProcessing)
                ShowIdleState();
        }

        /// <summary>
        /// The screen while a scrape runs: progress where the export button sits, options locked,
        /// the button stops; the driver is made on the page shown.
        /// </summary>
        private async Task ShowBusyState()
        {
            // Setting the flag first lets ProcessTargets and the page loop run, and it is the flag
            // they check to stop.
            Session.IsProcessing = true;
            BtnProses.Text = Sunny.UI.BaseConfig<ConfigKind>.Current.Stop;
            BtnExportToExcel.Visible = false;
            // The bar's range is the target limit, so one step per target read fills it when the
            // limit is reached.
            Progres.Maximum = Session.TargetLimit;
            Progres.Value = 0;
            Progres.Visible = true;
            SetOptionsEnabled(false);
            // The driver is set up here rather than in SetupBrowser, which turns automatic driver
            // setup off; OnDriverInitiated fills Driver when it is ready.
            await Browser.InitDriver("");
        }

        private void ShowIdleState()
        {
            Session.IsProcessing = false;
            BtnProses.Text = Sunny.UI.BaseConfig<ConfigKind>.Current.Start;
            Progres.Visible = false;
            BtnExportToExcel.Visible = true;
            SetOptionsEnabled(true);
            // The session file is written each time a run ends, whether by stop, error or the end
            // of the pages.
            SaveSession();
        }

        private void SetOptionsEnabled(bool enabled)
        {
            Category.Enabled = enabled;
            CountryBox.Enabled = enabled;
            LimitResults.Enabled = enabled;
            BtnOtherOptions.Enabled = enabled;
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            // RestoreDetailState is async void, so Invoke returns once it reaches its first await.
            Invoke(new Action(RestoreDetailState));
        }

        private async void BtnAddList_Click(object sender, EventArgs e)
        {
            string name = ShowInputDialog(Sunny.UI.BaseConfig<ConfigKind>.Current.SaveToList, "");
            // A cancelled or empty name adds nothing.
            if (string.IsNullOrEmpty(name))
                return;
            await LeadLists.AddAsync(Account, name);
            // Reloading with the refresh flag keeps the lists the user had already checked.
            await SetDataList(true);
        }

        private void BtnRefreshList_Click(object sender, EventArgs e)
        {
            RefreshList_Click(sender, e);
        }
        private void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            Result.ExportData(global::Module1.SERT("", 2031777164));
        }

        private void BtnActions_Click(object sender, EventArgs e)
        {
            // The menu opens just below the button: horizontal offset 0, vertical offset the
            // button's height.
            Sunny.UI.ControlEx.ShowContextMenuStrip(BtnActions, MnActions, 0, BtnActions.Height);
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            CbSetting_Click(sender, e);
        }

        private void MnClearCache_Click(object sender, EventArgs e)
        {
            ClearCache_Click(sender, e);
        }

        private void MnTest_Click(object sender, EventArgs e)
        {
        }

        private async void Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Category = Category.Text;
            // The opening address holds the category id, so the browser is rebuilt to open the new
            // category's page.
            await RebuildBrowser();
        }

        private void LimitResults_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled stops it going on to the text box; Enter then acts
                // exactly like the Proses button, so it also stops a running scrape.
                e.Handled = true;
                this.BtnProses_Click(this, e);
            }
        }

        private void LimitResults_TextChanged(object sender, EventArgs e)
        {
            // Empty or non-numeric text leaves the previous limit in place.
            if (string.IsNullOrEmpty(LimitResults.Text) == false && StringHelper.IsNumber(LimitResults.Text))
                this.Session.TargetLimit = Convert.ToInt32(this.LimitResults.Text);
        }

        private void IsDebug_CheckedChanged(object sender, EventArgs e)
        {
            // The session keeps the choice even before a browser exists; the browser's config is
            // updated only when there is one.
            this.Session.IsDebug = this.IsDebug.Checked;
            if (this.Browser == null)
                return;
            this.Browser.Cfg.IsDebug = this.IsDebug.Checked;
        }

        private void IsLoadImages_CheckedChanged(object sender, EventArgs e)
        {
            this.Session.IsLoadImage = this.IsLoadImages.Checked;
            if (this.Browser == null)
                return;
            this.Browser.Cfg.IsAllowImages = this.IsLoadImages.Checked;
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            this.Invoke(new Action(HideWaitingIndicator));
        }

        private void HideWaitingIndicator()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void OnBrowserInitiated()
        {
            try
            {
                // Any exception from Invoke is ignored, for example one raised when the form's
                // handle is no longer available.
                this.Invoke(new Action(InitializeFilterUrls));
            }
            catch
            {
            }
        }

        private void InitializeFilterUrls()
        {
            // The setting holds one address per line; splitting on both CR and LF with empty
            // entries removed turns "a\r\nb\r\n" into a and b.
            Browser.Cfg.FilterUrls = Session.Cfg.FilterUrls.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private void OnBrowserReady()
        {
            Proses();
        }

        private async void OnDriverInitiated()
        {
            // Driver stays null until this completes, and ReadUser queries the page through it.
            Driver = await Browser.WebView.CoreWebView2.CreateDevToolsContextAsync();
        }

        private void OnResponseFiltered(object sender, ObsalinEventArgs e)
        {
        }

        private void OnResultOpenUrl(object sender, string e)
        {
            // A result's address is opened in the embedded browser by setting its Source.
            this.Browser.WebView.Source = new Uri(e);
        }

        private void OnTimerSaveToDb(object source, EventArgs e)
        {
            try
            {
                try
                {
                    timerSaveToDb.Stop();
                    this.SaveToMyObsaLin();
                }
                catch
                {
                }
            }
            finally
            {
                timerSaveToDb.Start();
            }
        }

        private async void CountryBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The phone format is replaced only when the country maps to one; otherwise the
            // previous format stays in use.
            string phoneFormat = PhoneFormatGetId(CountryBox.Text);
            if (string.IsNullOrEmpty(phoneFormat) == false)
                Session.Cfg.PhoneFormat = phoneFormat;
            await RebuildBrowser();
        }

        /// <summary>
        /// Makes the browser anew from SetupBrowser, so it opens the page of the chosen country and category.
        /// </summary>
        private async Task RebuildBrowser()
        {
            // The old driver and browser are disposed before a new browser is made; the driver's
            // DisposeAsync is not awaited.
            Driver?.DisposeAsync();
            Browser?.DisposeBrowser();
            SetupBrowser();
            await this.Browser.InitBrowser();
        }

        private void SetupBrowser()
        {
            // step records how far setup got, so the error log shows the stage that failed: 1
            // building the config, 2 wiring the events, 3 adding the view to the panel.
            int step = 0;
            try
            {
                step = 1;
                string sessionFolder = App.PathSessions + this.Account.Code + global::Module1.SERT("Ổ", 554376953) + this.Account.Id + global::Module1.SERT("䖇", 2043692507);
                string categoryId = GetCategoryId(Session.Category);
                string countryUrl = GetCountryGet(CountryBox.Text);
                // The opening address is the country's address, a separator and the category's
                // index.
                string openingUrl = countryUrl + global::Module1.SERT("뱧", 794410056) + categoryId;
                ObsalinBrowserConfig browserConfig = new ObsalinBrowserConfig()
                {
                    SessionFolder = sessionFolder,
                    OpeningUrl = openingUrl,
                    AutoInitBrowser = false,
                    AutoInitDriver = false,
                    AutoOpenDevTools = false,
                    IsAllowImages = IsLoadImages.Checked,
                    DeleteFolderBeforeStart = false,
                    IsDefaultImageDetection = true,
                    IsDebug = IsDebug.Checked
                };
                Browser = new AxBrowser(browserConfig);
                step = 2;
                Browser.BrowserInitiated += (OnBrowserInitiated);
                Browser.BrowserReady += (OnBrowserReady);
                Browser.DriverInitiated += (OnDriverInitiated);
                Browser.ResponseFiltered += (OnResponseFiltered);
                step = 3;
                MainContainer.Panel1.Controls.Add(Browser.WebView);
            }
            catch (Exception ex)
            {
                // The logged message is formatted with the failing step and the exception's
                // message.
                string message = string.Format(global::Module1.SERT("ꞛꞭꞼꞽꞸ꞊ꞺꞧꞿꞻꞭꞺ\uA7E8ꞻꞼꞭꞸ\uA7E8Ꭓꟸꞵ\uA7E8ꟲ\uA7E8Ꭓꟹꞵ", 1680713672), step, ex.Message);
                AddLog(message, global::Module1.SERT("śŬŬűŬ", 1605566750), true);
            }
        }

        /// <summary>
        /// Reads the category pages one after another: their ad links become targets, up to the
        /// limit, and each new target's page is read into a lead, until the pages end or a stop.
        /// </summary>
        private async void StartScrape()
        {
            try
            {
                await ShowBusyState();
                // The loop ends on a stop, when the target limit is reached, or through the break
                // below.
                while (Session.IsProcessing && Session.Targets.Count < Session.TargetLimit)
                {
                    string url = Browser.Cfg.OpeningUrl;
                    // Page 1 uses the opening address as is; for a later page, page 3 is appended
                    // as "&page=3" when the address already has a query and as "?page=3" when it
                    // does not.
                    if (Session.Page > 1)
                        url += (url.Contains("?") ? "&" : "?") + "page=" + Session.Page;
                    await Browser.NavigateToAsync(url);
                    await Wait(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
                    // Targets are counted before reading the links, so Skip(known) reaches only
                    // the ones this page added: with 20 known and 35 after, 15 are processed.
                    int known = Session.Targets.Count;
                    var links = await GetAdLinks();
                    // A page that yields no links, or only links that add no target, is taken as
                    // the end of the listing.
                    if (links.Count == 0 || Session.Targets.Count == known)
                        break;
                    await ProcessTargets(Session.Targets.Skip(known));
                    Session.Page += 1;
                    await Wait(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                }
            }
            catch (Exception ex)
            {
                AddLog(ex.Message, "Error", true);
            }
            // When the user stopped the run, the idle state has already been shown by StopScrape.
            if (Session.IsProcessing)
                ShowIdleState();
        }

        /// <summary>
        /// Opens each target's page and reads it into a lead; the kept ones go to the results.
        /// </summary>
        private async Task ProcessTargets(IEnumerable<LeadTarget> targets)
        {
            // The targets are materialized into a list first, so the loop walks a fixed set of
            // targets.
            foreach (LeadTarget target in targets.ToList())
            {
                // The stop flag is checked before each target, so a stop takes effect after the
                // current target at the latest.
                if (Session.IsProcessing == false)
                    return;
                await Wait(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);
                await Browser.NavigateToAsync(target.Url);
                // The lead takes its id, title and address from the target before the page is
                // read, so a page without seller data still gives a lead without name or phone.
                Lead lead = new Lead { DifNum = target.ExtId, From = target.Title, Src_url = target.Url, Created_at = DateTime.Now };
                AvizinfoInternationalUser user = await ReadUser();
                if (user != null)
                {
                    lead.Name = user.data.name;
                    lead.Mobile = user.data.phone;
                }
                // Progress and the last processed id advance for every target read, whether or not
                // its lead is kept.
                Session.LastProcess = target.ExtId;
                Session.LastUpdate = DateTime.UtcNow;
                // Math.Min keeps the bar's value within its maximum.
                Progres.Value = Math.Min(Progres.Value + 1, Progres.Maximum);
                if (IsLeadKept(lead) == false)
                    continue;
                Session.Results.Add(lead);
                Result.AdaPerubahan = true;
                CountNewMessage += 1;
                ((dynamic)FrmMenu).Kind(Account, Result.Datas.Count.ToString());
                AddLog(target.Title + " : " + lead.Name + " " + lead.Mobile, "Info", true);
            }
        }

        /// <summary>
        /// The seller as the page carries it, in a JSON script block; null when the page has none.
        /// </summary>
        private async Task<AvizinfoInternationalUser> ReadUser()
        {
            // Each JSON script block is tried in page order, and the first one whose data part is
            // present is used.
            foreach (var script in await Driver.QuerySelectorAllAsync("script[type='application/json']"))
            {
                try
                {
                    var user = JsonConvert.DeserializeObject<AvizinfoInternationalUser>(await WebView2Helper.GetText(script, ""));
                    if (user?.data != null)
                        return user;
                }
                catch (JsonException)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// A lead without a phone is kept unless only leads with one are saved; a phone must start
        /// with one of the beginnings that the options dialog lists (the phone format's code and an
        /// initial), when there are any initials.
        /// </summary>
        private bool IsLeadKept(Lead lead)
        {
            // Only digits are compared, so "+40 721-123" becomes "40721123".
            string digits = Regex.Replace(lead.Mobile ?? "", @"\D", "");
            // A lead with no digits in its phone is kept unless the options require a phone.
            if (digits.Length == 0)
                return Session.Cfg.IsSaveOnlyHasPhone == false;
            // The country code is whatever text of the phone format lies between the two markers,
            // reduced to its digits.
            string code = Regex.Replace(StringHelper.GetBetween(Session.Cfg.PhoneFormat ?? "", Module1.SERT("来", 440100685), Module1.SERT("쮅", 228182956)), @"\D", "");
            // Without a code, the initials are split on any run of non-digits ("07, 08" gives 07
            // and 08); with one, they are split on a separator and each piece is reduced to its
            // digits. Empty pieces are dropped and each initial is prefixed with the code: code 40
            // and initials 7 and 72 give 407 and 4072.
            var initials = (code.Length == 0
                    ? Regex.Split(Session.Cfg.FilterPhoneInitial ?? "", @"\D+")
                    : (Session.Cfg.FilterPhoneInitial ?? "").Split(new[] { Module1.SERT("\uDEF2", 1431101129) }, StringSplitOptions.None).Select(i => Regex.Replace(i, @"\D", "")))
                .Where(i => i.Length > 0).Select(i => code + i).ToList();
            // With no initials any phone passes; otherwise "40721123" passes for the initial 4072
            // and fails for 408.
            return initials.Count == 0 || initials.Any(i => digits.StartsWith(i));
        }

        private static readonly Random Pause = new Random();

        /// <summary>
        /// Waits between min and max seconds.
        /// </summary>
        private static Task Wait(int min, int max)
        {
            // Random.Next excludes its upper bound, so the +1 makes max possible: min 2 and max 5
            // wait 2 to 5 seconds. Math.Max guards against a max below min: min 3 and max 1 wait
            // exactly 3 seconds.
            return Task.Delay(Pause.Next(min, Math.Max(min, max) + 1) * 1000);
        }

        /// <summary>
        /// The category's id is its place among the Category items; "" when it is not one of them.
        /// </summary>
        private string GetCategoryId(string category)
        {
            int index = Category.Items.IndexOf(category);
            // For example, the third item gives "2".
            return index < 0 ? "" : index.ToString();
        }

        /// <summary>
        /// The address of the country's site: the main site for the first item or one not listed.
        /// </summary>
        private string GetCountryGet(string country)
        {
            // An index of 0 or -1 covers both the first item and a country not in the list.
            if (CountryBox.Items.IndexOf(country) <= 0)
                return UrlUtama;
            // The country name is escaped and resolved as a folder relative to the main address;
            // by the usual Uri rules it is appended when the main address ends in a slash and
            // replaces its last segment when it does not.
            return new Uri(new Uri(UrlUtama), Uri.EscapeDataString(country) + "/").AbsoluteUri;
        }

        private void StopScrape()
        {
            // Runs on the UI thread; clearing IsProcessing there is what makes the running loops
            // exit at their next check.
            this.Invoke(new Action(ShowIdleState));
        }

        /// <summary>
        /// One session file per account, named from its code and id.
        /// </summary>
        private string SessionFile => App.PathSessions + Account.Code + "_" + Account.Id + ".json";

        /// <summary>
        /// Writes the session to its file; with SaveData the panes' rows become the session's first.
        /// </summary>
        public async void SaveSession(bool SaveData = false)
        {
            try
            {
                // The result pane's rows are cast to a list of leads.
                if (SaveData)
                    Session.SetData((List<Lead>)Result.Datas, Log.Datas);
                string json = JsonConvert.SerializeObject(Session);
                // The folder is created first, so the first save does not fail on a missing
                // directory.
                Directory.CreateDirectory(App.PathSessions);
                // The object is serialized on the calling thread; only the file write runs on a
                // pool thread.
                await Task.Run(() => File.WriteAllText(SessionFile, json));
            }
            catch (Exception ex)
            {
                AddLog(ex.Message, "Error", true);
            }
        }

        /// <summary>
        /// Puts the results not yet saved into each checked list of the host and counts how each went.
        /// </summary>
        public async void SaveToMyObsaLin()
        {
            try
            {
                // Called from the save timer's thread, so the tree view is read through Invoke on
                // the UI thread.
                List<string> listIds = (List<string>)Invoke(new Func<List<string>>(CheckedListIds));
                // The session follows the checks on screen, so a later restore shows the same
                // lists checked.
                Session.ListIds = listIds;
                // With no list checked nothing is saved and nothing is marked as saved, so those
                // results are tried again once a list is checked.
                if (listIds.Count == 0)
                    return;
                // SavedLeads lives only in memory and is not part of the session, so after a
                // restart the restored results are sent to the lists again.
                List<Lead> leads = Session.Results.Where(r => SavedLeads.Contains(r) == false).ToList();
                foreach (Lead lead in leads)
                {
                    foreach (string listId in listIds)
                    {
                        SaveStatus status = await LeadLists.SaveAsync(listId, lead.DifNum, lead);
                        // Each lead is counted once per list: three leads and two checked lists
                        // give six statuses, and any status other than inserted or updated counts
                        // as ignored.
                        if (status == SaveStatus.Inserted) Session.JmlInsert += 1;
                        else if (status == SaveStatus.Updated) Session.JmlUpdate += 1;
                        else Session.JmlIgnored += 1;
                    }
                    // A lead is marked only after every list has been tried, so an exception part
                    // way leaves it to be sent again on a later tick.
                    SavedLeads.Add(lead);
                }
                if (leads.Count > 0)
                    AddLog(string.Format("Saved: {0} inserted, {1} updated, {2} ignored", Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored), "Info", true);
            }
            catch (Exception ex)
            {
                AddLog(ex.Message, "Error", true);
            }
        }

        private readonly HashSet<Lead> SavedLeads = new HashSet<Lead>();

        private List<string> CheckedListIds()
        {
            // Each node's Tag holds the list id that SetDataList put there.
            return SaveToList.Nodes.Cast<TreeNode>().Where(n => n.Checked).Select(n => (string)n.Tag).ToList();
        }

        /// <summary>
        /// Shows the host's lead lists of the account, checked as the session has them; from
        /// Refresh, as the screen has them.
        /// </summary>
        public async Task SetDataList(bool CallFromRefresh = false)
        {
            if (CallFromRefresh)
                Session.ListIds = CheckedListIds();
            List<LeadList> lists = await LeadLists.GetAsync(Account);
            SaveToList.Nodes.Clear();
            foreach (LeadList list in lists)
                SaveToList.Nodes.Add(new TreeNode(list.Name) { Tag = list.Id, Checked = Session.ListIds.Contains(list.Id) });
            // The list buttons become usable once the lists have loaded.
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
        }

        /// <summary>
        /// Restores the session (or makes one), shows the panes, then starts the browser; the
        /// browser's events lead on to Proses.
        /// </summary>
        public async void Start()
        {
            try
            {
                // A missing or unreadable file leaves Session null, and a new session is made
                // below.
                Session = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile));
            }
            catch
            {
                // no session saved yet, or one that cannot be read: a new one is made
            }
            // Remembers whether the last run was interrupted, then clears the flag so the screen
            // starts idle.
            IsLastSessionNotCompleted = Session != null && Session.IsProcessing;
            Session = Session ?? new AppSession(ToolCode, ToolName, new AppSettings());
            Session.IsProcessing = false;

            // Both panes are given the session's own lists of logs and results.
            Log = new AxLog { Datas = Session.Logs };
            Result = new AxScrape { Datas = Session.Results };
            Result.OpenUrl += OnResultOpenUrl;
            TabLogs.Controls.Add(Log);
            TabResult.Controls.Add(Result);
            // Registered with the app's translated forms before TranslateForm applies the texts.
            App.TranslateForms.Add(this);
            TranslateForm();
            LimitResults.Text = Session.TargetLimit.ToString();
            IsDebug.Checked = Session.IsDebug;
            IsLoadImages.Checked = Session.IsLoadImage;

            // The browser is built but not started; the lists are loaded before InitBrowser opens
            // the first page.
            SetupBrowser();
            timerSaveSetting.Elapsed += (s, e) => SaveSession();
            timerSaveToDb.Elapsed += OnTimerSaveToDb;
            timerSaveSetting.Enabled = true;
            timerSaveToDb.Enabled = true;
            await SetDataList();
            await Browser.InitBrowser();
        }

        public void Stop()
        {
            // Clearing the flag lets any running loop exit at its next check; the timers are
            // disabled so no save runs after the panes stop.
            Session.IsProcessing = false;
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            if (Log != null)
                Log.Stop();
            if (Result != null)
                Result.Stop();
            // The driver's DisposeAsync is not awaited, and the browser is disposed right after.
            Driver?.DisposeAsync();
            if (Browser != null)
                Browser.DisposeBrowser();
        }

        public void ResetCount()
        {
            // Called by the host once it has taken in the count of new leads.
            this.CountNewMessage = 0;
        }
    }
}
