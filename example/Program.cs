using System;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;

namespace Example
{
    /// <summary>
    /// The host's menu form: shows the count of new leads that the plug-in reports.
    /// </summary>
    public class FrmMenu : Form
    {
        private readonly Label count = new Label { Dock = DockStyle.Fill };

        public FrmMenu()
        {
            Text = "Menu";
            Controls.Add(count);
        }

        public void Kind(Account account, string value)
        {
            count.Text = account.Code + " " + account.Id + ": " + value;
        }
    }

    /// <summary>
    /// Does the host's part: makes the account, the menu and the plug-in, shows its form and starts it.
    /// With --callback it shows the callback form instead.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            if (Array.IndexOf(args, "--callback") >= 0)
            {
                Application.Run(new FrmSolvitraInternational());
                return;
            }
            var account = new Account { Code = "example", Id = "1" };
            var menu = new FrmMenu();
            var plugin = new AppPlugin(account, menu);
            var form = plugin.PluginForm();
            form.Shown += (s, e) => plugin.Start();
            form.FormClosed += (s, e) => plugin.Stop();
            menu.Show();
            Application.Run(form);
        }
    }
}
