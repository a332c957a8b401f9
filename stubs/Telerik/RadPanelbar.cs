// Stands in for Telerik RadControls (Telerik.WebControls): RadPanelbar and RadPanelItem.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public delegate void RadPanelbarEventHandler(object sender, RadPanelbarEventArgs e);

    /// <summary>
    /// Carries the clicked item.
    /// </summary>
    public class RadPanelbarEventArgs : RadItemEventArgs<RadPanelItem>
    {
        public RadPanelbarEventArgs(RadPanelItem item) : base(item) { }
    }

    /// <summary>
    /// Panel items in markup order, searchable by text (nested items too).
    /// </summary>
    public class RadPanelItemCollection : List<RadPanelItem>
    {
        internal RadPanelItemCollection(IEnumerable<RadPanelItem> items) : base(items) { }

        public RadPanelItem FindItemByText(string text)
        {
            return this.Select(i => i.Text == text ? i : i.Items.FindItemByText(text)).FirstOrDefault(i => i != null);
        }
    }

    /// <summary>
    /// A stack of RadPanelItem controls; a header click posts back, toggles the item and raises ItemClick.
    /// </summary>
    public class RadPanelbar : RadContainerControl
    {
        private const string StyleSheet = ".RadPanelbar .rpHeader{display:block;padding:3px 6px;background:#dde4ee;border-bottom:1px solid #aab;font-weight:bold;text-decoration:none;color:#123}"
            + ".RadPanelbar .rpDisabled{color:#999}.RadPanelbar .rpContent{padding:3px}";

        public event RadPanelbarEventHandler ItemClick;

        public RadPanelItemCollection Items
        {
            get { return new RadPanelItemCollection(RadUtil.Children<RadPanelItem>(this)); }
        }

        protected override string Css
        {
            get { return StyleSheet; }
        }

        internal void OnItemClick(RadPanelItem item)
        {
            if (ItemClick != null)
            {
                ItemClick(this, new RadPanelbarEventArgs(item));
            }
        }

    }

    /// <summary>
    /// A header with a content area holding any controls and nested items; the content shows while Expanded.
    /// </summary>
    public class RadPanelItem : RadContainerControl, IPostBackEventHandler
    {
        public string Text { get; set; }

        public string Value { get; set; }

        public bool Expanded
        {
            get { return (bool)(ViewState["Expanded"] ?? false); }
            set { ViewState["Expanded"] = value; }
        }

        public RadPanelItemCollection Items
        {
            get { return new RadPanelItemCollection(RadUtil.Children<RadPanelItem>(this)); }
        }

        /// <summary>
        /// Renders the header and, in a div with id ClientID + "_c", the content (hidden unless Expanded).
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div id=\"{0}\" class=\"rpItem\">", ClientID);
            if (IsEnabled)
            {
                writer.Write("<a class=\"rpHeader\" href=\"{0}\">{1}</a>", Page.ClientScript.GetPostBackClientHyperlink(this, "").Replace("\"", "&quot;"), Text);
            }
            else
            {
                writer.Write("<span class=\"rpHeader rpDisabled\">{0}</span>", Text);
            }
            writer.Write("<div id=\"{0}_c\" class=\"rpContent\"{1}>", ClientID, Expanded ? "" : " style=\"display:none\"");
            RenderChildren(writer);
            writer.Write("</div></div>");
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            RadPanelbar bar = RadUtil.Ancestor<RadPanelbar>(this);
            if (IsEnabled && Visible && bar != null)
            {
                Expanded = !Expanded;
                bar.OnItemClick(this);
            }
        }
    }
}
