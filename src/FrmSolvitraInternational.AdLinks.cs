/*
 * Collects ad entries from the page the browser driver shows and turns them into lead targets in
 * the session; a second handler clears the browser cache. GetAdLinks first gathers matching live
 * elements and keeps each one's outer HTML in LinkHtmls, in the same order as newLks. It then
 * parses each stored HTML with Parser, takes the first element of a given tag and one of its
 * attributes, and reads a title from the live element. A LeadTarget is added unless one with the
 * same extracted id already exists. A step counter records progress for the error log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Media;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Newtonsoft.Json;
using Obsalin.Shared.Helper;
using Serenity.ComponentModel;
using Serenity.Data;
using WebView2.DevTools.Dom;
using Z.ExtensionMethods;
using Keys = System.Windows.Forms.Keys;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin;

public partial class FrmSolvitraInternational : FrmWithCallBack
{
    private async void ClearCache_Click(object sender, EventArgs e)
    {
        // The cache is cleared only when the user confirms. ClearCache gives back an address to
        // reload; an empty result ends the handler without the success tip or navigation.
        var clear = ShowAskDialog("", "ꚽꚎꚙꛜꚏꚉꚎꚙꛜꚘꚙꚐꚙꚈꚙꛜꚞꚎꚓꚋꚏꚙꚎꛜꚟꚝꚟꚔꚙꛃ", Sunny.UI.UIStyle.Orange, false);
        if (clear)
        {
            var url = await Browser.WebView.ClearCache();
            if (string.IsNullOrEmpty(url)) return;
            Sunny.UI.UIMessageTip.ShowOk(Sunny.UI.BaseConfig<ConfigKind>.Current.Successfully, -1, null, null, false);
            await Browser.NavigateToAsync(url);
        }
    }

    private async Task<List<HtmlElement>> GetAdLinks()
    {
        // step is raised as the work goes on, so the catch block can report how far the method
        // got.
        var step = 0;
        var newLks = new List<HtmlElement>();
        try
        {
            step = 1;
            Session.LastProcess = "";
            // Cleared so that its indexes line up with newLks; the second loop reads it by
            // position.
            LinkHtmls.Clear();
            step = 2;
            // A fixed 2-second pause comes before waiting up to 30000 ms for the elements.
            await Task.Delay(2000);
            var lks = await Driver.WaitElementsSafe("", true, 30000);

            foreach (var lk in lks)
            {
                var str = await lk.GetOuterHtmlAsync();
                // An element with empty outer HTML is left out of both lists, so the two lists
                // stay aligned.
                if (!string.IsNullOrEmpty(str))
                {
                    LinkHtmls.Add(str);
                    newLks.Add(lk);
                }
            }

            step = 3;
            // When nothing is found, the method logs, returns the empty list and leaves LastUpdate
            // unchanged.
            if (newLks.Count == 0)
            {
                AddLog(Sunny.UI.BaseConfig<ConfigKind>.Current.NoResultStop, "휒휥휥휸휥", true);
                return newLks;
            }

            step = 4;
            var currentProcess = 0;

            foreach (var lk in newLks)
            {
                step = 5;
                // The limit is checked before each link. For example, with a limit of 50 and 48
                // targets, at most two more can be added.
                if (Session.Targets.Count >= Session.TargetLimit) break;

                step = 6;
                // currentProcess advances once per element of newLks, so it indexes the HTML
                // captured from that same element.
                var outHtml = LinkHtmls[currentProcess];


                var resDoc = Parser.ParseDocument(outHtml);

                currentProcess += 1;
                step = 7;


                var hrefs = resDoc.GetElementsByTagName("稻");

                if (hrefs.Length > 0)
                {
                    step = 8;
                    var href = hrefs[0].GetAttribute("\uE15E\uE144\uE153\uE150");

                    step = 9;
                    var title = "";


                    var titleElement = await lk.QuerySelectorAsync("");

                    if (titleElement != null)
                    {
                        title = await WebView2Helper.GetText(titleElement, "");
                    }

                    step = 10;

                    // A target needs both a non-empty title and a non-null link value.
                    if (!string.IsNullOrEmpty(title) && href != null)
                    {
                        var extId = href.GetBetween("ꦹꦴꧽꦹꧽ",
                            "笱筵");

                        // ExtId is the duplicate key; a repeated id adds nothing.
                        if (Session.Targets.Where(a => a.ExtId == extId).Count() == 0)
                        {
                            Session.Targets.Add(new LeadTarget(extId, title, href,
                                ToolCode, Session.SearchKeyword));
                        }
                    }
                }
            }

            Session.LastUpdate = DateTime.Now;
        }
        catch (Exception ex)
        {
            // The step goes into {0} and the message into {1}. After an error, the elements
            // collected so far are still returned.
            AddLog(
                string.Format("Error while Get Id from the Main site : {1} in step {0}", step, ex.Message),
                "ǅǲǲǯǲ", true);
        }

        return newLks;
    }
}
