using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    public class WorkStationProfile : System.Web.UI.UserControl
    {
        protected FormView FormView1;
        protected ObjectDataSource ObjectDataSource1;

        protected void Page_Load(object sender, EventArgs e)
        {
            FormView1.ChangeMode(FormViewMode.Edit);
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
