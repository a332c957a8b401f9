/*
 * Code-behind for a page that lists the sessions on one remote station and lets the user close one
 * of them. On the first request it resolves the station from the pcid query value or, failing
 * that, from the first id in the StationByRemoteAdmin session entry, fills the host and IP labels,
 * logs the view and calls AgentIsOnline. The status check, the grid binding and the toolbar each
 * open their own Administrator connection to the label address and to the port from the
 * ARAConsolePort setting, then disconnect it. Closing a session needs a selected grid row and
 * permission 38, and is logged before the call.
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
using System.Text;
using Telerik.WebControls;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Common.Config;
using ConstantsMessages;
using System.Collections.Generic;
namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class Sessions : System.Web.UI.Page
    {
        #region Properties
        /// <summary>
        /// Reads the station id from the pcid query value. It gives -1 when there is no current
        /// query string or no pcid key, and int.Parse throws on a non-numeric value such as
        /// pcid=abc.
        /// </summary>
        private int pcID
        {
            get
            {
                int rs = -1;
                QueryString qs = QueryString.FromCurrent();
                if (qs != null)
                {
                    if (qs.GetValue("pcid") != null)
                    {
                        rs = int.Parse(qs.GetValue("pcid"));
                    }
                    else
                    {
                        rs = -1;
                    }
                }
                else
                {
                    rs = -1;
                }
                return rs;
            }
            set
            {   
                pcID = value;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Initialized must run before verifyComunicatorStatus, because the status check reads
            // the IP and host labels that Initialized fills.
            if (!IsPostBack)
            {
                Initialized();
                verifyComunicatorStatus();
            }
            
            //Set the title of the form
            this.Title = (string)GetGlobalResourceObject("Resource", "SessionListR");

        }
        protected void verifyComunicatorStatus()
        {
            string IpAdress = "";
            // The IP label is preferred, and the host name is used only when the IP label is
            // empty. The grid and toolbar handlers pick the address the same way.
            if (LabelIpValue.Text != "")
                IpAdress = LabelIpValue.Text;
            else
                IpAdress = LabelHostValue.Text;
            Renlaza.GALVARA.Business.Facade.Settings settings = new Renlaza.GALVARA.Business.Facade.Settings();
            int port = settings.GetSettingTCP((int)eSetting.ARAConsolePort);
            Renlaza.GALVARA.Business.Facade.Administrator remoteAdmin = new Renlaza.GALVARA.Business.Facade.Administrator(IpAdress, port);
            int code = remoteAdmin.AgentIsOnline();
            remoteAdmin.DisconnectSocket();
            // Only a return code of 1 registers the ShowAndClose client script. Any other code
            // leaves the page open.
            if (code == 1)
            {
                ShowAndClosePage();
            }
        }

        protected void ShowAndClosePage()
        {
            StringBuilder script = new StringBuilder();
            script.Append("<script>ShowAndClose ()</script>");
            // It is registered with type string and key ShowAndClose, so the script runs when the
            // browser loads the response, and a second registration under the same type and key is
            // ignored.
            ClientScript.RegisterStartupScript(typeof(string), "ShowAndClose", script.ToString());
        }

        /// <summary>
        /// Event handler
        /// For get data
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void grdSessions_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            string IpAdress = "";
            if (LabelIpValue.Text != "")
                IpAdress = LabelIpValue.Text;
            else
                IpAdress = LabelHostValue.Text;
            Renlaza.GALVARA.Business.Facade.Settings settings = new Renlaza.GALVARA.Business.Facade.Settings();
            int port = settings.GetSettingTCP((int)eSetting.ARAConsolePort);
            Renlaza.GALVARA.Business.Facade.Administrator remoteAdmin = new Renlaza.GALVARA.Business.Facade.Administrator(IpAdress, port);
            // The grid raises this whenever it needs rows, including after Rebind from the Refresh
            // button. The finally block disconnects the socket even when SessionsList throws.
            try
            {
                grdSessions.DataSource = remoteAdmin.SessionsList();
            }
            finally
            {
                remoteAdmin.DisconnectSocket();
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Handles the OnClick event of the RadToolbarSessions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WebControls.RadToolbarClickEventArgs"/> instance containing the event data.</param>
        protected void RadToolbarSessions_OnClick(object sender, RadToolbarClickEventArgs e)
        {
            //Ip address
            string IpAdress = "";
            int result=0;
            //Get Ip
            IpAdress = LabelIpValue.Text != "" ? LabelIpValue.Text : LabelHostValue.Text;
            Renlaza.GALVARA.Business.Facade.Settings settings = new Renlaza.GALVARA.Business.Facade.Settings();
            //Get Port
            int port = settings.GetSettingTCP((int)eSetting.ARAConsolePort);

            if(e.Button.CommandName =="Kill"){
                // A kill runs only when a row is selected and permission 38 is granted. The
                // session id is taken from the Id cell of the first selected row.
                if(grdSessions.SelectedValue!=null && Controller.HasPermition(38))
                {
                    Renlaza.GALVARA.Business.Facade.Administrator remoteAdmin = new Renlaza.GALVARA.Business.Facade.Administrator(IpAdress, port);
                    //Get the session
                    string idSession = grdSessions.Items[grdSessions.SelectedIndexes[0]]["Id"].Text;
                    // The action is logged before CloseSession, so the entry is written even if
                    // the close fails or throws.
                    logApp(38, LabelIpValue.Text , LabelHostValue.Text, idSession);
                    try
                    {
                        // Of the codes CloseSession can return, only 100014 and
                        // SucessfulRefreshService show a message below. Any other value gives the
                        // user no feedback.
                        result = remoteAdmin.CloseSession(idSession);
                    }
                    finally
                    {
                        remoteAdmin.DisconnectSocket ();
                    }
                    //If close responses
                    if (result == 100014)
                    {
                        MessageBox.Show((string)GetGlobalResourceObject("Resource", "Closesesionconfirmation"));
                    }
                    if (result == (int)eConnectionError.SucessfulRefreshService)
                    {
                        MessageBox.Show((string)GetGlobalResourceObject("Resource", "Refreshconfirmation"));
                    }
                }
            }
            if(e.Button.CommandName =="Refresh"){
                // Rebind makes the grid raise NeedDataSource, which opens a fresh connection and
                // reloads the session list.
                grdSessions.Rebind();
            }
            if (e.Button.CommandName == "Close")
            {
                StringBuilder script = new StringBuilder();
                script.Append("<script>Close ()</script>");
                // Registers a call to the client Close function, to run when the response loads in
                // the browser.
                ClientScript.RegisterStartupScript(typeof(string), "Close", script.ToString());
            }
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Initializers this instance.
        /// </summary>
        private void Initialized()
        {
            string stationsselected = "";
            // Without a pcid in the query, the session entry is first trimmed to a single station
            // id, and that id then selects the station.
            if (this.pcID == -1)
            {
                //Select one station if necessary
                SelectOneStation(true);
                stationsselected = (string)Session["StationByRemoteAdmin"];
            }
            else
            {
                stationsselected = pcID.ToString();
            }
            
            //Get ipaddress and pcname
            Renlaza.GALVARA.Business.Facade.StationProfile stationControler = new Renlaza.GALVARA.Business.Facade.StationProfile();
            List<InfoStationRA> stationsList = new List<InfoStationRA>();
            stationsList = stationControler.ListStationsRA(stationsselected);
            // Each returned station overwrites both labels, so with several results the last one
            // wins. With an empty list the labels are not set here.
            foreach (InfoStationRA item in stationsList)
            {
                LabelHostValue.Text = item.Pcname;
                LabelIpValue.Text = item.Ipaddress;
            }
            //Enable to kill sessions
            RadToolbarButtonKill.Enabled = Controller.HasPermition(38);
            //Register a review in the log app
            logApp(221, LabelIpValue.Text, LabelHostValue.Text, "");
        }

        /// <summary>
        /// Registers the action in the application log.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="ipaddress"></param>
        /// <param name="computername"></param>
        /// <param name="auxiliar"></param>
        private void logApp(int action, string ipaddress, string computername,string auxiliar)
        {
            EventLogInfo logInfo = new EventLogInfo();
            logInfo.ActionID = action;
            // Start and end come from separate DateTime.Now calls, so they can differ by a few
            // ticks. The filled record is then handed to Controller.ReviewAction.
            logInfo.FechaInicio = DateTime.Now;
            logInfo.FechaFin = DateTime.Now;            
            logInfo.Adicional = auxiliar;
            logInfo.IpDestino = ipaddress;
            logInfo.ComputerDestino = computername;
            Controller.ReviewAction(logInfo);
        }

        /// <summary>
        /// Select one station
        /// </summary>
        /// <param name="OneStation"></param>
        private void SelectOneStation(bool OneStation)
        {
            if (OneStation)
            {
                //Select one station
                string Stations = Convert.ToString(Session["StationByRemoteAdmin"]);
                // Keeps only the text before the first comma, so 12,15,20 becomes 12. A value
                // without commas is stored back unchanged, and a missing entry turns into an empty
                // string through Convert.ToString.
                string[] pcids = Stations.Split(',');
                Session["StationByRemoteAdmin"] = pcids[0];
            }
        }
        #endregion
    }
}
