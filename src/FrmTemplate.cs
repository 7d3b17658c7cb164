/*
 * Hosts the plug-in form inside a plain window that takes the plug-in's title and size.
 */
using System.Windows.Forms;
using Obsalin.Shared;

namespace Obsalin.FreeadsInternational.Forms
{
    /// <summary>
    /// The form the host shows: it holds the plug-in form, filled and not top-level.
    /// </summary>
    public class FrmTemplate : Form
    {
        public readonly Account Account;
        public readonly object FrmMenu;
        public readonly FrmSolvitraInternational FrmPlugin;

        public FrmTemplate(Account account, object frmMenu, FrmSolvitraInternational frmPlugin)
        {
            Account = account;
            FrmMenu = frmMenu;
            FrmPlugin = frmPlugin;
            Text = frmPlugin.ToolName;
            // The size is copied before docking, so the window opens at the plug-in's designed
            // size.
            ClientSize = frmPlugin.ClientSize;
            // A form must stop being top-level before it can be added to another control's
            // Controls, or WinForms throws.
            frmPlugin.TopLevel = false;
            frmPlugin.FormBorderStyle = FormBorderStyle.None;
            frmPlugin.Dock = DockStyle.Fill;
            Controls.Add(frmPlugin);
            // The plug-in becomes visible inside this window, which must be shown on its own.
            frmPlugin.Show();
        }
    }
}
