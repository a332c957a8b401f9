// Stands in for Telerik RadControls (Telerik.WebControls): RadAjaxManager, RadAjaxPanel and AjaxLoadingPanel (full postbacks).
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public delegate void AjaxRequestEventHandler(object sender, AjaxRequestEventArgs e);

    /// <summary>
    /// Carries the argument given to the client's ajaxRequest(arg).
    /// </summary>
    public class AjaxRequestEventArgs : EventArgs
    {
        public AjaxRequestEventArgs(string argument) { Argument = argument; }

        public string Argument { get; private set; }
    }

    /// <summary>
    /// Partial-update settings: every postback here is a full one, so they change nothing.
    /// </summary>
    public class AjaxSettingsCollection
    {
        public void AddAjaxSetting(Control ajaxifiedControl, Control updatedControl, AjaxLoadingPanel loadingPanel)
        {
        }
    }

    /// <summary>
    /// Runs ResponseScripts when the page loads, and turns the client's ajaxRequest(arg)
    /// (or window['ClientID'].AjaxRequest(arg)) into a postback that raises AjaxRequest.
    /// </summary>
    public class RadAjaxManager : Control, IPostBackEventHandler
    {
        public RadAjaxManager()
        {
            ResponseScripts = new List<string>();
            AjaxSettings = new AjaxSettingsCollection();
        }

        /// <summary>Scripts to run in the browser once the response has loaded.</summary>
        public List<string> ResponseScripts { get; private set; }

        public AjaxSettingsCollection AjaxSettings { get; private set; }

        public event AjaxRequestEventHandler AjaxRequest;

        /// <summary>Markup settings (AjaxSettings and the like) are not needed with full postbacks.</summary>
        protected override void AddParsedSubObject(object obj)
        {
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.GetPostBackEventReference(this, "");
            Page.ClientScript.RegisterClientScriptBlock(typeof(RadAjaxManager), UniqueID, string.Format(
                "window['{0}'] = {{ AjaxRequest: function (arg) {{ __doPostBack({1}, arg); }} }};\nif (!window.ajaxRequest) window.ajaxRequest = window['{0}'].AjaxRequest;",
                ClientID, RadUtil.Js(UniqueID)), true);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (ResponseScripts.Count > 0)
            {
                Page.ClientScript.RegisterStartupScript(typeof(RadAjaxManager), UniqueID, string.Join(";\n", ResponseScripts), true);
            }
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (AjaxRequest != null)
            {
                AjaxRequest(this, new AjaxRequestEventArgs(eventArgument));
            }
        }
    }

    /// <summary>
    /// A plain panel (its content updates by full postback).
    /// </summary>
    public class RadAjaxPanel : Panel
    {
    }

    /// <summary>
    /// A loading indicator, never shown with full postbacks: rendered hidden.
    /// </summary>
    public class AjaxLoadingPanel : Panel
    {
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
        }
    }
}
