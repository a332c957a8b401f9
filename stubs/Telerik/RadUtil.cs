// Stands in for Telerik RadControls (Telerik.WebControls): helpers shared by the stand-in controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    /// <summary>
    /// Helpers shared by the controls of the stand-in.
    /// </summary>
    internal static class RadUtil
    {
        #region Data

        /// <summary>
        /// Value of a property of a data row (case-insensitive name; DataRowView rows too).
        /// </summary>
        public static object Eval(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field))
            {
                return row;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(field, true);
            return property == null ? null : property.GetValue(row);
        }

        /// <summary>
        /// The rows of a DataSource (a DataTable or DataSet through IListSource, or any IEnumerable); null for anything else.
        /// </summary>
        public static IEnumerable Rows(object dataSource)
        {
            return dataSource is IListSource ? ((IListSource)dataSource).GetList() : dataSource as IEnumerable;
        }

        /// <summary>
        /// Text of a value; null and DBNull give an empty string.
        /// </summary>
        public static string Text(object value)
        {
            return value == null || value is DBNull ? "" : value.ToString();
        }

        #endregion

        #region Controls

        /// <summary>
        /// The child controls of a given type, in markup order.
        /// </summary>
        public static List<T> Children<T>(Control control) where T : Control
        {
            return control.Controls.OfType<T>().ToList();
        }

        /// <summary>
        /// The nearest enclosing control of a given type.
        /// </summary>
        public static T Ancestor<T>(Control control) where T : Control
        {
            Control parent = control.Parent;
            while (parent != null && !(parent is T))
            {
                parent = parent.Parent;
            }
            return (T)parent;
        }

        /// <summary>
        /// Registers a style sheet and a script once per page, ahead of the start-up scripts.
        /// </summary>
        public static void Register(Page page, string key, string css, string script)
        {
            page.ClientScript.GetPostBackEventReference(page, "");
            if (css.Length + script.Length == 0)
            {
                return;
            }
            page.ClientScript.RegisterClientScriptBlock(typeof(RadUtil), key, "<style type=\"text/css\">" + css + "</style>\n"
                + (script.Length == 0 ? "" : "<script type=\"text/javascript\">\n" + script + "\n</script>\n"));
        }

        /// <summary>
        /// A string as a single-quoted JavaScript literal.
        /// </summary>
        public static string Js(string value)
        {
            return "'" + (value ?? "").Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "").Replace("\n", "\\n").Replace("</", "<\\/") + "'";
        }

        #endregion
    }

    /// <summary>
    /// Carries the item that an event is about.
    /// </summary>
    public class RadItemEventArgs<T> : EventArgs
    {
        public RadItemEventArgs(T item) { Item = item; }

        public T Item { get; private set; }
    }

    /// <summary>
    /// Base of the container controls: a div whose class is the control's type name (before CssClass),
    /// children declared as controls, a style sheet and script registered once per page.
    /// </summary>
    [ParseChildren(false)]
    public abstract class RadContainerControl : WebControl
    {
        protected RadContainerControl() : base(HtmlTextWriterTag.Div) { }

        protected virtual string Css
        {
            get { return ""; }
        }

        protected virtual string Script
        {
            get { return ""; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            RadUtil.Register(Page, GetType().Name, Css, Script);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            string css = CssClass;
            CssClass = (GetType().Name + " " + css).Trim();
            base.AddAttributesToRender(writer);
            CssClass = css;
        }

        /// <summary>Renders controls as a list.</summary>
        protected static void RenderList(HtmlTextWriter writer, IEnumerable<Control> items)
        {
            writer.Write("<ul>");
            foreach (Control item in items)
            {
                item.RenderControl(writer);
            }
            writer.Write("</ul>");
        }
    }
}
