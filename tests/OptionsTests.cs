/*
 * Exercises the plug-in form's options dialog, its save-to lead lists, lead saving, CSV export and
 * cache clearing, through a Plugin wrapper and the Ui helpers. Each test builds its own Plugin and
 * disposes it at the end. Clicks that open a modal dialog are sent with Ui.Post and then met by
 * Ui.Open, Ui.Answer or Ui.Input. Ui.Do runs steps whose effects are asserted at once, and
 * Ui.Until polls for effects that arrive later. Lists are stored per Account through LeadLists,
 * and the plug-in shows only those of Owner.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;
using Sunny.UI;
using Xunit;

namespace Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Code "test" and Id "7" match the session file test_7.json that the first test reads
        /// back.
        /// </summary>
        private static readonly Account Owner = new Account { Code = "test", Id = "7" };

        private static FrmFreeadsInternationalSetting OpenOptions(Plugin p)
        {
            // The click opens the options dialog modally, so it is posted, and Ui.Open then picks
            // up the dialog that appears.
            Ui.Post(() => Ui.Field<Button>(p.Form, "BtnOtherOptions").PerformClick());
            return Ui.Open<FrmFreeadsInternationalSetting>();
        }

        /// <summary>
        /// These are the texts of the SaveToList tree's top-level nodes, in order, read on the UI
        /// side.
        /// </summary>
        private static string[] Lists(Plugin p) => Ui.Get(() => p.Field<TreeView>("SaveToList").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

        [Fact]
        public void Options_ShowResetInfoLine_AndOkSavesAndRebuildsTheBrowser()
        {
            var p = new Plugin();
            var browser = p.Field<AxBrowser>("Browser");
            var dialog = OpenOptions(p);
            Ui.Do(() =>
            {
                Assert.Equal(p.Session.Cfg.IntervalListMax.ToString(), Ui.Field<TextBox>(dialog, "IntervalListMax").Text);
                Ui.Field<TextBox>(dialog, "IntervalListMax").Text = "9";
                // Reset puts back the default of a fresh AppSettings, so the 9 typed just before
                // is replaced: the box first showed the session value, then 9, then the default.
                Ui.Field<Button>(dialog, "BtnReset").PerformClick();
                Assert.Equal(new AppSettings().IntervalListMax.ToString(), Ui.Field<TextBox>(dialog, "IntervalListMax").Text);
                Ui.Field<TextBox>(dialog, "FilterPhoneInitial").Text = "29";
                // The info label follows the typed phone prefix: after typing 29 it contains "29"
                // and ends with the PhoneInitial language string.
                Assert.Contains("29", Ui.Field<Label>(dialog, "FilterPhoneInitialInfo").Text);
                Assert.EndsWith(BaseConfig<ConfigKind>.Current.PhoneInitial, Ui.Field<Label>(dialog, "FilterPhoneInitialInfo").Text);
                Ui.Field<TextBox>(dialog, "Username").Text = "ann";
                Ui.Field<TextBox>(dialog, "IntervalDetailMax").Text = "7";
                Ui.Field<TextBox>(dialog, "FilterUrls").Text = "blocked.test";
            });
            Ui.Answer(DialogResult.OK);
            // Pressing OK swaps the Browser field for a new AxBrowser whose Cfg already holds the
            // new FilterUrls, so the wait needs both conditions.
            Ui.Until(() => Ui.Field<AxBrowser>(p.Form, "Browser") != browser && Ui.Field<AxBrowser>(p.Form, "Browser").Cfg.FilterUrls.Contains("blocked.test"));
            Assert.Equal(("ann", 7, "blocked.test", "29"), (p.Session.Cfg.Username, p.Session.Cfg.IntervalDetailMax, p.Session.Cfg.FilterUrls, p.Session.Cfg.FilterPhoneInitial));
            // The session is also written to its JSON file, which must come to hold the new
            // username.
            Ui.Until(() => Ui.Read(App.PathSessions + "test_7.json").Contains("\"Username\":\"ann\""));
            p.Dispose();
        }

        [Fact]
        public void Options_PasswordReadsBack_AndCancelStoresNothing()
        {
            var p = new Plugin();
            var dialog = OpenOptions(p);
            Ui.Do(() => Ui.Field<TextBox>(dialog, "Password").Text = "secret");
            Ui.Answer(DialogResult.OK);
            Ui.Until(() => !string.IsNullOrEmpty(p.Session.Cfg.Password));
            // The stored password differs from the text typed, yet reopening the dialog shows
            // "secret" again, so the stored form must read back to the plain text.
            Assert.NotEqual("secret", p.Session.Cfg.Password);
            var browser = p.Field<AxBrowser>("Browser");

            dialog = OpenOptions(p);
            Assert.Equal("secret", Ui.Get(() => Ui.Field<TextBox>(dialog, "Password").Text));
            Ui.Do(() => { Ui.Field<TextBox>(dialog, "Username").Text = "bob"; Ui.Field<TextBox>(dialog, "FilterUrls").Text = "x.test"; });
            Ui.Answer(DialogResult.Cancel);
            Ui.Until(() => dialog.IsDisposed);
            // After Cancel, Username and FilterUrls keep the empty values that a new Plugin starts
            // with, and the browser is not rebuilt.
            Assert.Equal(("", ""), (p.Session.Cfg.Username, p.Session.Cfg.FilterUrls));
            Assert.Same(browser, p.Field<AxBrowser>("Browser"));
            p.Dispose();
        }

        [Fact]
        public void SaveToLists_ShowTheAccountsLists_AddAndRefresh()
        {
            var folder = Plugin.NewFolder();
            LeadLists.PathFile = folder + "leadlists.json";
            LeadLists.AddAsync(Owner, "Old").Wait();
            // This list belongs to another account and must not appear, so only "Old" is shown.
            LeadLists.AddAsync(new Account { Code = "other", Id = "1" }, "Foreign").Wait();
            var p = new Plugin(folder);
            Assert.Equal(new[] { "Old" }, Lists(p));
            Assert.True(p.Field<Control>("BtnAddList").Enabled && p.Field<Control>("BtnRefreshList").Enabled);

            Ui.Post(() => Ui.Field<Button>(p.Form, "BtnAddList").PerformClick());
            Ui.Input("New");
            Ui.Until(() => Lists(p).Length == 2);
            Ui.Post(() => Ui.Field<Button>(p.Form, "BtnAddList").PerformClick());
            // An empty name adds no list: once no modal form is left open, Owner still has exactly
            // two lists.
            Ui.Input("");
            Ui.Until(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal));
            Assert.Equal(2, LeadLists.GetAsync(Owner).Result.Count);

            Ui.Do(() => p.Field<TreeView>("SaveToList").Nodes[0].Checked = true);
            // This list is added outside the form, so it appears only after Refresh. The refresh
            // keeps the order Old, New, Elsewhere and leaves the first node checked.
            LeadLists.AddAsync(Owner, "Elsewhere").Wait();
            Ui.Do(() => Ui.Field<Button>(p.Form, "BtnRefreshList").PerformClick());
            Ui.Until(() => Lists(p).Length == 3);
            Assert.Equal(new[] { "Old", "New", "Elsewhere" }, Lists(p));
            Assert.True(Ui.Get(() => p.Field<TreeView>("SaveToList").Nodes[0].Checked));
            p.Dispose();
        }

        [Fact]
        public void SavingLeads_GoIntoTheCheckedLists_InsertedUpdatedOrIgnored()
        {
            var p = new Plugin();
            var list = LeadLists.AddAsync(Owner, "A").Result;
            Ui.Do(() => Ui.Field<Button>(p.Form, "BtnRefreshList").PerformClick());
            Ui.Until(() => Lists(p).Length == 1);
            Ui.Do(() => p.Session.Results.Add(new Lead { DifNum = "1", Name = "Ann" }));
            // No list is checked yet, so 3.5 seconds later the lead still has not been saved.
            Thread.Sleep(3500);
            Assert.Empty(LeadLists.GetAsync(Owner).Result.Single().Leads);

            // Checking the list saves the pending lead as an insert. Leads are keyed by DifNum, so
            // "1" with a new Name counts as an update, and the same data again counts as ignored.
            Ui.Do(() => p.Field<TreeView>("SaveToList").Nodes[0].Checked = true);
            Ui.Until(() => p.Session.JmlInsert == 1);
            Ui.Do(() => p.Session.Results.Add(new Lead { DifNum = "1", Name = "Ann B" }));
            Ui.Until(() => p.Session.JmlUpdate == 1);
            Ui.Do(() => p.Session.Results.Add(new Lead { DifNum = "1", Name = "Ann B" }));
            Ui.Until(() => p.Session.JmlIgnored == 1);
            Assert.Equal((1, 1, 1), (p.Session.JmlInsert, p.Session.JmlUpdate, p.Session.JmlIgnored));
            Assert.Equal("Ann B", (string)LeadLists.GetAsync(Owner).Result.Single(l => l.Id == list.Id).Leads["1"]["Name"]);
            // The log line reports the three counts together.
            Assert.Contains(p.Session.Logs, l => l.Message.Contains("1 inserted, 1 updated, 1 ignored"));
            p.Dispose();
        }

        [Fact]
        public void Export_WritesTheResultsWithAHeaderWhereTheUserChooses()
        {
            var p = new Plugin();
            var file = Path.Combine(App.PathSessions, "out.csv");
            Ui.Do(() => p.Session.Results.Add(new Lead { DifNum = "1", Name = "Ann \"A\"" }));
            // The click handler is called through reflection with a null sender. The save dialog
            // it opens is found by its Save button, and the path goes into the combo box that
            // proposes results.csv.
            Ui.Post(() => Ui.Call(p.Form, "BtnExportToExcel_Click", null, EventArgs.Empty));
            var dialog = Ui.Open<Form>(f => f.Controls.OfType<Button>().Any(b => b.Text == "Save"));
            Ui.Do(() =>
            {
                dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "results.csv").Text = file;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });
            Ui.Until(() => Ui.Read(file) != "");
            var lines = File.ReadAllLines(file);
            // The first line is a header with quoted field names. Quotes inside values are
            // doubled, so Ann "A" is written as "Ann ""A""". With one lead, the file holds exactly
            // two lines.
            Assert.Contains("\"Name\"", lines[0]);
            Assert.Contains("\"Ann \"\"A\"\"\"", lines[1]);
            Assert.Equal(2, lines.Length);
            p.Dispose();
        }

        [Fact]
        public void ClearCache_AsksFirst_ThenClearsReopensAndTellsSuccess()
        {
            var p = new Plugin();
            var browser = p.Field<AxBrowser>("Browser");
            // The script result comes back as JSON text, so a body of v1 reads as "\"v1\"".
            Func<string> body = () => Ui.Get(() => browser.WebView.ExecuteScriptAsync("document.body.textContent").Result);
            const string url = "http://ads.test/cache/";
            Ui.Page(url, "<html><body>v1</body></html>");
            Ui.Do(() => browser.MoveToUri(url));
            // The browser stub keeps each page's text by URL in its profile cache, so after the
            // page changes to v2 it still serves v1 until the cache is cleared.
            Ui.Until(() => body() == "\"v1\"");
            Ui.Page(url, "<html><body>v2</body></html>");

            Ui.Do(() => Ui.Field<Button>(p.Form, "BtnActions").PerformClick());
            // BtnActions pops up the MnActions menu, which is closed before MnClearCache is
            // clicked directly.
            Assert.True(p.Field<ContextMenuStrip>("MnActions").Visible);
            Ui.Do(() => p.Field<ContextMenuStrip>("MnActions").Close());
            Ui.Post(() => p.Field<ToolStripMenuItem>("MnClearCache").PerformClick());
            // Answering Cancel to the question leaves the cache alone, so moving to the URL again
            // still shows v1.
            Ui.Answer(DialogResult.Cancel);
            Ui.Do(() => browser.MoveToUri(url));
            Thread.Sleep(500);
            Assert.Equal("\"v1\"", body());

            Ui.Post(() => p.Field<ToolStripMenuItem>("MnClearCache").PerformClick());
            // Answering OK clears the cache and reopens the page without the test navigating, so
            // v2 appears. A tip titled with the Successfully language string follows, because the
            // tip stub uses its text as the window title.
            Ui.Answer(DialogResult.OK);
            Ui.Until(() => body() == "\"v2\"");
            Ui.Until(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == BaseConfig<ConfigKind>.Current.Successfully));
            p.Dispose();
        }
    }
}
