/*
 * Runs the dialog that starts a remote-control session against an inventoried station or a typed
 * IP address. On first load it reads type and pcid from the query string, enables the observation
 * or control option by permissions 116 and 117, fills host and IP for a single station, and loads
 * router configurations. Accept works out the target, checks the station's permission level
 * against the user's profile, writes an audit entry whose id is kept in ViewState, optionally adds
 * an ASDK case history note, and opens ConsoleControlRemote.aspx in a modal window. Close finishes
 * that audit entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Constants;
using Renlaza.Common.Entities;
using Renlaza.ASDK.Common.Entities;
using Resources;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class ControlRemote : System.Web.UI.Page
    {
        #region Propiedades
        /// <summary>
        /// Parsed from pcid on every read; -1 when there is no query string or no pcid, and a
        /// non-numeric value makes int.Parse throw.
        /// </summary>
        private int pcID
        {
            get
            {
                int id = -1;

                QueryString qs = QueryString.FromCurrent();

                if (qs != null)
                {
                    if (qs.GetValue("pcid") != null)
                    {
                        id = int.Parse(qs.GetValue("pcid"));
                    }
                    else
                    {
                        id = -1;
                    }
                }
                else
                {
                    id = -1;
                }

                return id;
            }
            set
            {
                pcID = value;
            }
        }
        /// <summary>
        /// caso de ASDK
        /// </summary>
        private int CaseId
        {
            // Read like pcID from CaseId; -1 means the session has no ASDK case and no history
            // note is written.
            get
            {
                int id = -1;

                QueryString qs = QueryString.FromCurrent();

                if (qs != null)
                {
                    if (qs.GetValue("CaseId") != null)
                    {
                        id = int.Parse(qs.GetValue("CaseId"));
                    }
                    else
                    {
                        id = -1;
                    }
                }
                else
                {
                    id = -1;
                }

                return id;
            }
        }
        
        /// <summary>
        /// Parsed from CaseType, -1 if absent, and passed unchanged into the ASDK history note.
        /// </summary>
        private int CaseType
        {
            get
            {
                int id = -1;

                QueryString qs = QueryString.FromCurrent();

                if (qs != null)
                {
                    if (qs.GetValue("CaseType") != null)
                    {
                        id = int.Parse(qs.GetValue("CaseType"));
                    }
                    else
                    {
                        id = -1;
                    }
                }
                else
                {
                    id = -1;
                }

                return id;
            }
        }

        /// <summary>
        /// Usuario caso de ASDK
        /// </summary>
        private int ASDKUserId
        {
            // Parsed from the User parameter; it becomes the user recorded on the ASDK history
            // note, not the logged-in console user.
            get
            {
                int id = -1;

                QueryString qs = QueryString.FromCurrent();

                if (qs != null)
                {
                    if (qs.GetValue("User") != null)
                    {
                        id = int.Parse(qs.GetValue("User"));
                    }
                    else
                    {
                        id = -1;
                    }
                }
                else
                {
                    id = -1;
                }

                return id;
            }
        }

        /// <summary>
        /// type of request for remote control
        /// 1 - single station
        /// 2 - many stations
        /// </summary>
        private int Type
        {
            get
            {
                // Parsed once and cached in ViewState, so postbacks keep the first value; a
                // present type is also copied to Session["type"], while an absent one is stored
                // only as -1 in ViewState.
                if (ViewState["type"] == null)
                {
                    QueryString qs = QueryString.FromCurrent();

                    if (qs != null)
                    {
                        if (qs.GetValue("type") != null)
                        {
                            ViewState["type"] = int.Parse(qs.GetValue("type"));
                            Session["type"] = int.Parse(qs.GetValue("type"));
                        }
                        else
                        {
                            ViewState["type"] = -1;
                        }
                    }
                    else
                    {
                        ViewState["type"] = -1;
                    }
                }

                return (int)ViewState["type"];
            }
            set
            {
                ViewState["type"] = value;
            }
        }

        /// <summary>
        /// Audit id
        /// </summary>
        private int AuditId
        {
            // Stays 0 until Accept writes an audit entry; cmdClose_Click uses a value above 0 to
            // decide there is an entry to close.
            get
            {
                int id = 0;
                if (ViewState["AuditId"] != null)
                {
                    id = (int)ViewState["AuditId"];
                }
                return id;
            }
            set
            {
                ViewState["AuditId"] = value;
            }
        }

        /// <summary>
        /// Router list
        /// </summary>
        private List<InfoRouterConfiguration> RouterList
        {
            get
            {
                // Set only by Page_Load when Type isn't -1, and kept in ViewState so the router
                // controls can rebind on postback without another query.
                return (List<InfoRouterConfiguration>)ViewState["routers"];
            }
            set
            {
                ViewState["routers"] = value;
            }
        }

        /// <summary>
        /// ip address of station
        /// </summary>
        private List<string> IpList
        {
            get
            {
                // Built lazily on first read from the network entries of pcID and then cached in
                // ViewState, so later reads, including in cboIp_SelectedIndexChanged, reuse the
                // same list.
                if (ViewState["iplist"] == null)
                {
                    Hardware objHardware = new Hardware();
                    List<string> list = new List<string>();
                    foreach (InfoNetwork objInfoNetwork in objHardware.ListNetworkbyStation(pcID))
                    {
                        list.Add(objInfoNetwork.Ipaddress);
                    }
                    ViewState["iplist"] = list;
                }
                return (List<string>)ViewState["iplist"];
            }
            set
            {
                ViewState["iplist"] = value;
            }
        }

        public bool asdk { get; set; }
        #endregion

        #region Page events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Reset on every request and set only when an asdk value is present in the request
            // parameters.
            asdk = false;
            if (Request.Params["asdk"] != null)
            {
                asdk = true;
            }
            
            if (!IsPostBack)
            {
                lblTitulo.Text = Resource.RemoteControl;
            
                lblSubTitulo.Text = Resource.RemoteControlIp;

                // Each option is enabled only with its permission, value 1 with 117 and value 0
                // with 116; observation wins the default selection when both are held.
                RadioButtonListType.Items.FindByValue("1").Enabled = Controller.HasPermition(117);
                RadioButtonListType.Items.FindByValue("0").Enabled = Controller.HasPermition(116);
                if (Controller.HasPermition(116))
                {
                    RadioButtonListType.Items.FindByValue("0").Selected = true;
                }
                else if (Controller.HasPermition(117))
                {
                    RadioButtonListType.Items.FindByValue("1").Selected = true;
                }
                
                // With neither permission the warning shows and Accept stays disabled.
                lblNoPermission.Visible = !Controller.HasPermition(116)
                    && !Controller.HasPermition(117);
                cmdAccept.Enabled = Controller.HasPermition(116)
                    || Controller.HasPermition(117);
                
                if (Type != -1)
                {
                    Renlaza.GALVARA.Business.Facade.StationProfile objStationProfile = new Renlaza.GALVARA.Business.Facade.StationProfile();
                    // Type 1 is a single inventoried station: the IP text box is hidden and the
                    // target is chosen from the station's host and addresses.
                    if (Type == 1)
                    {
                        lblIp.Text = Resource.ChooseConnectionType;
                        txtIp.Visible = false;
                        lblType.Visible = true;

                        lblTypeConnection.Text = Resource.SelectTypeRC;
                        if (pcID != -1)
                        {
                            System.Collections.Generic.List<InfoStationRA> list = new System.Collections.Generic.List<InfoStationRA>();
                            // If several rows come back, the last one's host and IP end up in the
                            // hidden fields, which later feed the audit destination and
                            // cboIp_SelectedIndexChanged.
                            list = objStationProfile.ListStationsRA(pcID.ToString());

                            foreach (InfoStationRA i in list)
                            {
                                txtHostValue.Value = i.Pcname;
                                txtIpValue.Value = i.Ipaddress;
                            }

                            lblType.Text = txtHostValue.Value;
                            cboIpPc.DataSource = IpList;
                            cboIpPc.DataBind();
                            // The combo lists every address of the station and preselects the one
                            // stored in the station profile.
                            cboIpPc.SelectedValue = txtIpValue.Value;
                        }
                        else
                        {
                            // Type 1 without a pcid has no target, so the user gets an alert and
                            // both the connection-type combo and Accept are disabled.
                            ajxManager.ResponseScripts.Add("radalert('<br /><br />" + Resource.SortListRemoteControl + "', 330, 210, 'GALVARA Renlaza Asset Management');");
                            cboIp.Enabled = false;
                            cmdAccept.Enabled = false;
                        }
                    }
                    else
                    {
                        // Any other type, such as 2 from SearchStation, asks for a typed IP
                        // instead of the station lists.
                        lblIp.Text = Resource.EnterIpAddress;
                        cboIp.Visible = false;
                        lblType.Visible = false;
                    }

                    RouterList = objStationProfile.ListRouterConfiguration();
                    // The router option appears only when at least one router configuration
                    // exists.
                    chkRouter.Visible = RouterList.Count > 0;
                }
            }
        }
        #endregion

        #region component events
        protected void cmdAccept_Click(object sender, EventArgs e)
        {
            Settings objSettings = new Settings();
            // Setting 2121 holds the inactivity timeout in minutes; a blank value falls back to
            // 60, and 60 becomes 60 × 1000 × 60 = 3600000 ms for the query string.
            string timeout = objSettings.GetSettings(2121).ToString();
            int remote = 0;
            int activemoreTimeout;
            string ip = "";
            string details = "";
            string IpRouter = null;
            // GetSettingTCP(4) supplies the value sent as port to ConsoleControlRemote, whether or
            // not a router is used.
            int IpPortRouter = objSettings.GetSettingTCP(4);
            int portRouter = 0;
            bool IpSpecified = false;

            if (timeout.ToString() == "")
            {
                timeout = "60";
            }

            //<Description> parse time out to miliseconds
            activemoreTimeout = (int.Parse(timeout) * 1000) * 60;

            // With the text box hidden the target comes from the station: the label (host name or
            // stored IP, as set by cboIp_SelectedIndexChanged) when the IP combo is hidden,
            // otherwise the chosen address.
            if (!txtIp.Visible)
            {
                if (!cboIpPc.Visible)
                {
                    ip = lblType.Text;
                }
                else
                {
                    ip = cboIpPc.SelectedValue;
                }
            }
            else
            {
                IpSpecified = true;

                if (txtIp.Text.Trim() == "")
                {
                    ajxManager.ResponseScripts.Add("radalert('<br /><br />" + Resource.ShouldTypingIp + "', 330, 210, 'GALVARA Renlaza Asset Management');");
                    return;
                }

                // Accepts four dot-separated octets from 0 to 255 of up to three digits, leading
                // zeros allowed; an octet of 256, only three octets, or surrounding spaces all
                // fail.
                System.Text.RegularExpressions.Regex objValidRegExp = new System.Text.RegularExpressions.Regex("^((25[0-5]|2[0-4]\\d|[01]?\\d?\\d)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d?\\d)$");
                if (!objValidRegExp.IsMatch(txtIp.Text))
                {
                    ajxManager.ResponseScripts.Add("radalert('<br /><br />" + Resource.ShouldTypingCorrectlyIp + "', 330, 210, 'GALVARA Renlaza Asset Management');");
                    return;
                }

                ip = txtIp.Text;
                // remote=1 makes ConsoleControlRemote send RequestPermission=1 regardless of any
                // permission level.
                remote = 1;
            }

            //<Description> Ajusta el evento para lectura o control
            int LevelPermitsId = -1;
            bool TakeControlPermission = true;
            Renlaza.GALVARA.Business.Facade.StationProfile stationProfile;
            if (!IpSpecified)
            {
                // Si la ip no se ha especificado manualmente implica que estoy abriendo un control remoto
                // para una máquina que tiene inventario en GALVARA
                stationProfile = new Renlaza.GALVARA.Business.Facade.StationProfile();
                // For an inventoried station the station's permission level and the user's profile
                // decide whether the session may start and, through the out value, whether
                // take-control is allowed.
                LevelPermitsId = stationProfile.Get(pcID).Levelpermitsid;
                if (stationProfile.HasPermissionRemoteControl(
                    ((UserInfo)Session["User"]).ProfileId, LevelPermitsId,
                        out TakeControlPermission) == false)
                {
                    ajxManager.ResponseScripts.Add("alert('" + Resource.LevelRestricted + "');");
                    return;
                }

                // This branch runs only when no IP was typed, so the NoInvent suffix is never
                // added here and details is just RCWith or RCWithout; a typed IP records RCWith
                // plus NoInvent and keeps LevelPermitsId -1 and TakeControlPermission true.
                if (TakeControlPermission == true)
                    details = IpSpecified == true ? Resource.RCWith + " " + Resource.NoInvent : Resource.RCWith;
                else
                    details = IpSpecified == true ? Resource.RCWithout + " " + Resource.NoInvent : Resource.RCWithout;
            }
            else
                details = IpSpecified == true ? Resource.RCWith + " " + Resource.NoInvent : Resource.RCWith;

            // The selected index picks the audit action: 0 logs 116, 1 logs 117, and with nothing
            // selected no entry is written and AuditId keeps its previous value.
            int mode = RadioButtonListType.SelectedIndex;
            switch (mode)
            {
                case 0:
                    AuditId = logApp(116, details, Resource.RCInit);  // Observacion
                    break;
                case 1:
                    AuditId = logApp(117, details, Resource.RCInit);      // Control
                    break;
            }


            // A router is used only when the box is checked and an entry is selected; its address
            // and port become rhost and rport.
            if (chkRouter.Checked && cboRouters.SelectedIndex != -1)
            {
                InfoRouterConfiguration info = SelectedRouter();
                if (info != null)
                {
                    IpRouter = info.IpAddress;
                    portRouter = info.IpPort;
                }
            }

            // The recording name is the target plus an underscore and a 14-digit local timestamp,
            // reused for the ASDK note and the audit of the .avi path.
            string videoname = ip + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");

            #region ASDK
            //urls
            StringBuilder chain = new StringBuilder();
            // The script is built as one string literal passed to radopen, and these parameters
            // are the ones ConsoleControlRemote.aspx reads.
            chain.AppendFormat("var win = radopen('ConsoleControlRemote.aspx?host={0}", Server.UrlEncode(ip));
            chain.AppendFormat("&remote={0}", remote);
            chain.AppendFormat("&port={0}", IpPortRouter);
            chain.AppendFormat("&mode={0}", mode);
            chain.AppendFormat("&timeout={0}", activemoreTimeout);
            chain.AppendFormat("&videoname={0}", Server.UrlEncode(videoname));
            chain.AppendFormat("&levelPermit={0}", LevelPermitsId);
            chain.AppendFormat("&IsAuthorized={0}", Convert.ToInt32(TakeControlPermission));

            // With a case id a history note is added to that ASDK case: with permission 253 it
            // names the .avi file under setting 2201's folder, using a resource text in the
            // description when the setting is empty; otherwise it records the session start and
            // target.
            if (CaseId != -1)
            {
                HistoryNotes Notes = null;
                if (Controller.HasPermition(253))
                {
                    string instalatonRoute = new Setting().Get(2201).Value;
                    int log_GALVARAUser = ASDKUserId;
                    DateTime log_Date = DateTime.Now;
                    string log_Description = Resource.SessionRecorded + " " + (string.IsNullOrEmpty(instalatonRoute) ? Resource.RouteWhereComponentWasInstalled : instalatonRoute ) + "\\" + videoname + ".avi";
                    Notes = new HistoryNotes(log_GALVARAUser, log_Date,  log_Description, -1, CaseId, CaseType, "0", null, null, null, Resource.SessionRecorded + " " + new Setting().Get(2201).Value  + "\\" + videoname + ".avi");
                }
                else
                {
                    Notes = new HistoryNotes(ASDKUserId, DateTime.Now, Resource.RCInit + " " + ip, -1, CaseId, CaseType, "0", null, null, null, Resource.SessionRecorded + " " + Resource.RCInit + " " + ip );
                }

                new Renlaza.ASDK.Business.Rules.HistoryNotes().Add(Notes);
            }

            // Permission 253 also writes a separate audit entry with the recording path; its id
            // isn't kept, so AuditId still points at the observation or control entry.
            if (Controller.HasPermition(253))
            {
                logApp(253, Resource.SessionRecorded, new Setting().Get(2201).Value + "\\" + videoname + ".avi"); 
            }
            #endregion

            // The router parameters have to be appended before the next line closes the quoted URL
            // given to radopen.
            if (IpRouter != null)
            {
                chain.AppendFormat("&rhost={0}", Server.UrlEncode(IpRouter));
                chain.AppendFormat("&rport={0}", portRouter);
            }

            chain.Append("', null); win.Center(); win.SetModal(true); win.SetSize(100, 100); win.SetTitle();");
            ajxManager.ResponseScripts.Add(chain.ToString());
            // Accept is disabled after one launch, so a further click in this dialog starts no
            // second session or audit entry.
            cmdAccept.Enabled = false;
        }

        /// <summary>
        /// Writes an audit entry and returns the id from ReviewAction; the destination is the
        /// stored station IP and host when the text box is hidden, or the typed IP in both fields
        /// otherwise.
        /// </summary>
        private int logApp(int action, string details, string auxiliar)
        {
            EventLogInfo log = new EventLogInfo();
            log.ActionID = action;
            log.FechaInicio = DateTime.Now;
            log.FechaFin = DateTime.Now;
            log.Adicional = details;
            if (!txtIp.Visible)
            {
                log.IpDestino = txtIpValue.Value;
                log.ComputerDestino = txtHostValue.Value;
            }
            else
            {
                log.IpDestino = txtIp.Text;
                log.ComputerDestino = txtIp.Text;
            }
            log.Auxiliar = auxiliar;
            return Controller.ReviewAction(log);
        }


        protected void cmdClose_Click(object sender, EventArgs e)
        {
            // Only an entry written by Accept is closed, with the current time and the terminated
            // text; the Close() client script is registered either way.
            if (AuditId > 0)
            {
                Controller.UpdateAction(AuditId, DateTime.Now, Resource.RCTerminated);
            }
            StringBuilder str = new StringBuilder();
            str.Append("<script>Close ()</script>");
            ClientScript.RegisterStartupScript(typeof(string), "Close", str.ToString());
        }

        protected void cboIp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Value 0 shows the host name in the label; any other value shows the IP combo when
            // the station has addresses, else the stored IP in the label.
            if (int.Parse(cboIp.SelectedValue) == 0)
            {
                cboIpPc.Visible = false;
                lblType.Visible = true;
                lblType.Text = txtHostValue.Value;
            }
            else
            {
                cboIpPc.Visible = IpList.Count > 0;
                lblType.Visible = !cboIpPc.Visible;
                lblType.Text = txtIpValue.Value;
            }            
        }

        protected void chkRouter_CheckedChanged(object sender, EventArgs e)
        {
            // Binding by Name and Id and then calling the selection handler shows the host and
            // port of the router selected after the bind.
            if (chkRouter.Checked)
            {
                cboRouters.DataSource = RouterList;
                cboRouters.DataTextField = "Name";
                cboRouters.DataValueField = "Id";
                cboRouters.DataBind();
                cboRouters_SelectedIndexChanged(sender, e);
            }
            else
            {
                // Unchecking empties the list, and cmdAccept_Click then ignores routers because
                // the box is unchecked.
                cboRouters.DataSource = null;
                cboRouters.DataBind();
            }
            cboRouters.Visible = chkRouter.Checked;
            routerhost.Visible = chkRouter.Checked;
        }

        protected void cboRouters_SelectedIndexChanged(object sender, EventArgs e)
        {
            InfoRouterConfiguration info = SelectedRouter();
            if (info != null)
            {
                routerhost.Text = string.Format("{0}: {1}", info.IpAddress, info.IpPort);
            }
        }

        private InfoRouterConfiguration SelectedRouter()
        {
            // Looks up the selected Id in the ViewState list and returns null when no router has
            // that Id.
            int routerid = int.Parse(cboRouters.SelectedValue);
            return RouterList.Find(item => item.Id == routerid);
        }
        #endregion
    }
}
