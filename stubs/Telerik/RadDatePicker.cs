// Stands in for Telerik RadControls (Telerik.WebControls): RadDatePicker and RadDateTimePicker.
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    /// <summary>
    /// A date input (an HTML input whose id is the ClientID); an empty box gives a null SelectedDate.
    /// </summary>
    public class RadDatePicker : WebControl, IPostBackDataHandler
    {
        public DateTime? SelectedDate
        {
            get { return (DateTime?)ViewState["SelectedDate"]; }
            set { ViewState["SelectedDate"] = value; }
        }

        public bool IsEmpty
        {
            get { return SelectedDate == null; }
        }

        protected virtual string InputType
        {
            get { return "date"; }
        }

        protected virtual string Format
        {
            get { return "yyyy-MM-dd"; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Input; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, InputType);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, SelectedDate == null ? "" : SelectedDate.Value.ToString(Format, CultureInfo.InvariantCulture));
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            DateTime date;
            SelectedDate = DateTime.TryParse(postCollection[postDataKey], CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }

    /// <summary>
    /// A date and time input.
    /// </summary>
    public class RadDateTimePicker : RadDatePicker
    {
        protected override string InputType
        {
            get { return "datetime-local"; }
        }

        protected override string Format
        {
            get { return "yyyy-MM-ddTHH:mm"; }
        }
    }
}
