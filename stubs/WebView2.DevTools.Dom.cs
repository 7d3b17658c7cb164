// Stand-in for WebView2.DevTools.Dom (not served here): a context and elements that query the
// document that the WebView2 stand-in holds. Only the members the plug-in calls are here.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;

namespace WebView2.DevTools.Dom
{
    public static class CoreWebView2Extensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 coreWebView2)
        {
            return Task.FromResult(new WebView2DevToolsContext(coreWebView2));
        }
    }

    public class WebView2DevToolsContext
    {
        internal readonly CoreWebView2 Core;

        internal WebView2DevToolsContext(CoreWebView2 core) => Core = core;

        public Task<HtmlElement[]> QuerySelectorAllAsync(string selector)
        {
            return HtmlElement.Wrap(Core, Core.Document.QuerySelectorAll(selector));
        }

        /// <summary>
        /// In this stub, disposing does nothing, whereas the real context closes its DevTools
        /// connection.
        /// </summary>
        public Task DisposeAsync() => Task.CompletedTask;
    }

    public class HtmlElement
    {
        internal readonly CoreWebView2 Core;
        internal readonly IElement Element;

        internal HtmlElement(CoreWebView2 core, IElement element)
        {
            Core = core;
            Element = element;
        }

        /// <summary>
        /// Here node numbers come from a per-page count starting at 1, not from the DevTools
        /// protocol's node ids.
        /// </summary>
        public int NodeId => Core.IdOf(Element);

        public Dictionary<string, string> Attributes => Element.Attributes.ToDictionary(a => a.Name, a => a.Value);

        public Task<string> GetOuterHtmlAsync() => Task.FromResult(Element.OuterHtml);

        public Task<HtmlElement> QuerySelectorAsync(string selector)
        {
            var found = Element.QuerySelector(selector);
            return Task.FromResult(found == null ? null : new HtmlElement(Core, found));
        }

        public Task<HtmlElement[]> QuerySelectorAllAsync(string selector) => Wrap(Core, Element.QuerySelectorAll(selector));

        internal static Task<HtmlElement[]> Wrap(CoreWebView2 core, IEnumerable<IElement> elements)
        {
            return Task.FromResult(elements.Select(e => new HtmlElement(core, e)).ToArray());
        }
    }
}
