/*
 * Runs the callback form's WebView: it reads values from the loaded page by running scripts,
 * builds lead or account records from them, and sends them to the cloud API through the base
 * form's helpers. List items under the first ".theme_blocks" element carry an HTML-encoded
 * exposure log, and each entry in it becomes a lead. Account pages are read field by field, then
 * created or updated on the server depending on whether the page address is the my-leads page.
 * Page work is sent to the UI thread with Invoke, because WebView2 must be used on the thread that
 * created it. Pluginsetting and Lead are the row shapes exchanged with the server.
 */
using Mapster;
using Microsoft.Web.WebView2.DevToolsProtocolExtension;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Obsalin.Shared;
using Serenity.Data;
using Serenity.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Z.ExtensionMethods;
using static System.Net.Mime.MediaTypeNames;

namespace Obsalin
{
    public partial class FrmSolvitraInternational : FrmWithCallBack
    {
        /// <summary>
        /// Only AddHtmlCallBack uses this, cancelling it through ?. so a null value is tolerated
        /// there.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// InitWebBrowser must run after InitializeComponent, because MainContainer and its Panel1
        /// are created there.
        /// </summary>
        public FrmSolvitraInternational() : base("GetKaltonInternationalDifNum")
        {
            InitializeComponent();
            base.InitWebBrowser(MainContainer.Panel1);
        }

        /// <summary>
        /// The background task immediately hands the work back to the UI thread, where it disables
        /// both buttons and starts the timer that polls the page.
        /// </summary>
        private async void btnListen_Click(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {
                this.Invoke(new Action(() =>
                {
                    this.btnListen.Enabled = false;
                    this.btnWaitData.Enabled = false;
                    this.uiTimerWaitData.Enabled = true;
                }));

            });
        }

        /// <summary>
        /// Shared across ticks. AddNewLead writes its current value into each record it sends under
        /// the key "Step".
        /// </summary>
        private int Step = 0;

        /// <summary>
        /// 监控新数据
        /// </summary>
        private async void uiTimerWaitData_Tick(object sender, EventArgs e)
        {
            // Each tick calls WaitData twice on the UI thread, first with 0 and false, then with 1
            // and true, and leaves Step at 1. WaitData is async void, so Invoke returns before its
            // script finishes, and errors raised after its first await are handled by its own
            // catch rather than by this one.
            await Task.Run(() =>
            {
                try
                {
                    this.Invoke(new Action(() =>
                    {
                        Step = 0;
                        WaitData(Step, Step == 1);
                        Step = 1;
                        WaitData(Step, Step == 1);
                        Step = 1;
                    }));
                }
                catch (Exception ex)
                {
                    // This catch only sees errors from Invoke itself or from the synchronous part
                    // of the delegate.
                    this.AddLog("监控新数据 ：" + ex.Message);
                }
            });
        }

        /// <summary>
        /// 等待数据
        /// </summary>
        private async void WaitData(int step, bool IsStep)
        {
            try
            {
                var html = await WebViewControl.CoreWebView2.ExecuteScriptAsync("document.body.outerHTML");
                html = Regex.Unescape(html);

                if (!string.IsNullOrEmpty(html))
                {
                    IsStep &= true;
                }
            }
            catch (Exception ex)
            {
                // Logging is the only reaction; the timer keeps running, so the next tick tries
                // again.
                this.AddLog("等待数据：" + ex.Message);
            }
        }
        public static DateTime GetDatetimeWithoutMilliseconds(DateTime dateTime)
        {
            // Drops the fractional seconds by formatting to whole-second precision and parsing
            // back. For example, 12:30:45.678 becomes 12:30:45 on the same date.
            return DateTime.Parse(dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
        }


        private async void btnPrintData_Click(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {

            });
        }

        /// <summary>
        /// 抓取数据
        /// </summary>
        async Task CatchDataAsync()
        {
            // Invoke is given an async Action, so it returns at the lambda's first await. The
            // returned task completes before the page has been read, and later errors reach only
            // the inner catch.
            await Task.Run(() =>
            {
                this.Invoke(new Action(async () =>
                {
                    try
                    {
                        var cards = await WebViewControl.CoreWebView2.ExecuteScriptAsync("document.querySelectorAll('.fp-d-card')");
                        if (!string.IsNullOrEmpty(cards))
                        {
                            cards = Regex.Unescape(cards); // 取出内容
                        }
                        // These two empty strings become PrintData's xuhao and shangpin in
                        // GetDifLead.
                        string[] xianli = { "", "" };

                        PrintData objPrintData;

                        // Only the first ".theme_blocks" element is used. Its NodeId limits the
                        // second query to list items inside it.
                        var eleBlocks = await WebViewControl.GetElementsBySelectorAsync(".theme_blocks", 0);
                        if (eleBlocks != null && eleBlocks.Count > 0)
                        {
                            var records = new List<string>();

                            var eleBlock = await WebViewControl.GetElementsBySelectorAsync("li[data-links]", eleBlocks[0].NodeId);
                            GetDifLead(eleBlock, xianli, out objPrintData, records);
                        }
                    }
                    catch (Exception e)
                    {
                        this.AddLog("抓取数据：" + e.Message);
                    }
                }));

            });
        }

        /// <summary>
        /// 获取异同数据
        /// </summary>
        private void GetDifLead(List<WebView2.DevTools.Dom.HtmlElement> eleBlock, string[] xianli, out PrintData objPrintData, List<string> records)
        {
            // One PrintData instance is reused for every lead. The out parameter ends up holding
            // the values of the last exposure entry processed.
            objPrintData = new PrintData();
            objPrintData.xuhao = xianli.ElementAtOrDefault(0);
            objPrintData.shangpin = xianli.ElementAtOrDefault(1);

            foreach (var item in eleBlock)
            {
                // 广告位置
                var clzPos = item.Attributes["class"];
                // records keys items by their class attribute, so an item whose class was already
                // seen is skipped. Because a class is added only when it is absent,
                // SingleOrDefault never finds two matches.
                var drCur = records.SingleOrDefault(q => { return q.Equals(clzPos); });
                if (drCur != null)
                    continue;

                records.Add(clzPos);
                var links = item.Attributes["data-links"];
                var href = item.Attributes["href"];
                // The link is built by appending the item's href to a fixed base address.
                var link = "https://www.freeads.com/zh-cn/" + href;
                // Captures the text after 'exposure_log&quot;:' up to the first following '}]'.
                // HtmlDecode then restores the encoded quotes before the JSON is parsed.
                var strM = Regex.Match(links, @"exposure_log&quot;:(.+?)}]");
                if (strM.Success)
                {
                    var log = WebUtility.HtmlDecode(strM.Groups[1].Value);
                    IEnumerable<exposure_log> dataModels = JsonConvert.DeserializeObject<List<exposure_log>>(log);
                    // Each entry overwrites the shared PrintData and is sent at once, so each
                    // AddNewLead call receives the values of the current entry.
                    foreach (var dataModel in dataModels)
                    {

                        objPrintData.difNum = dataModel.commodityId.ToString();
                        objPrintData.WhereAdVertise = dataModel.advertisementID;
                        objPrintData.ProductType = dataModel.adType;

                        AddNewLead(objPrintData, link);
                    }

                }
            }
        }

        /// <summary>
        /// 增加新线索
        /// </summary>
        void AddNewLead(PrintData printData, string link)
        {
            // Builds a lead record with status 1, the ad position and type in attr5 and attr6, and
            // the built link. GetValueCombine turns it into a dictionary, and an empty dictionary
            // means nothing is sent.
            TransformationSolvitraInter transform = new TransformationSolvitraInter();
            transform.difNum = printData.difNum;
            transform.status = 1;
            transform.attr5 = printData.WhereAdVertise;
            transform.attr6 = printData.ProductType;
            transform.srcUrl = link;

            transform.source = "FSolvitraInter";
            transform.taskid = global::Module1.TemplSopSolvitra;
            var addData = GetValueCombine(transform);
            if (addData.Count > 0)
            {
                // Records the shared Step value, which is 1 after any timer tick has run.
                addData.Add("Step", Step);

                var retStatus = SaveDataForCloudApi(addData);
                // Only status 200 counts as success; any other status is logged as a failed sync.
                AddLog(retStatus.Status == 200 ? "同步数据到服务器成功" : "同步数据到服务器失败");
            }
        }

        /// <summary>
        /// 提取并增加新线索
        /// </summary>
        async Task ExtractAddNewLead()
        {
            await Task.Run(() =>
            {
                this.Invoke(new Action(async () =>
                {
                    try
                    {
                        var cardText = await WebViewControl.CoreWebView2.ExecuteScriptAsync("document.getElementsByClassName('fp-d-card')[0].innerText");
                        if (!string.IsNullOrEmpty(cardText))
                        {
                            cardText = Regex.Unescape(cardText); // 取出内容
                        }
                        string[] xianli = { "", "" };         

                        PrintData objPrintData;

                        var eleBlocks = await WebViewControl.GetElementsBySelectorAsync(".theme_blocks", 0);
                        if (eleBlocks != null && eleBlocks.Count > 0)
                        {
                            var records = new List<string>();

                            var eleBlock = await WebViewControl.GetElementsBySelectorAsync("li[data-links]", eleBlocks[0].NodeId);
                            GetDifLead(eleBlock, xianli, out objPrintData, records);
                        }
                    }
                    catch (Exception e)
                    {
                        this.AddLog("提取并增加新线索：" + e.Message);
                    }
                }));
            });
        }

        /// <summary>
        /// 判断配置表里面是否有这个数据
        /// </summary>
        private async Task<bool> IsHasPluginsetting()
        {
            // The remark read from the page is the login name checked on the server. An empty
            // remark stops the check with a message box.
            string logname = GetRemarkFromPage();
            if (string.IsNullOrEmpty(logname))
            {
                MessageBox.Show("备註为空");
                return false;
            }
            SaveRequest<Pluginsetting> saveRequest = new SaveRequest<Pluginsetting>();
            saveRequest.Entity = new Pluginsetting();
            saveRequest.Entity.Logname = logname;
            saveRequest.Entity.Status = 1;

            var pluginSetting = await CloudApi.GetPluginsetting(saveRequest);


            // The check passes only when the server returns data whose Status equals the requested
            // value of 1. A disabled account or a missing remark yields false.
            if (pluginSetting.Data == null || !saveRequest.Entity.Status.Equals(pluginSetting.Data.Status))
            {
                MessageBox.Show("请检查账号是否被禁用， 或者在配置表中添加该账号备注：" + saveRequest.Entity.Logname);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reports an empty result through CallBackResult, reloads the page, then cancels any
        /// running token on the UI thread.
        /// </summary>
        public override void AddHtmlCallBack()
        {
            CallBackResult("");

            WebViewControl.Reload();
            WebViewControl.Refresh();
            this.Invoke(new Action(() =>
            {
                this.cancellationTokenSource?.Cancel();
            }));

        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {

            });

        }
        /// <summary>
        /// Invoke is given a Func&lt;Task&gt;, so it returns that task, which is cast and awaited.
        /// The reload below therefore waits until the check and the branch choice have finished.
        /// AddData and RefreshData start their own async Actions, however, so their page reads are
        /// not awaited here.
        /// </summary>
        private async void SavedDataAsync(bool SaveData)
        {
            await Task.Run(async () =>
            {
                await (Task)this.Invoke(new Func<Task>(async () =>
                {

                    if (!await IsHasPluginsetting()) return;

                    // The address comes back JSON-quoted. Contains still matches because it tests
                    // for a substring.
                    var url = await WebViewControl.CoreWebView2.ExecuteScriptAsync("encodeURI(document.URL)");
                    var remark = GetRemarkFromPage();
                    // The first piece from ParseKey is used as the login name for the config
                    // lookup.
                    var pieces = SaveRequest<Pluginsetting>.ParseKey(remark);
                    var logname = pieces[0];
              
                    var pluginConfig = await CloudApi.GetPluginConfigFromServer(new SaveRequest<Pluginsetting> { Entity = new Pluginsetting { Status = 1, Logname = logname } });

                    if (pluginConfig?.Data == null)
                    {
                        MessageBox.Show("请检查账号是否被禁用， 或者在配置表中添加该账号备注：" + logname);
                        return;
                    }
                    // The my-leads page refreshes the stored number; any other page adds fresh
                    // data.
                    if (url.Contains("https://www.freeads.com/zh-cn/my-leads"))
                        RefreshData(pluginConfig);
                    else
                        AddData(pluginConfig);

                }));

                // The page reloads only when the caller asks for it, and only after the save step
                // above has returned.
                if (SaveData)
                {
                    this.Invoke(new Action(() =>
                    {
                        WebViewControl.Reload();
                        WebViewControl.Refresh();
                    }));
                }
            });
        }



        private void AddData(RsApi<List<Pluginsetting>> pluginConfig)
        {

            // Builds one Lead per config row, with DifNum taken from PhoneDom. A non-200 reply
            // from the server shows its error info and stops before the page is read.
            if (pluginConfig?.Data != null)
            {
                List<Lead> leadlist = new List<Lead>();
                foreach (var pc in pluginConfig?.Data)
                {
                    leadlist.Add(new Lead { LoginName = pc.Logname, DifNum = pc.PhoneDom });
                }
                var retStatus = CloudApi.GetSolvitraInternationalDifNumTypeFromServer(leadlist);
                if (retStatus.Status != 200)
                {
                    MessageBox.Show("请检查账号是否被禁用， 或者在配置表中添加该账号备注：" + retStatus.Error.Info);
                    return;
                }
            }
            else
            {
                MessageBox.Show("请检查账号是否被禁用， 或者在配置表中添加该账号备注");
                return;
            }

            this.Invoke(new Action(async () =>
            {
                try
                {
                    // These three values are stored as returned, still JSON-quoted; only difNum
                    // below is unescaped.
                    var r_phone_status_enter_times = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('#userMenu-phoneNumber .r_phone_status_enter_times').innerText");
                    var r_phone_status_sent_times = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('#userMenu-phoneNumber .r_phone_status_sent_times').innerText");
                    var r_leads_number_total = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('#userMenu-phoneNumber .r_leads_number_total').innerText");

                    var difNum = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('#userMenu-phoneNumber .r-zone').title");
                    difNum = Regex.Unescape(difNum);

                    TransformationSolvitraInter transform = new TransformationSolvitraInter();
                    transform.difNum = difNum;
                    transform.status = 1;
                    transform.attr1 = r_phone_status_enter_times;
                    transform.attr2 = r_phone_status_sent_times;
                    transform.attr3 = r_leads_number_total;
                    // The weekly limit is derived from the enter-times text through
                    // GetStringToInt.
                    transform.weeklyLimit = GetStringToInt(r_phone_status_enter_times);

                    // Set to 1 on Sundays by the local clock, and 0 on other days.
                    transform.addnumWei = DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 1 : 0;

                    transform.source = "FSolvitraInter";
                    transform.taskid = global::Module1.TemplSopSolvitra;
                    var addData = GetValueCombine(transform);
                    if (addData.Count > 0)
                    {
                        var retStatus = SaveDataForCloudApi(addData);
                        AddLog(retStatus.Status == 200 ? "同步数据到服务器成功" : "同步数据到服务器失败");
                    }
                }
                catch (Exception ex)
                {

                    this.AddLog("保存数据：" + ex.Message);
                }
            }));
        }

        private void RefreshData(RsApi<List<Pluginsetting>> pluginConfig)
        {
            if (pluginConfig?.Data == null)
            {
                MessageBox.Show("请检查账号是否被禁用， 或者在配置表中添加该账号备注");
                return;
            }

            this.Invoke(new Action(async () =>
            {
                try
                {
                    // The page remark is matched against each config row's Logname. On a match,
                    // the record's difNum becomes that row's PhoneDom.
                    var phoneDom = GetRemarkFromPage();
                    foreach (var pc in pluginConfig?.Data)
                    {
                        if (phoneDom == pc.Logname) 
                        {
                            phoneDom = pc.PhoneDom;
                            TransformationSolvitraInter transform = new TransformationSolvitraInter();

                            transform.difNum = phoneDom;

                            transform.source = "FSolvitraInter";
                            transform.taskid = global::Module1.TemplSopSolvitra;
                            var addData = GetValueCombine(transform);
                            if (addData.Count > 0)
                            {
                                var retStatus = SaveDataForCloudApi(addData);
                                AddLog(retStatus.Status == 200 ? "同步数据到服务器成功" : "同步数据到服务器失败");
                            }
                        }
                    }                    
                }
                catch (Exception ex)
                {

                    this.AddLog("保存数据：" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// Reads the remark, then hands over to CheckObjectClass, which reads the remark again
        /// itself.
        /// </summary>
        private void GetInfo()
        {
            var phoneDom = GetRemarkFromPage();

            CheckObjectClass();
        }
        private async void CheckObjectClass()
        {         
            var url = await WebViewControl.CoreWebView2.ExecuteScriptAsync("encodeURI(document.URL)");          
            
            // Not awaited: the click is dispatched and the method continues at once to choose
            // between refresh and add.
            WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('#js-session-info span').click()");
            
            var remark = GetRemarkFromPage();
            var array = SaveRequest<Pluginsetting>.ParseKey(remark);
             // On the my-leads page the existing server account is refreshed; on any other page a
             // new account is created.
             if (url.Contains("https://www.freeads.com/zh-cn/my-leads"))
                RefreshAccount(array[0]);
            else
                AddAccount(array[0]);
        }
        private void RefreshAccount(string logname)
        {
            // The page reads run inside an async Action on the UI thread, so the caller returns
            // before they finish.
            this.Invoke(new Action(async () =>
            {
                try
                {                    
                    var email = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul span[class=""r-disabled ""]').innerText");
                    var privileges = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul li.info_privileges span').innerText");
                    var time = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul li.info_validity span').innerText");
                    // When the JSON-escaped validity text contains a particular phrase, the fixed
                    // date 2099/12/31 is stored instead.
                    time = time.Contains("\\u6c38\\u4e45\\u6709\\u6548") ? "2099/12/31" : time;                    
                    var levelName = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul li.info_grade span').innerText");
                    var income = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul li.info_income span').innerText");
                    var asset = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul li.info_assets span').innerText");
                    var organization = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul li.info_organization span').innerText");
                    var richPrice = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('a.r-zone').innerText");
                    var enterTimes = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('#userMenu-phoneNumber .r_phone_status_enter_times').innerText");
                    
                    // Most values are stored as returned by the scripts, still JSON-quoted.
                    Account transform = new Account();
                    transform.logname = logname;
                    transform.email = email;
                    transform.money = income;
                    transform.integral = asset;
                    transform.level = levelName;
                    transform.levelExpiry = time;
                    transform.attr1 = privileges;
                    transform.attr3 = organization;
                    transform.attr4 = richPrice;
                    transform.attr2 = enterTimes;

                    transform.source = "FSolvitraInter";
                    transform.taskid = global::Module1.TemplSopSolvitra;

                    // A refresh requires the account to exist on the server; otherwise a message
                    // box is shown and nothing is posted.
                    var accountModel = await CloudApi.GetAccount(logname);
                    if (accountModel.Data == null)
                    {
                        MessageBox.Show("这个账号获取不到数据:" + logname);
                        return;
                    }
                    // The read values are converted to an ExpandoObject without the logname key,
                    // and then passed to TypeHelper.TransFormObject together with the server's
                    // account model.
                    var dictionary = transform.Adapt<Serenity.ComponentModel.ExpandoObject>().With(q => q.Remove("logname"));
                    TypeHelper.TransFormObject(dictionary, accountModel.Data);

                    // The update result is checked synchronously. Only status 200 is logged; any
                    // other status is silent.
                    var  rsApi =CloudApi.SolvitraAPIPost("Account/Account/Update", accountModel.Data);
                    if (rsApi.Status == 200)
                        AddLog("刷新账号数据成功");

                }
                catch (Exception ex)
                {

                    this.AddLog("保存账号数据：" + ex.Message);
                }
            }));
        }
        private void AddAccount(string logname)
        {

            // Reads the same page fields as RefreshAccount, but with the opposite rule on whether
            // the account already exists.
            this.Invoke(new Action(async () =>
            {
                try
                {

                    var email = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul span[class=""r-disabled ""]').innerText");
                    var privileges = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul li.info_privileges span').innerText");
                    var time = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul li.info_validity span').innerText");
                    time = time.Contains("\\u6c38\\u4e45\\u6709\\u6548") ? "2099/12/31" : time;
                    var levelName = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul li.info_grade span').innerText");
                    var income = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul li.info_income span').innerText");
                    
                    var asset = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul li.info_assets span').innerText");
                    var organization = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('div.sr_account_info ul li.info_organization span').innerText");
                    var richPrice = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('a.r-zone').innerText");
                    var enterTimes = await WebViewControl.CoreWebView2.ExecuteScriptAsync(@"document.querySelector('#userMenu-phoneNumber .r_phone_status_enter_times').innerText");
                    
                    Account transform = new Account();
                    transform.logname = logname;
                    transform.email = email;
                    transform.money = income;
                    transform.integral = asset;
                    transform.level = levelName;
                    transform.levelExpiry = time;
                    transform.attr1 = privileges;
                    transform.attr3 = organization;
                    transform.attr4 = richPrice;
                    transform.attr2 = enterTimes;

                    transform.source = "FSolvitraInter";
                    transform.taskid = global::Module1.TemplSopSolvitra;

                    var accountModel = await CloudApi.GetAccount(logname);
                    // An account that already exists is not created again; the message points the
                    // user to refresh instead.
                    if (accountModel.Data != null)
                    {
                        MessageBox.Show("已有这个账号，可以刷新");
                        return;
                    }
               
                    // Unlike the update, the create call posts every adapted field, including
                    // logname.
                    var rsApi = CloudApi.SolvitraAPIPost("Account/Account/Create", transform.Adapt<Serenity.ComponentModel.ExpandoObject>());
                    if (rsApi.Status == 200)
                        AddLog("保存账号数据成功");

                }
                catch (Exception ex)
                {

                    this.AddLog("保存账号数据：" + ex.Message);
                }
            }));
        }

    }


    /// <summary>
    /// Config row read from the server. Status 1 is the value requested and compared in
    /// IsHasPluginsetting, and PhoneDom supplies the number used as difNum.
    /// </summary>
    class Pluginsetting : Row
    {
        public int PluginsettingId { get; set; }
        public string Logname { get; set; }
        public string Pass { get; set; }
        public string Cookie { get; set; }
        public string PhoneDom { get; set; }

        public int Status { get; set; }

    }

    /// <summary>
    /// Lead row sent to the server. AddData fills only LoginName and DifNum.
    /// </summary>
    public class Lead : Row
    {
        public string LoginName { get; set; }

        public string From { get; set; }

        public string TimeAdd { get; set; }

        public int? CountryId { get; set; }

        public string Name { get; set; }

        public string Mobile { get; set; }

        public string Phone2 { get; set; }

        public string Email { get; set; }

        public string DifNum { get; set; }

        public int difNumType { get; set; }

        public DateTime? Timebid { get; set; }

        public string Src_url { get; set; }

        public int Type { get; set; }

        public DateTime Created_at { get; set; }

        public int Status { get; set; }

        public int disallowHistory { get; set; }

    }
}
