using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Mapster;
using Newtonsoft.Json;
using Obsalin.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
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
        public Account Account;
        public object FrmMenu;

        public int ToolId = 1083;
        public string ToolCode = global::Module1.SERT("ﮔﮠ﮷﮷﮳﮶ﮡﮛ﮼ﮦ﮷ﮠ﮼﮳ﮦ﮻﮽﮼﮳﮾", 881130450);
        public string ToolName = global::Module1.SERT("㍍㍹㍮㍮㍪㍯㍸㍂㍥㍿㍮㍹㍥㍪㍿㍢㍤㍥㍪㍧㌫㌦㌫㍟㍮㍪㍦㌫㌨㌺", 487142155);
        public string UrlUtama = global::Module1.SERT("ѓяяыЁДДьььЕѝщўўњџшЕљт", 707658811);
        private static string Url;
        public int CountNewMessage = 0;

        private AxLog Log;
        private AxScrape Result;
        private AxBrowser Browser;
        private AppSession Session;
        private WebView2DevToolsContext Driver;
        private bool IsLastSessionNotCompleted = false;
        private DateTime LastUpdateSession = DateTime.Now;
        List<string> LstStr = new List<string>();
        private readonly HtmlParser Parser = new HtmlParser();
        private readonly System.Timers.Timer timerSaveSetting = new System.Timers.Timer
        {
            Interval = 30000,
            Enabled = false,
        };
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
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIButton btnListen;
        private Sunny.UI.UIButton btnWaitData;
        private Timer uiTimerWaitData;
        public FrmSolvitraInternational(Account account, object frmMenu)
        {
            this.InitializeComponent();
            this.Account = account;
            this.FrmMenu = frmMenu;
        }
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

        private void RestoreDetailState()
        {
            throw new NotImplementedException();
        }

        private void ShowIdleState()
        {
            throw new NotImplementedException();
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            Invoke(new Action(RestoreDetailState));
        }

        private async void BtnAddList_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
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
            Sunny.UI.ControlEx.ShowContextMenuStrip((Control)BtnActions, MnActions, 0, ((Control)BtnActions).Height);
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            CbSetting_Click(sender, e);
        }

        private void MnClearCache_Click(object sender, EventArgs e)
        {
            button1_Click(sender, e);
        }

        private void MnTest_Click(object sender, EventArgs e)
        {
        }

        private async void Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void LimitResults_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = (-3 != 0);
                this.BtnProses_Click((object)this, (EventArgs)e);
            }
        }

        private void LimitResults_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(LimitResults.Text) == false && StringHelper.IsNumber(LimitResults.Text))
                this.Session.TargetLimit = Convert.ToInt32(this.LimitResults.Text);
        }

        private void IsDebug_CheckedChanged(object sender, EventArgs e)
        {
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
                this.Invoke(new Action(InitializeFilterUrls));
            }
            catch
            {
            }
        }

        private void InitializeFilterUrls()
        {
            Browser.Cfg.FilterUrls = Session.Cfg.FilterUrls.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private void OnBrowserReady()
        {
            Proses();
        }

        private async void OnDriverInitiated()
        {
            Driver = await Browser.WebView.CoreWebView2.CreateDevToolsContextAsync();
        }

        private void OnResponseFiltered(object sender, ObsalinEventArgs e)
        {
        }

        private void OnResultOpenUrl(object sender, string e)
        {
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
            throw new NotImplementedException();
        }

        private void SetupBrowser()
        {
            int step = 0;
            try
            {
                step = 1;
                string[] folderParts = new string[5];
                folderParts[0] = App.PathSessions;
                folderParts[1] = this.Account.Code;
                folderParts[2] = global::Module1.SERT("Ổ", 554376953);
                folderParts[3] = this.Account.Id;
                folderParts[4] = global::Module1.SERT("䖇", 2043692507);
                string sessionFolder = String.Concat(folderParts);
                string categoryId = GetCategoryId(Session.Category);
                string countryUrl = GetCountryGet(CountryBox.Text);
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
                string message = string.Format(global::Module1.SERT("ꞛꞭꞼꞽꞸ꞊ꞺꞧꞿꞻꞭꞺ\uA7E8ꞻꞼꞭꞸ\uA7E8Ꭓꟸꞵ\uA7E8ꟲ\uA7E8Ꭓꟹꞵ", 1680713672), (object)step, (object)ex.Message);
                AddLog(message, global::Module1.SERT("śŬŬűŬ", 1605566750), true);
            }
        }

        private async void StartScrape()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The category's id is its place among the Category items; "" when it is not one of them.
        /// </summary>
        private string GetCategoryId(string category)
        {
            int index = Category.Items.IndexOf(category);
            return index < 0 ? "" : index.ToString();
        }

        /// <summary>
        /// The address of the country's site: the main site for the first item or one not listed.
        /// </summary>
        private string GetCountryGet(string country)
        {
            if (CountryBox.Items.IndexOf(country) <= 0)
                return UrlUtama;
            return new Uri(new Uri(UrlUtama), Uri.EscapeDataString(country) + "/").AbsoluteUri;
        }

        private void StopScrape()
        {
            this.Invoke(new Action(ShowIdleState));
        }

        private string SessionFile => App.PathSessions + Account.Code + "_" + Account.Id + ".json";

        /// <summary>
        /// Writes the session to its file; with SaveData the panes' rows become the session's first.
        /// </summary>
        public async void SaveSession(bool SaveData = false)
        {
            try
            {
                if (SaveData)
                    Session.SetData((List<Lead>)Result.Datas, Log.Datas);
                string json = JsonConvert.SerializeObject(Session);
                Directory.CreateDirectory(App.PathSessions);
                await Task.Run(() => File.WriteAllText(SessionFile, json));
                LastUpdateSession = DateTime.Now;
            }
            catch (Exception ex)
            {
                AddLog(ex.Message, "Error", true);
            }
        }

        public async void SaveToMyObsaLin()
        {
            throw new NotImplementedException();
        }

        public async Task SetDataList(bool CallFromRefresh = false)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Restores the session (or makes one), shows the panes, then starts the browser; the
        /// browser's events lead on to Proses.
        /// </summary>
        public async void Start()
        {
            try
            {
                Session = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile));
            }
            catch
            {
            }
            IsLastSessionNotCompleted = Session != null && Session.IsProcessing;
            Session = Session ?? new AppSession(ToolCode, ToolName, new AppSettings());
            Session.IsProcessing = false;

            Log = new AxLog { Datas = Session.Logs };
            Result = new AxScrape { Datas = Session.Results };
            Result.OpenUrl += OnResultOpenUrl;
            TabLogs.Controls.Add(Log);
            TabResult.Controls.Add(Result);
            App.TranslateForms.Add(this);
            TranslateForm();
            LimitResults.Text = Session.TargetLimit.ToString();
            IsDebug.Checked = Session.IsDebug;
            IsLoadImages.Checked = Session.IsLoadImage;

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
            Session.IsProcessing = 0 != 0;
            if (Log != null)
                Log.Stop();
            if (Result != null)
                Result.Stop();
            Driver?.DisposeAsync();
            if (Browser != null)
                Browser.DisposeBrowser();
        }

        public void ResetCount()
        {
            this.CountNewMessage = 0;
        }
    }
}
