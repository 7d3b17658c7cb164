/*
 * Wraps an account and a menu object as a plugin. The constructor builds the working form, then a
 * template form that holds it. Lifecycle calls go to the working form, and Name joins the account
 * code and id around a separator from SERT.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin.Plugin;
using Obsalin.Shared;
using Obsalin.FreeadsInternational.Forms;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmSolvitraInternational FrmPlugin;
        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmSolvitraInternational(account, frmMenu);
            // FrmPlugin has to exist before this line because the template form takes it as an
            // argument.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // If SERT returns null, string concatenation treats it as empty.
            return Account.Code + Module1.SERT("鼒", 1024302907) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        /// <summary>
        /// There is no await, so FrmPlugin.Start runs to completion before the returned task is
        /// handed back.
        /// </summary>
        public async Task Start()
        {
            FrmPlugin.Start();
        }

        public void Stop()
        {
            FrmPlugin.Stop();
            // The work is stopped before the form is closed.
            FrmPlugin.Close();
        }
        
        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }
}
