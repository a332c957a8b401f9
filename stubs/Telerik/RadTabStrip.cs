// Stands in for Telerik RadControls (Telerik.WebControls): RadTabStrip and Tab, RadMultiPage and PageView.
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    /// <summary>
    /// A row of Tab controls; a tab click posts back, selects it and shows the PageView of the same index in MultiPageID.
    /// </summary>
    public class RadTabStrip : RadContainerControl
    {
        private const string StyleSheet = ".RadTabStrip ul{list-style:none;margin:0;padding:0;border-bottom:1px solid #889}"
            + ".RadTabStrip li{display:inline-block;padding:3px 10px;border:1px solid #889;border-bottom:0;margin-right:2px;background:#eef}.RadTabStrip li.rtsSelected{background:#fff;font-weight:bold}";

        public int SelectedIndex
        {
            get { return (int)(ViewState["SelectedIndex"] ?? 0); }
            set { ViewState["SelectedIndex"] = value; }
        }

        /// <summary>ID of the RadMultiPage that follows the selected tab.</summary>
        public string MultiPageID { get; set; }

        public List<Tab> Tabs
        {
            get { return RadUtil.Children<Tab>(this); }
        }

        internal void Select(Tab tab)
        {
            SelectedIndex = Tabs.IndexOf(tab);
            RadMultiPage pages = string.IsNullOrEmpty(MultiPageID) ? null : NamingContainer.FindControl(MultiPageID) as RadMultiPage;
            if (pages != null)
            {
                pages.SelectedIndex = SelectedIndex;
            }
        }

        protected override string Css
        {
            get { return StyleSheet; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderList(writer, Tabs);
        }
    }

    /// <summary>
    /// A tab of RadTabStrip.
    /// </summary>
    public class Tab : WebControl, IPostBackEventHandler
    {
        public string Text { get; set; }

        public string Value { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            RadTabStrip strip = (RadTabStrip)Parent;
            bool selected = strip.Tabs.IndexOf(this) == strip.SelectedIndex;
            writer.Write("<li class=\"{0}\">", selected ? "rtsSelected" : "");
            writer.Write(IsEnabled ? "<a id=\"{0}\" href=\"{1}\">{2}</a>" : "<span>{2}</span>",
                ClientID, Page.ClientScript.GetPostBackClientHyperlink(this, "").Replace("\"", "&quot;"), Text);
            writer.Write("</li>");
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (IsEnabled && Visible)
            {
                ((RadTabStrip)Parent).Select(this);
            }
        }
    }

    /// <summary>
    /// A set of PageView controls of which the one at SelectedIndex shows (the others are sent hidden, so their fields still post).
    /// </summary>
    public class RadMultiPage : RadContainerControl
    {
        public int SelectedIndex
        {
            get { return (int)(ViewState["SelectedIndex"] ?? 0); }
            set { ViewState["SelectedIndex"] = value; }
        }

        public List<PageView> PageViews
        {
            get { return RadUtil.Children<PageView>(this); }
        }
    }

    /// <summary>
    /// A page of RadMultiPage holding any controls.
    /// </summary>
    public class PageView : RadContainerControl
    {
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            RadMultiPage pages = Parent as RadMultiPage;
            if (pages != null && pages.PageViews.IndexOf(this) != pages.SelectedIndex)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            }
        }
    }
}
