/*
 * Hosts a station search page whose process menu can open the remote-control dialog, and hooks
 * into a Groups control inside the master page's panel bar. Page_Init finds that control and
 * subscribes to its change event. A menu click parses the item's value, and for the remote-control
 * option a startup script opens ControlRemote.aspx with type 2 and pcid 0 in window 4, which makes
 * that dialog ask for a typed IP.
 */
using System;
using System.Web.UI;
using Renlaza.GALVARA.Web.Console.Controls;
using Renlaza.GALVARA.Web.Console.App_Code;
using Telerik.WebControls;
using Renlaza.GALVARA.Common.Objects;




namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class SearchStation : System.Web.UI.Page
    {
        #region Metodos Privados

        /// <summary>
        /// Depth-first search that checks the root itself first and returns the first control whose
        /// ID matches, or null when none in the tree does.
        /// </summary>
        private Control FindControlRecursive(Control root, string id)
        {

            if (root.ID == id)
            {
                return root;
            }

            foreach (Control c in root.Controls)
            {
                Control t = FindControlRecursive(c, id);
                if (t != null)
                {
                    return t;
                }
            }

            return null;
        }
        #endregion

        #region Eventos de la pagina

        protected void Page_Init(object sender, EventArgs e)
        {
            Control RadPanelBar = Master.FindControl("RadPanelbar1");
            // If Groups1 isn't found, control is null and the subscription on the next line throws
            // a NullReferenceException.
            Groups control = (Groups)FindControlRecursive(RadPanelBar, "Groups1");
            control.ChangeEvent += new GroupsHandler(Groups1_GroupsHandler);
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region Eventos del Control

        protected void Groups1_GroupsHandler(object sender, EventArgs e)
        {

        }

        protected void RadMenuProcess_ItemClick(object sender, RadMenuEventArgs e)
        {
            // Menu values must be integers; only the value matching MenuApp.REMOTECONTROL leads to
            // any action.
            ProcessMenuOptions(int.Parse(e.Item.Value));
        }
        #endregion

        #region Eventos del control
        /// <summary>
        /// Proceso que ejecutan los comandos en el comando del menu
        /// </summary>
        /// <param name="valueofmenu">Valor de la opción del menú</param>
        private void ProcessMenuOptions(int valueofmenu)
        {
            QueryString qs = new QueryString();
            int id = 0;
            string urlpage = "";
            int windowNumber = 0;

            bool execute = false;

            switch (valueofmenu)
            {
                case (int)MenuApp.REMOTECONTROL: //Control Remoto
                    execute = true;
                    windowNumber = 4;
                    qs.Add("type", "2");
                    qs.Add("pcid", id.ToString());
                    urlpage = "ControlRemote.aspx" + qs.ToString();
                    break;
            }

            if (execute)
            {
                // The REMOTECONTROL test makes this condition true for the only option that sets
                // execute, whatever the session holds.
                if (Session["StationByRemoteAdmin"] != null || valueofmenu == (int)MenuApp.REMOTECONTROL)
                {
                    System.Text.StringBuilder str = new System.Text.StringBuilder();
                    // showwindow receives the window number and the page URL as a single-quoted
                    // string.
                    str.Append("<script Type=\"text/javascript\">showwindow(" + windowNumber + ",'" + urlpage + "')</script>");
                    ClientScript.RegisterStartupScript(typeof(string), "showwindow", str.ToString());
                }
            }

        }

        #endregion
    }
}
