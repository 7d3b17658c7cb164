/*
 * Event handlers and a helper of the plug-in form. Proses enables the buttons and logs that it is
 * ready. When the last session was left unfinished, it asks whether to continue: yes binds the
 * saved logs and results, and no resets the session. Both branches then start the auto-save timer
 * and the browser driver. CbSetting_Click edits the settings and rebuilds the browser only when
 * the blocked URL filter changed.
 */
using Obsalin;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics.Tracing;
using System.Runtime.InteropServices.ComTypes;

namespace Obsalin
{
    public partial class FrmSolvitraInternational : Obsalin.FrmWithCallBack
    {
        #region trigger 

        private async void Proses()
        {
            BtnProses.Enabled = true ;
            BtnActions.Enabled = true ;

            this.AddLog(BaseConfig<ConfigKind>.Current.ReadyToStart , global::Module1.SERT("շՐ\u0558Ց", 1552876862), true);           

            // When no session is left unfinished, Proses stops after logging, without starting the
            // timer or the driver.
            if(IsLastSessionNotCompleted)
            {
                // The flag is cleared first, so a later call does not ask again.
                IsLastSessionNotCompleted = false ;
                bool continueSession = this.ShowAskDialog( global::Module1.SERT("ᣠᣁᣬᣁᣖᢎᣪᣋᣝᣅᣚᣁᣞ", 886315182) , BaseConfig<ConfigKind>.Current.SessionNotCompleted.Replace("{0}" ,ToolName) , UIStyle.Orange , true );
                if(continueSession)
                {
                    BtnContinue.Visible = true;
                    // The pane and the session share one list, so new log entries land in the
                    // session that gets saved.
                    Log.Datas = Session.Logs ;
                    // Tells the pane to show the rows again within half a second.
                    this.Log.AdaPerubahan = true ;

                    Result.Datas = Session.Results ;
                    this.Result.AdaPerubahan = true ;

                    ((dynamic)FrmMenu).Kind(Account , Result.Datas.Count.ToString());

                    // Saving starts before the driver, so a continued session is kept even while
                    // the browser loads.
                    timerSaveSetting.Enabled = true ;//start auto save
                    // An empty address means no navigation, only the driver-initiated event.
                    await this.Browser.InitDriver("");
                    return ;
                }

                BtnContinue.Visible = false;
                // Starts the run again from the first page and scroll step, with empty targets,
                // logs and results.
                Session.Page = 1;
                Session.ScrollKe = 1;
                Session.IsProcessing = false ;
                Session.IsStopScroll = false ;
                Session.Targets = new List<LeadTarget>();
                Session.Logs = new List<Log>();
                Session.Results = new List<Lead>();

                // The panes are bound to the new empty lists so they stop showing the old session.
                Log.Datas = Session.Logs ;
                this.Log.AdaPerubahan = true ;

                Result.Datas = Session.Results ;
                this.Result.AdaPerubahan = true ;

                Session.LastUpdate = DateTime.UtcNow ;

                timerSaveSetting.Enabled = true ;//start auto save
                await this.Browser.InitDriver(""); 
            }
        }

        private async void CbSetting_Click(object sender, EventArgs e)
        {      
            // The filter is read before the dialog edits the session, so it can be compared after
            // OK.
            string filterUrls = Session.Cfg.FilterUrls ;                

            FrmFreeadsInternationalSetting frm = new FrmFreeadsInternationalSetting(Session);
            frm.Render(); 
            frm.ShowDialog();

            if(frm.IsOK)
            {
                SaveSession(true);
                string newFilterUrls = Session.Cfg.FilterUrls;

                // A changed filter needs a new browser because the blocked addresses are applied
                // when it starts. For example, adding one entry rebuilds it, and no change keeps
                // it.
                if(filterUrls != newFilterUrls)
                {
                    await RebuildBrowser();
                }
            }

            // A form shown with ShowDialog is not disposed on close, so it is disposed here after
            // its values are read.
            frm.Dispose();
          }

        private async void RefreshList_Click(object sender, EventArgs e)
        {
            await SetDataList(true);
        }

        #endregion

        #region helper

        private void WaitingMessage(int inSecond = 2)
        {
            Waiting.Visible = true;
            // The interval is in milliseconds, so the default 2 gives 2000.
            this.TimerWaiting.Interval = inSecond * 1000;
            this.TimerWaiting.Start() ;
        }

        #endregion
    }
}
