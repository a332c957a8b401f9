using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Objects;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    /// <summary>
    /// Runs a menu action (type, MenuApp; parameter: the chosen file, service, printer, resource or software) on each
    /// chosen station (pcid of the address, else Session["StationByRemoteAdmin"]; an uninstall from the software
    /// section: Session["UninstallCommandList"]) through its agent, audits it and shows each station's answer.
    /// </summary>
    public class RemoteAdministration : Page
    {
        #region Controls

        protected Label lblTitulo;
        protected Label lblSubTitulo;
        protected Panel pnlMessage;
        protected TextBox txtMessage;
        protected GridView grdStations;
        protected Button cmdAccept;

        #endregion

        #region Properties

        /// <summary>
        /// Resource keys of the actions' names, by MenuApp value up to 19.
        /// </summary>
        private static readonly string[] ActionNames = { "", "DeleteStation", "UpdateInventory", "FirstInventory", "SendMessage", "WakeOnLan",
            "RemoteAction", "ManagerAction", "ShutDown", "Restart", "PowerOff", "StopService", "StartService", "DeletePrinter", "UnshareResource",
            "LogOff", "UpdateGroup", "ConfigureAgent", "InstallFile", "UninstallFile" };

        private QueryString Query
        {
            get { return QueryString.FromCurrent() ?? new QueryString(); }
        }

        private int Type
        {
            get { return int.Parse(Query.GetValue("type")); }
        }

        private string Parameter
        {
            get { return Query.GetValue("parameter"); }
        }

        /// <summary>
        /// The stations of an uninstall chosen in the software section (it sends no parameter), else null.
        /// </summary>
        private List<InfoStationProfile> UninstallList
        {
            get { return Type == (int)MenuApp.DELETESOFTWARE && Parameter == null ? Session["UninstallCommandList"] as List<InfoStationProfile> : null; }
        }

        private List<InfoStationRA> Stations
        {
            get
            {
                if (ViewState["Stations"] == null)
                {
                    string ids = UninstallList != null ? string.Join(",", UninstallList.Select(p => p.Pcid.ToString()).ToArray())
                        : Query.GetValue("pcid") ?? Convert.ToString(Session["StationByRemoteAdmin"]);
                    ViewState["Stations"] = new Renlaza.GALVARA.Business.Facade.StationProfile().ListStationsRA(ids);
                }
                return (List<InfoStationRA>)ViewState["Stations"];
            }
        }

        #endregion

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                lblTitulo.Text = Text(Type < ActionNames.Length ? ActionNames[Type] : "DeleteSoftware");
                lblSubTitulo.Text = UninstallList != null ? (string)Session["SoftwareUninstall"] : Parameter;
                pnlMessage.Visible = Type == (int)MenuApp.SEDNMESSEGEUSER || Type == (int)MenuApp.MANAGER;
                grdStations.DataSource = Stations.Select(s => new { s.Pcname, s.Ipaddress, State = "", Answer = "" });
                grdStations.DataBind();
            }
            Title = lblTitulo.Text;
        }

        /// <summary>
        /// Runs the action on each station and shows the answers.
        /// </summary>
        protected void cmdAccept_Click(object sender, EventArgs e)
        {
            var rows = new List<object>();
            foreach (InfoStationRA station in Stations)
            {
                string state = "", answer;
                int auditId = Controller.ReviewAction(new EventLogInfo { ActionID = Type, FechaInicio = DateTime.Now, FechaFin = DateTime.Now,
                    Adicional = pnlMessage.Visible ? txtMessage.Text : lblSubTitulo.Text, IpDestino = station.Ipaddress, ComputerDestino = station.Pcname });
                try
                {
                    if (Type == (int)MenuApp.DELETE)
                    {
                        answer = Text(new Stations().Delete(station.Pcid) ? "Done" : "Failed");
                    }
                    else
                    {
                        Administrator agent = RemoteStationPage.Connect(station);
                        try
                        {
                            bool online = agent.AgentIsOnline() == 1;
                            state = Text(online ? "Online" : "Offline");
                            if (Type == (int)MenuApp.WAKEUP)
                            {
                                agent.WakeOnLan(station);
                                answer = Text("Sent");
                            }
                            else
                            {
                                answer = online ? Answer(Run(agent, station)) : "";
                            }
                        }
                        finally
                        {
                            agent.DisconnectSocket();
                        }
                    }
                }
                catch (Exception ex)
                {
                    answer = Text("Failed") + " " + ex.Message;
                }
                Controller.UpdateAction(auditId, DateTime.Now, state + " " + answer);
                rows.Add(new { station.Pcname, station.Ipaddress, State = state, Answer = answer });
            }
            grdStations.DataSource = rows;
            grdStations.DataBind();
            cmdAccept.Enabled = false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The agent's call that the action names; its answer (0: not done).
        /// </summary>
        private int Run(Administrator agent, InfoStationRA station)
        {
            string parameter = Parameter;
            switch (Type)
            {
                case (int)MenuApp.UPDATEINVENTORY: return agent.InventoryWithOutFileScan();
                case (int)MenuApp.UPDATEGROUP: return agent.InventoryWithFileScan();
                case (int)MenuApp.GETFIRSTINVENTORY: return agent.FirstInventory();
                case (int)MenuApp.SEDNMESSEGEUSER: return agent.SendTextMessage(txtMessage.Text);
                case (int)MenuApp.REMOTE: return agent.LoadRemVision();
                case (int)MenuApp.MANAGER: return agent.StartChat(txtMessage.Text);
                case (int)MenuApp.SHUTDOWN: return agent.ShutdownWorkstation();
                case (int)MenuApp.RESTART: return agent.RestartWorkstation();
                case (int)MenuApp.POWEROFF: return agent.ExecuteCommand("shutdown /p");
                case (int)MenuApp.LOGOFF: return agent.ExecuteCommand("shutdown /l");
                case (int)MenuApp.CONFIGAGENT: return agent.SynchronizeSystemClock();
                case (int)MenuApp.INSTALLFILE: return agent.GetFile(parameter);
                case (int)MenuApp.UNINSTALLFILE: return agent.DeleteFile(parameter);
                case (int)MenuApp.STOPSERVICE: return agent.StopServicesAsset(parameter);
                case (int)MenuApp.STARTSERVICE: return agent.StartServicesAsset(parameter);
                case (int)MenuApp.DELETEPRINT: return agent.RemovePrinter(parameter);
                case (int)MenuApp.UNSHARESHARED: return agent.RemoveSharedResources(parameter);
                case (int)MenuApp.DELETESOFTWARE:
                    InfoStationProfile command = UninstallList == null ? null : UninstallList.Find(p => p.Pcid == station.Pcid);
                    return agent.UninstallSoftware(command == null ? parameter : string.IsNullOrEmpty(command.CustomUninstall) ? command.UninstallString : command.CustomUninstall);
            }
            return 0;
        }

        private string Answer(int code)
        {
            return Text(code == 0 ? "Failed" : "Done") + " (" + code + ")";
        }

        private string Text(string key)
        {
            return (string)GetGlobalResourceObject("Resource", key);
        }

        #endregion
    }
}
