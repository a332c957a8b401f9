// Stands in for Telerik RadControls (Telerik.WebControls): RadToolbar with its buttons and template buttons.
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public delegate void RadToolbarClickEventHandler(object sender, RadToolbarClickEventArgs e);

    /// <summary>
    /// Carries the clicked button.
    /// </summary>
    public class RadToolbarClickEventArgs : EventArgs
    {
        public RadToolbarClickEventArgs(RadToolbarButton button) { Button = button; }

        public RadToolbarButton Button { get; private set; }
    }

    /// <summary>
    /// A bar of buttons (child RadToolbarButton / RadToolbarTemplateButton controls); a click posts back and raises Click.
    /// </summary>
    public class RadToolbar : RadContainerControl
    {
        public event RadToolbarClickEventHandler Click;

        /// <summary>The buttons, in markup order.</summary>
        public List<RadToolbarItem> Items
        {
            get { return RadUtil.Children<RadToolbarItem>(this); }
        }

        internal void OnClick(RadToolbarButton button)
        {
            if (Click != null)
            {
                Click(this, new RadToolbarClickEventArgs(button));
            }
        }
    }

    /// <summary>
    /// A member of RadToolbar.Items (Enabled, Visible).
    /// </summary>
    public abstract class RadToolbarItem : WebControl
    {
    }

    /// <summary>
    /// A button that posts back and raises the toolbar's Click with its CommandName.
    /// </summary>
    public class RadToolbarButton : RadToolbarItem, IPostBackEventHandler
    {
        public string Text { get; set; }

        public string CommandName { get; set; }

        public string ImageUrl { get; set; }

        /// <summary>Script run on a click instead of the postback.</summary>
        public string OnClientClick { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, ("rtbButton " + CssClass).Trim());
            writer.AddAttribute(HtmlTextWriterAttribute.Title, string.IsNullOrEmpty(ToolTip) ? Text : ToolTip);
            if (IsEnabled)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, OnClientClick ?? Page.ClientScript.GetPostBackEventReference(this, ""));
            }
            else
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Button);
            if (!string.IsNullOrEmpty(ImageUrl))
            {
                writer.Write("<img src=\"{0}\" alt=\"\" /> ", ResolveClientUrl(ImageUrl));
            }
            writer.Write(Text);
            writer.RenderEndTag();
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            RadToolbar toolbar = RadUtil.Ancestor<RadToolbar>(this);
            if (IsEnabled && Visible && toolbar != null)
            {
                Page.Validate();
                toolbar.OnClick(this);
            }
        }
    }

    /// <summary>
    /// A toolbar slot holding any controls (found with FindControl).
    /// </summary>
    [ParseChildren(false)]
    public class RadToolbarTemplateButton : RadToolbarItem, INamingContainer
    {
    }
}
