using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Config;
using Renlaza.GALVARA.Common.Entities;

namespace Renlaza.GALVARA.Web.Console.App_Code
{
    /// <summary>
    /// A pop-up over the agent of one station (pcid of the address, else the first selected station): shows the
    /// station, audits the visit and shows the page's content once the agent answers (ShowAndClose).
    /// </summary>
    public abstract class RemoteStationPage : Page
    {
        #region Controls

        protected Label LabelHostValue;
        protected Label LabelIpValue;

        #endregion

        #region Properties

        /// <summary>
        /// The audited action of a visit.
        /// </summary>
        protected abstract int ActionId { get; }

        protected InfoStationRA Station
        {
            get { return (InfoStationRA)ViewState["Station"]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The agent of a station: its IP address, else its host name, on the agent's port (setting 1).
        /// </summary>
        public static Administrator Connect(InfoStationRA station)
        {
            return new Administrator(string.IsNullOrEmpty(station.Ipaddress) ? station.Pcname : station.Ipaddress,
                new Settings().GetSettingTCP((int)eSetting.ARAConsolePort));
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!IsPostBack)
            {
                QueryString qs = QueryString.FromCurrent();
                string pcid = qs != null && qs.GetValue("pcid") != null ? qs.GetValue("pcid") : Convert.ToString(Session["StationByRemoteAdmin"]).Split(',')[0];
                InfoStationRA station = new StationProfile().ListStationsRA(pcid).FirstOrDefault() ?? new InfoStationRA();
                ViewState["Station"] = station;
                LabelHostValue.Text = station.Pcname;
                LabelIpValue.Text = station.Ipaddress;
                Controller.ReviewAction(new EventLogInfo { ActionID = ActionId, FechaInicio = DateTime.Now, FechaFin = DateTime.Now, IpDestino = station.Ipaddress, ComputerDestino = station.Pcname });
                if (Call(agent => agent.AgentIsOnline()) == 1)
                {
                    ClientScript.RegisterStartupScript(typeof(string), "ShowAndClose", "ShowAndClose();", true);
                }
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Runs a call on the station's agent, then disconnects.
        /// </summary>
        protected T Call<T>(Func<Administrator, T> call)
        {
            Administrator agent = Connect(Station);
            try
            {
                return call(agent);
            }
            finally
            {
                agent.DisconnectSocket();
            }
        }

        /// <summary>
        /// Shows whether an agent's call answered its code of done.
        /// </summary>
        protected void Answer(int code, int done)
        {
            MessageBox.ShowGlobal(code == done ? "Done" : "Failed");
        }

        #endregion
    }
}
