/*
 * Drives the callback form FrmSolvitraInternational through the Ui helpers, doing each form step
 * on the UI side and polling for later effects with Ui.Until. The first test checks that the form
 * places its browser in the split container's first panel, and that Listen starts the wait-data
 * timer and disables both buttons. The second checks that a page button calling the host object's
 * AddHtmlCallBack raises CallBackReceived with an empty string and then loads the page a second
 * time. The third posts a setting whose Logname matches the page title and whose Status is 1, and
 * expects IsHasPluginsetting to answer true.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;
using Sunny.UI;
using Xunit;

namespace Tests
{
    public class CallbackTests
    {
        [Fact]
        public void CallbackForm_BuildsTheScreen_AndListenWaitsForData()
        {
            var form = Ui.Get(() => new FrmSolvitraInternational());
            Ui.Do(() => form.Show());
            // The browser control must be the very first control of Panel1, and the same instance
            // the form exposes as WebViewControl.
            Assert.Same(form.WebViewControl, Ui.Get(() => Ui.Field<UISplitContainer>(form, "MainContainer").Panel1.Controls[0]));
            Ui.Do(() => Ui.Field<Button>(form, "btnListen").PerformClick());
            // The timer is enabled after the click, so the test waits for it; once it runs,
            // neither btnListen nor btnWaitData may be enabled.
            Ui.Until(() => Ui.Field<System.Windows.Forms.Timer>(form, "uiTimerWaitData").Enabled);
            Assert.False(Ui.Get(() => Ui.Field<Control>(form, "btnListen").Enabled || Ui.Field<Control>(form, "btnWaitData").Enabled));
            // The timer keeps running for 1.5 seconds before the form closes, and Ui.Errors must
            // still be empty after that.
            Thread.Sleep(1500);
            Ui.Do(() => form.Close());
            Assert.Empty(Ui.Errors);
        }

        [Fact]
        public void AddHtmlCallBack_ReachedFromAPageScript_ReportsAndReloads()
        {
            const string url = "http://ads.test/callback/";
            // The onclick handler calls AddHtmlCallBack on the object registered as
            // GetKaltonInternationalDifNum. The browser stub hands host objects to scripts as
            // plain objects, so the call finishes inside the click.
            Ui.Page(url, "<html><body><button onclick=\"chrome.webview.hostObjects.GetKaltonInternationalDifNum.AddHtmlCallBack()\">done</button></body></html>");
            var form = Ui.Get(() => new FrmSolvitraInternational());
            string reported = null;
            var loads = 0;
            Ui.Do(() =>
            {
                form.Show();
                form.CallBackReceived += r => reported = r;
                form.WebViewControl.NavigationCompleted += (s, e) => loads++;
                form.WebViewControl.Source = new System.Uri(url);
            });
            Ui.Until(() => loads == 1);
            Ui.Do(() => form.WebViewControl.ExecuteScriptAsync("document.querySelector('button').click()"));
            // This is checked straight after the script runs, with no wait, so CallBackReceived
            // must have fired during the click and with an empty string rather than null.
            Assert.Equal("", reported);
            // The callback also reloads the page, which counts as a second NavigationCompleted.
            Ui.Until(() => loads == 2);
            Ui.Do(() => form.Close());
            Assert.Empty(Ui.Errors);
        }

        [Fact]
        public void AccountCheck_PassesAnAccountThatTheConfigTableHoldsEnabled()
        {
            const string url = "http://ads.test/enabled/";
            Ui.Page(url, "<html><head><title>enabled-seller</title></head></html>");
            // Pluginsetting is created through reflection from the form's assembly. Its Logname
            // equals the title of the page below, and Status 1 marks it as enabled.
            var setting = Activator.CreateInstance(typeof(FrmSolvitraInternational).Assembly.GetType("Obsalin.Pluginsetting"));
            setting.GetType().GetProperty("Logname").SetValue(setting, "enabled-seller");
            setting.GetType().GetProperty("Status").SetValue(setting, 1);
            CloudApi.SolvitraAPIPost("", setting);
            var form = Ui.Get(() => new FrmSolvitraInternational());
            var loads = 0;
            Ui.Do(() =>
            {
                form.Show();
                form.WebViewControl.NavigationCompleted += (s, e) => loads++;
                form.WebViewControl.Source = new Uri(url);
            });
            Ui.Until(() => loads == 1);
            Task<bool> check = null;
            // IsHasPluginsetting is called through reflection and returns a Task<bool>. The call
            // is posted and its task is polled, rather than waited on with Result inside the UI
            // call.
            Ui.Post(() => check = (Task<bool>)Ui.Call(form, "IsHasPluginsetting"));
            Ui.Until(() => check?.IsCompleted == true);
            Assert.True(check.Result);
            Ui.Do(() => form.Close());
            Assert.Empty(Ui.Errors);
        }
    }
}
