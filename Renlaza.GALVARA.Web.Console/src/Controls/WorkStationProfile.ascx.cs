/*
 * Shows a station profile in a form view kept in edit mode, and hides itself unless the session's
 * chosen section is this control. ListProfile asks SectionGrid for the chosen station and loads
 * that station's profile list from the business facade.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Renlaza.GALVARA.Common.Entities;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    public class WorkStationProfile : System.Web.UI.UserControl
    {
        protected FormView FormView1;
        protected ObjectDataSource ObjectDataSource1;

        /// <summary>
        /// The profile of the chosen station (SectionGrid.ChosenStation); none for a group.
        /// </summary>
        public static List<InfoStationProfile> ListProfile()
        {
            int? station = SectionGrid.ChosenStation();
            // Value is read only after the null test, so a null station returns an empty list
            // without a query.
            return station == null ? new List<InfoStationProfile>() : new Renlaza.GALVARA.Business.Facade.StationProfile().ListStationProfile(station.Value);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load, postbacks included, so the form always renders its edit
            // template.
            FormView1.ChangeMode(FormViewMode.Edit);
        }

        /// <summary>
        /// The main page's code does not hide this section: it shows while it is the chosen one.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // A missing session entry compares as null and hides the control; a stored non-string
            // value would make the cast throw.
            Visible = (string)Session["SeccionId"] == "~/Controls/WorkStationProfile.ascx";
            base.OnPreRender(e);
        }

        protected void FormView1_ItemInserting(object sender, FormViewInsertEventArgs e)
        {
        }

        protected void FormView1_ItemUpdating(object sender, FormViewUpdateEventArgs e)
        {
        }

        protected void FormView1_ItemCreated(object sender, EventArgs e)
        {

        }
        protected void FormView1_DataBound(object sender, EventArgs e)
        {

        }

        protected void FormView1_PageIndexChanging(object sender, FormViewPageEventArgs e)
        {
        }
    }
}
