// Stand-in for Microsoft.Web.WebView2.DevToolsProtocolExtension (not served here): finds the
// elements of the page that the WebView2 stand-in holds, by selector under a node number
// (0 for the whole page). Only the member the plug-in calls is here.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Microsoft.Web.WebView2.DevToolsProtocolExtension
{
    public static class DevToolsProtocolHelper
    {
        public static async Task<List<HtmlElement>> GetElementsBySelectorAsync(this WinForms.WebView2 webView, string selector, int nodeId)
        {
            var core = webView.CoreWebView2;
            return (await new HtmlElement(core, core.ElementOf(nodeId)).QuerySelectorAllAsync(selector)).ToList();
        }
    }
}
