/*
 * Checks how the plug-in enters the host and what its screen does after start-up. Each test builds
 * a Plugin, which is created, shown and started on the UI thread, and waits for the ReadyToStart
 * log. The tests cover the host entry points, the panes placed at start-up, saving and restoring
 * sessions, the option controls, the waiting indicator, opening a result's address and
 * retranslation. Controls belong to the UI thread, so assertions on them run inside Ui.Do or
 * Ui.Get.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Obsalin.Shared;
using Sunny.UI;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void HostEntry_ShowsThePluginInItsTemplate_StartsResetsAndStops()
        {
            var p = new Plugin();
            // The name is expected to begin with the account code and end with its Id.
            Assert.Matches("^test.*7$", Ui.Get(() => p.App.Name()));
            // The form is hosted inside the plug-in template form rather than standing as its own
            // window.
            Assert.Same(p.App.PluginForm(), Ui.Get(() => p.Form.Parent));
            Assert.False(Ui.Get(() => p.Form.TopLevel));
            Ui.Do(() => { p.Form.CountNewMessage = 4; p.App.ResetCount(); });
            Assert.Equal(0, p.Form.CountNewMessage);
            // Stop is expected to dispose the plug-in form.
            Ui.Do(() => p.App.Stop());
            Assert.True(Ui.Get(() => p.Form.IsDisposed));
        }

        [Fact]
        public void StartUp_PutsPanesAndBrowserInPlace_TranslatesAndSaysReady()
        {
            var p = new Plugin();
            Ui.Do(() =>
            {
                Assert.IsType<AxLog>(Ui.Field<TabPage>(p.Form, "TabLogs").Controls[0]);
                Assert.IsType<AxScrape>(Ui.Field<TabPage>(p.Form, "TabResult").Controls[0]);
                Assert.IsType<Microsoft.Web.WebView2.WinForms.WebView2>(Ui.Field<UISplitContainer>(p.Form, "MainContainer").Panel1.Controls[0]);
                Assert.Equal(BaseConfig<ConfigKind>.Current.Category, Ui.Field<Control>(p.Form, "LblCategory").Text);
                Assert.Contains(p.Session.Logs, l => l.Message == BaseConfig<ConfigKind>.Current.ReadyToStart);
                Assert.True(Ui.Field<Control>(p.Form, "BtnActions").Enabled);
                // The sessions folder is fresh, so no unfinished session exists and continue stays
                // hidden.
                Assert.False(Ui.Field<Control>(p.Form, "BtnContinue").Visible);
            });
            p.Dispose();
        }

        [Fact]
        public void StartUp_WithAnUnfinishedSessionSaved_AsksAndShowsItToContinue()
        {
            var sessions = Plugin.NewFolder();
            var saved = new AppSession("c", "n", new AppSettings()) { IsProcessing = true };
            saved.Results.Add(new Lead { DifNum = "1", Name = "Ann" });
            File.WriteAllText(sessions + "test_7.json", JsonConvert.SerializeObject(saved));
            var p = new Plugin(sessions);
            Ui.Answer(DialogResult.OK);
            Ui.Until(() => Ui.Field<Control>(p.Form, "BtnContinue").Visible);
            // The restored session's single lead is reported to the menu as the count "1".
            Assert.Equal("1", p.Menu.Count);
            Assert.Equal("Ann", p.Session.Results.Single().Name);
            p.Dispose();
        }

        [Fact]
        public void Session_SavedOnDemand_IsRestoredAtStartUp()
        {
            var p = new Plugin();
            var file = App.PathSessions + "test_7.json";
            Assert.True(p.Field<System.Timers.Timer>("timerSaveSetting").Enabled);
            // Setting the limit to 23 and saving on demand should write TargetLimit 23 into the
            // session file.
            Ui.Do(() => Ui.Field<TextBox>(p.Form, "LimitResults").Text = "23");
            Ui.Do(() => p.Form.SaveSession());
            Ui.Until(() => Ui.Read(file).Contains("\"TargetLimit\":23"));
            p.Dispose();
            // The first plug-in is disposed first because PathSessions is static; the second
            // reuses the same folder and restores from it.
            var q = new Plugin(App.PathSessions);
            Assert.Equal(23, q.Session.TargetLimit);
            Assert.Equal("23", q.Field<TextBox>("LimitResults").Text);
            q.Dispose();
        }

        [Fact]
        public void ScreenOptions_LimitTakesNumbersOnly_DebugAndImagesReachSessionAndBrowser()
        {
            var p = new Plugin();
            Ui.Do(() =>
            {
                var limit = Ui.Field<TextBox>(p.Form, "LimitResults");
                limit.Text = "15";
                // "1x" is not a number, so TargetLimit is expected to keep 15.
                limit.Text = "1x";
                Ui.Field<CheckBox>(p.Form, "IsDebug").Checked = true;
                Ui.Field<CheckBox>(p.Form, "IsLoadImages").Checked = true;
            });
            var browser = p.Field<AxBrowser>("Browser");
            Assert.Equal(15, p.Session.TargetLimit);
            // Each checkbox must reach both the session and the browser's configuration.
            Assert.True(p.Session.IsDebug && browser.Cfg.IsDebug);
            Assert.True(p.Session.IsLoadImage && browser.Cfg.IsAllowImages);
            p.Dispose();
        }

        [Fact]
        public void WaitingIndicator_ResultUrlAndTranslation()
        {
            var p = new Plugin();
            var waiting = p.Field<Control>("Waiting");
            Ui.Do(() => Ui.Call(p.Form, "WaitingMessage", 1));
            Assert.True(Ui.Get(() => waiting.Visible));
            // The indicator shown for 1 must hide itself within the 5-second timeout.
            Ui.Until(() => !waiting.Visible, 5000);

            const string url = "http://ads.test/ad/1";
            Ui.Page(url, "<html><head><title>Ad</title></head><body>one</body></html>");
            var grid = Ui.Get(() => Ui.Field<AxScrape>(p.Form, "Result").Controls.OfType<DataGridView>().Single());
            // Setting AdaPerubahan is what lets the result grid pick up the added lead as one row.
            Ui.Do(() => { p.Session.Results.Add(new Lead { Src_url = url }); Ui.Field<AxScrape>(p.Form, "Result").AdaPerubahan = true; });
            Ui.Until(() => grid.Rows.Count == 1);
            // OnCellDoubleClick is protected, so it is raised by reflection on the Src_url cell of
            // row 0, which should load that address in the browser.
            Ui.Do(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["Src_url"].Index, 0) }));
            Ui.Until(() => p.Field<AxBrowser>("Browser").WebView.Source?.ToString() == url);

            var lang = BaseConfig<ConfigKind>.Current;
            var start = lang.Start;
            lang.Start = "Los";
            Ui.Do(() => p.Form.TranslateForm());
            // The shared language text is restored at once so later tests see the original, while
            // the button keeps the "Los" it was translated to.
            lang.Start = start;
            Assert.Equal("Los", p.Field<Control>("BtnProses").Text);
            p.Dispose();
        }
    }
}
