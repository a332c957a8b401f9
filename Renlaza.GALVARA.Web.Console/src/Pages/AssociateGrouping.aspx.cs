/*
 * Page that links stations to a statistical group chosen in the Groups control. On first load it
 * takes its title from the global "AssociateStatGroup" resource and selects the first node in the
 * tree. Saving reads the station ids from session "StationByRemoteAdmin" and the group id from
 * session "GroupId". It passes them to AssociateGroup.Update and then asks the client to run
 * CloseAndRebind. The msg helper maps a code to one of two client scripts.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Renlaza.GALVARA.Web.Console.Controls;
using Renlaza.GALVARA.Business.Facade;
using System.Text;
using System.Collections.Generic;
using SWHttp = System.Web;

/// <summary>
/// Proposito:  Permite asociar un agrupamiento estadistico a una estación o grupo de estaciones
/// </summary>

namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class AssociateGrouping : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.Title = (string)SWHttp.HttpContext.GetGlobalResourceObject("Resource", "AssociateStatGroup");
                Groups.SelectNodeFirst();
            }         
        }
        
        private void msg(int cod)
        {
            StringBuilder str = new StringBuilder();

            // Code 1 closes the window and rebinds the opener, code 2 runs CloseOnReload, and any
            // other code registers nothing.
            switch (cod)
            {
                case 1:
                    //Close window and rebind
                    str.Append("<script Type=\"text/javascript\">CloseAndRebind()</script>");
                    this.ClientScript.RegisterStartupScript(typeof(string), "CloseAndRebind", str.ToString());
                    break;
                case 2:
                    str.Append("<script>CloseOnReload()</script>");
                    ClientScript.RegisterStartupScript(typeof(string), "CloseOnReload", str.ToString());
                    break;
            }
        }
                
        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            // With no station list in session, the click does nothing and no closing script is
            // sent.
            if (Session["StationByRemoteAdmin"] != null)
            {
                AssociateGroup objAssoc = new AssociateGroup();
                // A value of "3,7,12" becomes [3, 7, 12]; an entry that isn't an integer,
                // including the empty entry left by a trailing comma, makes int.Parse throw before
                // Update is called.
                List<int> lstStations = Session["StationByRemoteAdmin"].ToString().Split(',').Select(int.Parse).ToList();
                objAssoc.Update(lstStations, Convert.ToInt32(Session["GroupId"].ToString()));
                StringBuilder str = new StringBuilder();

                str.Append("<script Type=\"text/javascript\">CloseAndRebind()</script>");
                this.ClientScript.RegisterStartupScript(typeof(string), "CloseAndRebind", str.ToString());

            }
        }       
    }
}
