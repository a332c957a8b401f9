using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Common.Enumerators;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.GALVARA.Web.Console.Controls;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    /// <summary>
    /// Window of one station (pcid of the address): the section chosen in the master's list (Session["SeccionId"])
    /// lists the station's rows, with the general search.
    /// </summary>
    public class PcBrowser : Page
    {
        protected PlaceHolder phSection;

        protected void Page_Init(object sender, EventArgs e)
        {
            var master = (MasterPages.PcBrowser)Master;
            master.Sections.ChangeEvent += delegate { Response.Redirect(Request.RawUrl); };
            string path = (string)Session["SeccionId"];
            if (path == null || path == "~/Controls/SearchStations.ascx" || !System.IO.File.Exists(Server.MapPath(path)))
            {
                path = "~/Controls/Sistema.ascx";
            }
            Control section = LoadControl(path);
            section.ID = path.Replace("~/Controls/", "").Replace(".ascx", "") + "1";
            phSection.Controls.Add(section);
            if (section is Files)
            {
                ((Files)section).fillCategory();
            }

            SearchControl search = (SearchControl)master.FindControl("SearchInfo");
            search.actualControl = section;
            search.SearchCommand += delegate(object source, SearchControl.SearchEventArgs args)
            {
                foreach (SearchControl.Field field in args.Fields)
                {
                    int fieldId = int.Parse(field.Name);
                    new ListDataPc().UpdateConfigFrontEnd(args.UserId, fieldId <= 2 ? (int)ReportName.System : search.TableId, fieldId, (int)TypeValueEnum.Integer, field.IsChecked ? 1 : 0);
                }
                section.DataBind();
            };
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            QueryString qs = QueryString.FromCurrent();
            if (!IsPostBack && qs != null && qs.GetValue("pcid") != null)
            {
                StationInfo station = new Stations().Get(int.Parse(qs.GetValue("pcid")));
                ((Label)Master.FindControl("LabelControl")).Text = station == null ? "" : Server.HtmlEncode(station.Pcaliasname ?? station.Computername);
            }
        }
    }
}
