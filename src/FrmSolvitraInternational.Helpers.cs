/*
 * Helpers of the plug-in form that wraps an embedded browser. It shows a waiting page in the
 * browser, writes to the log pane, translates the labels, scrolls the page, and clicks through a
 * list page's detail links. GetList collects the anchors with the class header-viewdetail.
 * GetDetail then keeps at most ListPage.LimitResults of them, navigates back to
 * ListPage.CurrentUrl and clicks each link by its index. UI work goes through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp;
using Mapster;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Obsalin.Shared;
using Obsalin.Shared.Services;
using Sunny.UI;
using WebView2.DevTools.Dom;
using Z.ExtensionMethods;
using String = System.String;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    public partial class FrmSolvitraInternational : FrmWithCallBack
    {
        /// <summary>
        /// Tests the country against the strings that Module1.SERT returns, in order, and the first
        /// match picks the value. A country that matches none of them gives "".
        /// </summary>
        private string PhoneFormatGetId(string country)
        {
            string res = "";
            if (country == Module1.SERT("", 252804897)) res = Module1.SERT("", 729259890);
            else if (country == Module1.SERT("", 2134468848)) res = Module1.SERT("", 1771463414);
            else if (country == Module1.SERT("", 1656413012)) res = Module1.SERT("", 1329485415);
            else if (country == Module1.SERT("", 672377501)) res = Module1.SERT("", 1937933911);
            else if (country == Module1.SERT("", 1875801343)) res = Module1.SERT("", 308644275);
            else if (country == Module1.SERT("अयऴयथदऽऺयठ", 1976174926)) res = Module1.SERT("", 661568425);
            else if (country == Module1.SERT("", 1724490415)) res = Module1.SERT("", 1475292481);
            else if (country == Module1.SERT("ꯓꯦ꯭\uABEE꯬\uABEE꯴꯳ꯦꯩ", 1240181639)) res = Module1.SERT("", 172011115);
            else if (country == Module1.SERT("", 1342018647)) res = Module1.SERT("", 433666643);
            else if (country == Module1.SERT("", 1844352840)) res = Module1.SERT("", 1124681420);
            else if (country == Module1.SERT("", 1993578129)) res = Module1.SERT("⎣⎘⎟⎂⎓⎒⏖⎽⎟⎘⎑⎒⎙⎛⏖⏞⏝⏂⏂⏟", 410330102);
            else if (country == Module1.SERT("", 1704004800)) res = Module1.SERT("", 570799563);
            else if (country == Module1.SERT("", 1221841369)) res = Module1.SERT("ﯛﯴﯬﯫﯥﯧﯽﯺﯯﯠﮮﮦﮥ﮷﮷﮶ﮧ", 585169806);
            return res;
        }
        /// <summary>
        /// Invoke runs an async lambda, so it returns once the lambda reaches its first await, not
        /// when the page is shown.
        /// </summary>
        public void ShowWaiting(int inSecond)
        {
            Invoke(new Action(async () =>
            {
                // The message carries inSecond; only the HTML is used, and the image kind is
                // dropped.
                var (msg, image) = Method.HtmlMessage("Bentar acik ngopi dulu...", $"Bentar acik ngopi dulu sambil melihat-lihat WA ataupun IG...Bentar acik waitting {inSecond}", false);
                // The core must exist before NavigateToString can be called on CoreWebView2.
                await Browser.EnsureCoreWebView2Async();
                Browser.CoreWebView2.NavigateToString(msg);
            }));
        }
        public void AddLog(string Message, string Category = "Info", bool AddToDebug = true)
        {
            // Logging is skipped until the log pane exists.
            if (Log != null) Log.AddData(ToolName, Message, Category, AddToDebug);
        }
        /// <summary>
        /// Copies each label's text from the current language strings, so this is called again when
        /// the language changes.
        /// </summary>
        public void TranslateForm()
        {
            var lang = BaseConfig<ConfigKind>.Current;
             LblCategory.Text = lang.Category;
             LblLimitResults.Text = lang.LimitResults;
             LblData.Text = lang.Data;
             LblSaveToList.Text = lang.SaveToList;
             LblOptions.Text = lang.Options;
             IsDebug.Text = lang.IsDebug;
             IsLoadImages.Text = lang.IsLoadImages;
             BtnProses.Text = lang.Start;
             BtnContinue.Text = lang.Continue;
             BtnExportToExcel.Text = lang.ExportToExcel;
             BtnOtherOptions.Text = lang.OtherOptions;
             BtnActions.Text = lang.Actions;
             MnClearCache.Text = lang.ClearCache;
             MnTest.Text = lang.Test;
             TabProcess.Text = lang.Process;
             TabResult.Text = lang.Results;
             TabLogs.Text = lang.Logs;

             // The panes may not be created yet, hence the null checks.
             Log?.Translate();
             Result?.Translate();
        }

        /// <summary>
        /// Makes 101 steps (i from 0 to 100) of 40 ms each, scrolling to y = i × 32. It ends at
        /// 3200 px after about 4 s, then pauses 2 s more. Because it is async void, callers cannot
        /// await it.
        /// </summary>
        public async void ScrollAndNextPage()
        {
            for (int i = 0; i <= 100; i++)
            {
                await Task.Delay(40);
                await Browser.WebView.ExecuteScriptAsync($"scrollTo(0, {i * 32})");
            }
            await Task.Delay(2000);
        }
        public async Task<List<HtmlElement>> GetList()
        {
            var documentAll = await Browser.GetDocumentHtmlElement();
            // The class selector here must match the class name that GetDetail clicks by index.
            var elements = await documentAll.QuerySelectorAllAsync("a.header-viewdetail");
            return elements.ToList();
        }

        public async void GetDetail()
        {
            // The links are counted on the page shown now, before navigating back to the list.
            var elements = await GetList();

            Invoke(new Action(async () =>
            {
                Browser.MoveToUri(ListPage.CurrentUrl);
            }));

            // Clears the previous rows before the new ones are read.
            ListPage.Table.Rows.Clear();
            // With the default limit of 10 and 25 links, it keeps the first 10. With 4 links, it
            // keeps all 4.
            elements = elements.Take(ListPage.LimitResults).ToList();

            for (var i = 0; i < elements.Count; i++)
            {
                // The click is looked up by index in the live document each time, so index i must
                // still point to the same link on the page then shown.
                string json = await Browser.WebView.ExecuteScriptAsync($@"document.getElementsByClassName('header-viewdetail')[{i}].click()");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
