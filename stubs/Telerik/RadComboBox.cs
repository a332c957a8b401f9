// Stands in for Telerik RadControls (Telerik.WebControls): RadComboBox and RadComboBoxItem.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public delegate void RadComboBoxSelectedIndexChangedEventHandler(object o, RadComboBoxSelectedIndexChangedEventArgs e);

    /// <summary>
    /// Carries the newly selected item's text and value.
    /// </summary>
    public class RadComboBoxSelectedIndexChangedEventArgs : EventArgs
    {
        public RadComboBoxSelectedIndexChangedEventArgs(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; private set; }

        public string Value { get; private set; }
    }

    /// <summary>
    /// An entry of RadComboBox.
    /// </summary>
    public class RadComboBoxItem
    {
        public RadComboBoxItem() { }

        public RadComboBoxItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// The entries of RadComboBox, in order.
    /// </summary>
    public class RadComboBoxItemCollection : List<RadComboBoxItem>
    {
    }

    /// <summary>
    /// A drop-down list (an HTML select); with AutoPostBack a change posts back and raises SelectedIndexChanged.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadComboBox : WebControl, IPostBackDataHandler
    {
        public RadComboBox()
        {
            Items = new RadComboBoxItemCollection();
        }

        #region Properties

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadComboBoxItemCollection Items { get; private set; }

        [Browsable(false)]
        public object DataSource { get; set; }

        public string DataTextField { get; set; }

        public string DataValueField { get; set; }

        public bool AutoPostBack
        {
            get { return (bool)(ViewState["AutoPostBack"] ?? false); }
            set { ViewState["AutoPostBack"] = value; }
        }

        /// <summary>Index of the selected item (the first one when none was chosen).</summary>
        public int SelectedIndex
        {
            get { return Math.Min(Math.Max((int)(ViewState["SelectedIndex"] ?? 0), 0), Items.Count - 1); }
            set { ViewState["SelectedIndex"] = value; }
        }

        /// <summary>Value of the selected item; setting an unknown value changes nothing.</summary>
        public string SelectedValue
        {
            get { return SelectedIndex < 0 ? "" : Items[SelectedIndex].Value; }
            set
            {
                int index = Items.FindIndex(i => i.Value == value);
                if (index >= 0)
                {
                    SelectedIndex = index;
                }
            }
        }

        /// <summary>Text of the selected item.</summary>
        public string Text
        {
            get { return SelectedIndex < 0 ? "" : Items[SelectedIndex].Text; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Select; }
        }

        #endregion

        public event RadComboBoxSelectedIndexChangedEventHandler SelectedIndexChanged;

        #region Binding and state

        /// <summary>
        /// Replaces the items with DataSource's rows (DataTextField / DataValueField).
        /// </summary>
        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            IEnumerable rows = RadUtil.Rows(DataSource);
            if (rows != null)
            {
                Items.Clear();
                Items.AddRange(rows.Cast<object>().Select(r => new RadComboBoxItem(
                    RadUtil.Text(RadUtil.Eval(r, DataTextField)), RadUtil.Text(RadUtil.Eval(r, DataValueField)))));
            }
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), Items.SelectMany(i => new[] { i.Text, i.Value }).ToArray());
        }

        protected override void LoadViewState(object savedState)
        {
            Pair pair = (Pair)savedState;
            base.LoadViewState(pair.First);
            string[] items = (string[])pair.Second;
            Items.Clear();
            for (int i = 0; i + 1 < items.Length; i += 2)
            {
                Items.Add(new RadComboBoxItem(items[i], items[i + 1]));
            }
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            int index = Items.FindIndex(i => i.Value == postCollection[postDataKey]);
            if (index < 0 || index == SelectedIndex)
            {
                return false;
            }
            SelectedIndex = index;
            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, new RadComboBoxSelectedIndexChangedEventArgs(Text, SelectedValue));
            }
        }

        #endregion

        #region Rendering

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (AutoPostBack)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                writer.Write("<option value=\"{0}\"{1}>{2}</option>", HttpUtility.HtmlAttributeEncode(Items[i].Value),
                    i == SelectedIndex ? " selected=\"selected\"" : "", HttpUtility.HtmlEncode(Items[i].Text));
            }
        }

        #endregion
    }
}
