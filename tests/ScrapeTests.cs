/*
 * Drives the scraping side of the plug-in end to end: each test builds a Plugin, works its
 * controls on the UI thread through Ui.Do and Ui.Get, then polls with Ui.Until until the session
 * or browser settles. Stub pages written by Ui.Page stand in for the ad site and are found by host
 * and path. Continue seeds an unfinished session file before start-up, answers the start-up dialog
 * and presses continue. Quick sets both detail intervals to zero. Each test ends with Dispose,
 * which fails if any UI handler threw meanwhile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Obsalin.Shared;
using Sunny.UI;
using Xunit;

namespace Tests
{
    public class ScrapeTests
    {
        /// <summary>
        /// The page's only JSON script block holds {"data":{"name":…,"phone":…}}; a null phone is
        /// written as JSON null, which the filter test uses for Cid.
        /// </summary>
        private static string User(string name, string phone) =>
            "<html><body><script type=\"application/json\">" + JsonConvert.SerializeObject(new { data = new { name, phone } }) + "</script></body></html>";

        /// <summary>Starts a plug-in on a saved unfinished session holding these targets, continues it and waits until it is idle.</summary>
        private static Plugin Continue(AppSettings cfg, params (string Id, string Title, string Page)[] targets)
        {
            // A fresh folder, so no test_7.json left by another test is restored instead.
            var sessions = Plugin.NewFolder();
            // IsProcessing true is what makes start-up treat the saved session as unfinished and
            // offer to continue it.
            var saved = new AppSession("c", "n", cfg) { IsProcessing = true };
            foreach (var target in targets)
            {
                var url = "http://ads.test/ad/" + target.Id;
                saved.Targets.Add(new LeadTarget(target.Id, target.Title, url, "t", ""));
                // A target with a page gets a stub at its address; one without a page gets an
                // existing lead under the same DifNum, standing for a target read in an earlier
                // run.
                if (target.Page != null) Ui.Page(url, target.Page);
                else saved.Results.Add(new Lead { DifNum = target.Id, Name = "earlier" });
            }
            // The name test_7.json matches the account that Plugin creates, code "test" and Id
            // "7".
            File.WriteAllText(sessions + "test_7.json", JsonConvert.SerializeObject(saved));
            var p = new Plugin(sessions);
            // Confirms the dialog that start-up opens for the unfinished session; BtnContinue only
            // appears after that.
            Ui.Answer(DialogResult.OK);
            Ui.Until(() => Ui.Field<Control>(p.Form, "BtnContinue").Visible);
            Ui.Do(() => Ui.Field<Button>(p.Form, "BtnContinue").PerformClick());
            // Both conditions are required, so the helper returns only once the continued run has
            // ended, not merely after the click.
            Ui.Until(() => !Ui.Field<Control>(p.Form, "BtnContinue").Visible && !p.Session.IsProcessing);
            return p;
        }

        private static AppSettings Quick(bool onlyPhone = false, string initials = "")
        {
            return new AppSettings { IntervalDetailMin = 0, IntervalDetailMax = 0, IsSaveOnlyHasPhone = onlyPhone, FilterPhoneInitial = initials };
        }

        /// <summary>
        /// One ad link on the opening page; the run is expected to end by itself and log
        /// NoResultStop.
        /// </summary>
        [Fact]
        public void Scrape_GoesBusy_OpensTheCategoryPage_ReadsItsLinksAndEndsIdle()
        {
            var p = new Plugin();
            var page = p.Field<AxBrowser>("Browser").Cfg.OpeningUrl;
            Ui.Page(page, "<html><body><div class=\"ad\"><a href=\"/ad/9\"><b>Bike</b></a></div></body></html>");
            Ui.Do(() =>
            {
                p.Session.Cfg.IntervalListMin = p.Session.Cfg.IntervalListMax = 1;
                Ui.Field<Button>(p.Form, "BtnProses").PerformClick();
                // These checks run in the same UI callback as the click, so the busy state must be
                // set synchronously by the click handler.
                Assert.True(p.Session.IsProcessing);
                Assert.Equal(BaseConfig<ConfigKind>.Current.Stop, Ui.Field<Control>(p.Form, "BtnProses").Text);
                Assert.True(Ui.Field<Control>(p.Form, "Progres").Visible);
                Assert.False(Ui.Field<Control>(p.Form, "Category").Enabled);
            });
            Ui.Until(() => !p.Session.IsProcessing);
            Assert.Equal(new Uri(page), p.Field<AxBrowser>("Browser").WebView.Source);
            Assert.Contains(p.Session.Logs, l => l.Message == BaseConfig<ConfigKind>.Current.NoResultStop);
            Ui.Do(() =>
            {
                Assert.True(Ui.Field<Control>(p.Form, "BtnExportToExcel").Visible);
                Assert.False(Ui.Field<Control>(p.Form, "Progres").Visible);
                Assert.True(Ui.Field<Control>(p.Form, "Category").Enabled);
            });
            // Ui.Read gives "" while the file is missing or half written, so polling continues
            // until the saved session shows the run as idle.
            Ui.Until(() => Ui.Read(App.PathSessions + "test_7.json").Contains("\"IsProcessing\":false"));
            p.Dispose();
        }

        [Fact]
        public void Scrape_StartedByEnter_StopsWhenThButtonIsPressedAgain()
        {
            var p = new Plugin();
            var limit = p.Field<TextBox>("LimitResults");
            Ui.Do(() =>
            {
                p.Session.Cfg.IntervalListMin = p.Session.Cfg.IntervalListMax = 2;
                // OnKeyDown is protected, so reflection raises Enter on the limit box; it is
                // expected to start a run just as the button does.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(limit, new object[] { new KeyEventArgs(Keys.Enter) });
                Assert.True(p.Session.IsProcessing);
                Ui.Field<Button>(p.Form, "BtnProses").PerformClick();
            });
            // Checked after Do returns, so the second click is expected to stop the run
            // synchronously.
            Assert.False(p.Session.IsProcessing);
            Assert.Contains(p.Session.Logs, l => l.Message == BaseConfig<ConfigKind>.Current.StopByUser);
            Assert.Equal(BaseConfig<ConfigKind>.Current.Start, p.Field<Control>("BtnProses").Text);
            // The stopped run may still log NoResultStop later; the following line checks that
            // this does not turn processing back on.
            Ui.Until(() => p.Session.Logs.Any(l => l.Message == BaseConfig<ConfigKind>.Current.NoResultStop));
            Assert.False(p.Session.IsProcessing);
            p.Dispose();
        }

        [Fact]
        public void Continue_ReadsTheTargetsWithoutALeadIntoLeads()
        {
            // Target 1 already has a lead, target 2 has a user page, and target 3 is a page with
            // no JSON. Results keep target order, and target 3 still gets a lead, with a null
            // name.
            var p = Continue(Quick(), ("1", "Bike", null), ("2", "Car", User("Bob", "29 123")), ("3", "Sofa", "<html><body>sold</body></html>"));
            var results = p.Session.Results;
            Assert.Equal(new[] { "1", "2", "3" }, results.Select(r => r.DifNum));
            Assert.Equal(("Bob", "29 123", "Car", "http://ads.test/ad/2"), (results[1].Name, results[1].Mobile, results[1].From, results[1].Src_url));
            Assert.Null(results[2].Name);
            // The menu shows all three leads, while the new-message count is 2, matching the two
            // targets read in this run.
            Assert.Equal("3", p.Menu.Count);
            Assert.Equal(2, p.Form.CountNewMessage);
            p.Dispose();
        }

        /// <summary>The digits that the options dialog puts before each initial for this phone format: where its lines for initials 5 and 6 part.</summary>
        private static string Code(string format) => Ui.Get(() =>
        {
            // The dialog is built with a session and then given the settings again through SetCfg,
            // both with the same phone format.
            using (var dialog = new FrmFreeadsInternationalSetting(new AppSession("c", "n", new AppSettings { PhoneFormat = format })))
            {
                dialog.SetCfg(new AppSettings { PhoneFormat = format });
                // Sets the initial box, lets the dialog rebuild its info label and returns the
                // label text.
                string Line(string initial)
                {
                    Ui.Field<TextBox>(dialog, "FilterPhoneInitial").Text = initial;
                    dialog.SetFilterPhoneInitial();
                    return Ui.Field<Label>(dialog, "FilterPhoneInitialInfo").Text;
                }
                string five = Line("5"), six = Line("6");
                // Keeps the common prefix of the two lines, up to the first index where they
                // differ, then drops every non-digit. For example, lines differing first at index
                // 10 keep characters 0–9, and only their digits remain.
                return Regex.Replace(five.Substring(0, Enumerable.Range(0, five.Length).First(i => five[i] != six[i])), @"\D", "");
            }
        });

        [Fact]
        public void Filters_KeepOnlyLeadsWithAPhoneThatStartsWithTheFormatsCodeAndAnInitial()
        {
            var cfg = Quick(true, "29");
            var code = Code(cfg.PhoneFormat);
            // A non-empty code is what separates Ann's number from Bob's in the cases below.
            Assert.NotEmpty(code);
            // With phone-only saving and initial "29", only Ann is expected to pass: Bob lacks the
            // code, Cid has no phone, and Dan has the code followed by 44 rather than 29.
            var p = Continue(cfg,
                ("4", "Bike", User("Ann", "+" + code + " 29 111")), ("5", "Car", User("Bob", "29 222")),
                ("6", "Sofa", User("Cid", null)), ("7", "Lamp", User("Dan", code + "-44-555")));
            Assert.Equal(new[] { "Ann" }, p.Session.Results.Select(r => r.Name));
            p.Dispose();
        }

        [Fact]
        public void CategoryAndCountry_SendTheBrowserToTheirPage()
        {
            var p = new Plugin();
            var first = p.Field<AxBrowser>("Browser");
            Ui.Do(() => Ui.Field<ComboBox>(p.Form, "Category").SelectedIndex = 6);
            // Changing the category replaces the browser control, so the wait is for a different
            // instance that has also reached its opening address.
            Ui.Until(() => Opened(p) && Ui.Field<AxBrowser>(p.Form, "Browser") != first);
            Assert.Equal(p.Field<ComboBox>("Category").Text, p.Session.Category);
            Assert.EndsWith("6", p.Field<AxBrowser>("Browser").Cfg.OpeningUrl);

            var format = p.Session.Cfg.PhoneFormat;
            Ui.Do(() => Ui.Field<ComboBox>(p.Form, "CountryBox").SelectedIndex = 2);
            // GetCountryGet is reached by reflection, using the country box's current text.
            var country = Ui.Get(() => (string)Ui.Call(p.Form, "GetCountryGet", Ui.Field<ComboBox>(p.Form, "CountryBox").Text));
            Assert.NotEqual(p.Form.UrlUtama, country);
            Ui.Until(() => Opened(p) && Ui.Field<AxBrowser>(p.Form, "Browser").Cfg.OpeningUrl.StartsWith(country));
            // Switching country must leave the phone format unchanged.
            Assert.Equal(format, p.Session.Cfg.PhoneFormat);
            p.Dispose();
        }

        private static bool Opened(Plugin p)
        {
            var browser = Ui.Field<AxBrowser>(p.Form, "Browser");
            // Both sides go through AbsoluteUri, so forms such as a missing trailing slash compare
            // equal; a null Source gives false.
            return browser.WebView.Source?.AbsoluteUri == new Uri(browser.Cfg.OpeningUrl).AbsoluteUri;
        }

        [Fact]
        public void PageHelpers_WaitingPage_Scroll_ListAndDetail()
        {
            var p = new Plugin();
            var browser = p.Field<AxBrowser>("Browser");
            // ExecuteScriptAsync returns the result as JSON, which is why the URL is compared with
            // quotes and scrollY as a bare number.
            Func<string, string> run = script => Ui.Get(() => browser.WebView.ExecuteScriptAsync(script).Result);
            Ui.Do(() => p.Form.ShowWaiting(37));
            Ui.Until(() => run("document.body.textContent").Contains("37"));

            const string list = "http://ads.test/list/";
            // Three detail links a, b and c, each reporting its letter to the host object "clicks"
            // when clicked.
            Ui.Page(list, "<html><body>" + string.Concat("abc".Select(c => $"<a class=\"header-viewdetail\" onclick=\"chrome.webview.hostObjects.clicks.Add('{c}')\">{c}</a>")) + "</body></html>");
            var clicks = new Clicks();
            Ui.Do(() => browser.WebView.CoreWebView2.AddHostObjectToScript("clicks", clicks));
            Ui.Do(() => browser.MoveToUri(list));
            Ui.Until(() => run("document.URL") == "\"" + list + "\"");
            // GetList returns a task that is taken on the UI thread and then polled from here, so
            // the UI thread is never blocked waiting for it.
            var links = Ui.Get(() => p.Form.GetList());
            Ui.Until(() => links.IsCompleted);
            Assert.Equal(3, links.Result.Count);

            Ui.Do(() => p.Form.ScrollAndNextPage());
            Ui.Until(() => run("scrollY") == "3200");

            ListPage.CurrentUrl = list;
            // With the static limit set to 2, GetDetail is expected to click only the first two
            // links, in page order.
            ListPage.LimitResults = 2;
            Ui.Do(() => p.Form.GetDetail());
            Ui.Until(() => clicks.Names.Count >= 2);
            Assert.Equal(new[] { "a", "b" }, clicks.Names);
            p.Dispose();
        }

        /// <summary>
        /// Receives calls from page script through chrome.webview.hostObjects.clicks; Names records
        /// the letters in call order.
        /// </summary>
        public class Clicks
        {
            public readonly List<string> Names = new List<string>();

            public void Add(string name) => Names.Add(name);
        }
    }
}
