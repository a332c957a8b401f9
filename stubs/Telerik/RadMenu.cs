// Stands in for Telerik RadControls (Telerik.WebControls): RadMenu and RadMenuItem.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public delegate void RadMenuEventHandler(object sender, RadMenuEventArgs e);

    /// <summary>
    /// Carries the clicked item.
    /// </summary>
    public class RadMenuEventArgs : RadItemEventArgs<RadMenuItem>
    {
        public RadMenuEventArgs(RadMenuItem item) : base(item) { }
    }

    /// <summary>
    /// A menu of nested RadMenuItem controls rendered as nested lists; a leaf click posts back and raises ItemClick.
    /// </summary>
    public class RadMenu : RadContainerControl
    {
        private const string StyleSheet = ".RadMenu ul{list-style:none;margin:0;padding:0}.RadMenu li{position:relative;display:inline-block;padding:2px 8px}"
            + ".RadMenu li li{display:block;white-space:nowrap}.RadMenu li ul{display:none;position:absolute;left:0;top:100%;z-index:900;background:#fff;border:1px solid #889}"
            + ".RadMenu li li ul{left:100%;top:0}.RadMenu li:hover>ul{display:block}.RadMenu .rmDisabled{color:#999}";

        public event RadMenuEventHandler ItemClick;

        /// <summary>The top-level items, in markup order.</summary>
        public List<RadMenuItem> Items
        {
            get { return RadUtil.Children<RadMenuItem>(this); }
        }

        internal void OnItemClick(RadMenuItem item)
        {
            if (ItemClick != null)
            {
                ItemClick(this, new RadMenuEventArgs(item));
            }
        }

        protected override string Css
        {
            get { return StyleSheet; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderList(writer, Items);
        }
    }

    /// <summary>
    /// A menu entry: a leaf posts back (or follows NavigateUrl, which may be a javascript: url); a parent opens its items.
    /// </summary>
    public class RadMenuItem : RadContainerControl, IPostBackEventHandler
    {
        public string Text { get; set; }

        public string Value { get; set; }

        public string NavigateUrl { get; set; }

        /// <summary>The child items, in markup order.</summary>
        public List<RadMenuItem> Items
        {
            get { return RadUtil.Children<RadMenuItem>(this); }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            List<RadMenuItem> children = Items.Where(i => i.Visible).ToList();
            writer.Write("<li>");
            if (!IsEnabled)
            {
                writer.Write("<span class=\"rmDisabled\">{0}</span>", Text);
            }
            else if (!string.IsNullOrEmpty(NavigateUrl) || children.Count == 0)
            {
                string url = string.IsNullOrEmpty(NavigateUrl) ? Page.ClientScript.GetPostBackClientHyperlink(this, "") : ResolveClientUrl(NavigateUrl);
                writer.Write("<a id=\"{0}\" href=\"{1}\">{2}</a>", ClientID, url.Replace("\"", "&quot;"), Text);
            }
            else
            {
                writer.Write("<span>{0} &#9662;</span>", Text);
            }
            if (children.Count > 0)
            {
                RenderList(writer, children);
            }
            writer.Write("</li>");
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            RadMenu menu = RadUtil.Ancestor<RadMenu>(this);
            if (IsEnabled && Visible && menu != null)
            {
                menu.OnItemClick(this);
            }
        }
    }
}
