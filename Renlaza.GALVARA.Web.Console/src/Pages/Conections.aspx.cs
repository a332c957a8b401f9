using System;
using System.Text;
using System.Data;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Constants;
using Renlaza.GALVARA.Common.Config;
using Telerik.WebControls;
using Resources;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class Conections : System.Web.UI.Page
    {

        #region[PROPIEDADES]

        /// <summary>
        /// Gets  the pc ID.
        /// </summary>
        /// <value>The pc ID.</value>
        private int pcID
        {
            get
            {
                int id = -1;

                QueryString qs = QueryString.FromCurrent();

                if (qs != null)
                {
                    if(qs.GetValue("pcid") != null)
                    {
                        id = int.Parse( qs.GetValue("pcid") );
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

        #endregion[/PROPIEDADES]


        #region[EVENTOS]

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {   
                 Initialized();
                 verifyComunicatorStatus();           
            }
            
            this.Title = (string)GetGlobalResourceObject("Resource", "ConnectionListR");
        }


        /// <summary>
        /// Verify Comunicator Status 
        /// </summary>
        protected void verifyComunicatorStatus() 
        {

            string ip = "";

            //Se obtiene el valor de la IP del Comunicator
            if (LabelIpValue.Text != "")
            {
                ip = LabelIpValue.Text;
            }
            else
            {
                ip = LabelHostValue.Text;
            }

            //Se obtiene el puerto del comunicator
            Settings setting = new Settings();
            int port = setting.GetSettingTCP((int)eSetting.ARAConsolePort);

            Administrator agent = new Administrator(ip, port);

            int Isonline = agent.AgentIsOnline();
            agent.DisconnectSocket();

            if (Isonline == 1)
            {
                ShowAndClosePage();
            }

        }

        /// <summary>
        /// Show and close
        /// </summary>
        protected void ShowAndClosePage()
        {
            StringBuilder str = new StringBuilder();            
            str.Append("<script>ShowAndClose ()</script>");
            ClientScript.RegisterStartupScript(typeof(string), "ShowAndClose", str.ToString());
        }


        /// <summary>
        /// Captura el evento necesario para trabajar con el fuente de datos
        /// </summary>
        /// <param name="source">Origen</param>
        /// <param name="e">Propiedades del evento</param>
        protected void grdConections_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {

            logApp(219);

            //se obtiene el valor de la ip
            string ip = "";

            if (LabelIpValue.Text != "")
            {
                ip = LabelIpValue.Text;
            }
            else
            {
                ip = LabelHostValue.Text;
            }            
            
            Settings setting = new Settings();
            int puerto = setting.GetSettingTCP((int)eSetting.ARAConsolePort);            
            Administrator agent = new Administrator(ip, puerto);

            try
            {
                grdConections.DataSource = agent.ConnectionsList();
            }
            finally
            {
                agent.DisconnectSocket();
            }
        }

        /// <summary>
        /// Loads the host name and IP address of the station.
        /// </summary>
        private void Initialized()
        {

            string Pcid = "";

            if (pcID == -1)
            {
                SelectOneStation(true);
                Pcid = (string)Session["StationByRemoteAdmin"];
            }
            else
            {
                Pcid = pcID.ToString();
            }


            Renlaza.GALVARA.Business.Facade.StationProfile stationProfile = new Renlaza.GALVARA.Business.Facade.StationProfile();            
            System.Collections.Generic.List<InfoStationRA> list = new System.Collections.Generic.List<InfoStationRA>();
            list = stationProfile.ListStationsRA(Pcid);


            foreach (InfoStationRA i in list)
            {
                LabelHostValue.Text = i.Pcname;
                LabelIpValue.Text = i.Ipaddress;                
            }

        }


        /// <summary>
        /// Handles the Click event of the RadToolbarMenuCommand control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WebControls.RadToolbarClickEventArgs"/> instance containing the event data.</param>
        protected void RadToolbarConections_OnClick(object sender, RadToolbarClickEventArgs e)
        {

            string ip = LabelIpValue.Text;

            if (e.Button.CommandName == "Refresh")
            {
                grdConections.Rebind();
            }
            if (e.Button.CommandName == "Close")
            {
                ClosePage();
            }

        }


        /// <summary>
        /// Close the page
        /// </summary>
        protected void ClosePage()
        {
            StringBuilder str = new StringBuilder();
            str.Append("<script>Close ()</script>");
            ClientScript.RegisterStartupScript(typeof(string), "Close", str.ToString());
        }



        /// <summary>
        /// Auditoria
        /// </summary>
        /// <param name="action">Accion Realizada</param>
        private void logApp(int action)
        {

            Controller.ReviewAction(
                            new EventLogInfo()
                            {
                                ActionID = action,
                                FechaInicio = DateTime.Now,
                                FechaFin = DateTime.Now
                            });
        }

        /// <summary>
        /// Handles the ItemDataBound event of the grdConections control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WebControls.GridItemEventArgs"/> instance containing the event data.</param>
        protected void grdConections_ItemDataBound(object sender, GridItemEventArgs e)
        {

            if (e.Item.ItemType == GridItemType.Item ||
                e.Item.ItemType == GridItemType.AlternatingItem)
            {

                GridDataItem item = e.Item as GridDataItem;
                string TypeConnection = item["Type"].Text;

                if (TypeConnection == "0")
                {
                    item["Descriptiontype"].Text = (string)GetGlobalResourceObject("Resource", "TCP");
                }
                else
                {
                    if (TypeConnection == "1")
                    {
                        item["Descriptiontype"].Text = (string)GetGlobalResourceObject("Resource", "UDP");
                    }
                }
            }

        }

        private void SelectOneStation(bool OneStation)
        {
            if (OneStation)
            {
                string PcsidStations = Convert.ToString(Session["StationByRemoteAdmin"]);
                string[] Pcid = PcsidStations.Split(',');
                Session["StationByRemoteAdmin"] = Pcid[0];
            }
        }
        #endregion[/EVENTOS]
    }
}
