namespace Renlaza.GALVARA.Web.Console.Pages
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.Text;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;

	using Telerik.WebControls;

	using Renlaza.GALVARA.Business.Facade;
	using Renlaza.GALVARA.Common.Language;
	using Renlaza.GALVARA.Common.Entities;
	using Renlaza.GALVARA.Common.Config;
	using ConstantsMessages;
	using Renlaza.GALVARA.Web.Console.App_Code;
		
	/// <summary>
	/// Represents the Process page.
	/// </summary>
	public partial class Process : Page
	{
		#region Properties

		/// <summary>
		/// Gets or sets the identifier
		/// </summary>
		private int pcID
		{
			get
			{
				int Id = -1;
				QueryString objQueryString = QueryString.FromCurrent();
				if (objQueryString != null)
				{
					if (objQueryString.GetValue("pcid") != null)
					{
						Id = int.Parse(objQueryString.GetValue("pcid"));
					}
					else
					{
						Id = -1;
					}
				}
				else
				{
					Id = -1;
				}
				return Id;
			}
			set
			{
				pcID = value;
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Provides environment to the <see cref="Page"/> object.
		/// </summary>
		/// <param name="sender">Represents the instance of class that sender the event.</param>
		/// <param name="e">Represents the event arguments</param>
		/// <remarks>
		/// <list type="number">
		///     <item>
		///         <description>1.- set data in the control.</description>				
		///     </item>
		/// </list>
		/// </remarks>	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				Initialized();
				this.verifyComunicatorStatus();
			}	
			this.Title = (String)HttpContext.GetGlobalResourceObject("Resource", "ProcessListR"); 
		}

		protected void verifyComunicatorStatus()
		{
			string strHostAddress = "";
			if (LabelIpValue.Text != "")
				strHostAddress = LabelIpValue.Text;
			else
				strHostAddress = LabelHostValue.Text;

			Settings settingsServer = new Settings();
			int _ServiceTCP = settingsServer.GetSettingTCP((int)eSetting.ARAConsolePort);

			Administrator objAdministrator = new Administrator(strHostAddress, _ServiceTCP);
			int _AgentIsOnlineResult = objAdministrator.AgentIsOnline();
			objAdministrator.DisconnectSocket();

			if (_AgentIsOnlineResult == 1)
				ShowAndClosePage();
		}

		protected void ShowAndClosePage()
		{
			StringBuilder strScript = new StringBuilder();
			strScript.Append("<script>ShowAndClose ()</script>");
			ClientScript.RegisterStartupScript(typeof(string), "ShowAndClose", strScript.ToString());
		}

		/// <summary>
		/// Provides environment to the <see cref="Page"/> object.
		/// </summary>
		/// <param name="source">Represents the instance of class that source the event.</param>
		/// <param name="e">Represents the event arguments</param>
		/// <remarks>
		/// <list type="number">
		///     <item>
		///         <description>1.- set data in the control.</description>				
		///     </item>
		/// </list>
		/// </remarks>	
		protected void grdProcess_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
		{
			string _strHostAddress = "";
			if (LabelIpValue.Text != "")
				_strHostAddress = LabelIpValue.Text;
			else
				_strHostAddress = LabelHostValue.Text;

			Settings settingsServer = new Settings();
			int _ServiceTCP = settingsServer.GetSettingTCP((int)eSetting.ARAConsolePort);

			Administrator objAdministrator = new Administrator(_strHostAddress, _ServiceTCP);
			try
			{
				grdProcess.DataSource = objAdministrator.ProcessList();
			}
			finally
			{
				objAdministrator.DisconnectSocket();
			}
		}

		/// <summary>
		/// Provides environment to the <see cref="Page"/> object.
		/// </summary>
		/// <param name="sender">Represents the instance of class that sender the event.</param>
		/// <param name="e">Represents the event arguments</param>
		/// <remarks>
		/// <list type="number">
		///     <item>
		///         <description>1.- when click in the kill button.</description>				
		///     </item>
		///     <item>
		///         <description>2.- when click in the refresh button.</description>				
		///     </item>
		/// </list>
		/// </remarks>	
		protected void RadToolbarProcess_OnClick(object sender, RadToolbarClickEventArgs e)
		{
			string _IPAddress = "";
			int _Result = 0;
			_IPAddress = this.LabelIpValue.Text != "" ? this.LabelIpValue.Text : this.LabelHostValue.Text;

			Settings _setting = new Settings();
			int _ServiceTCP = _setting.GetSettingTCP((int)eSetting.ARAConsolePort);

			if (e.Button.CommandName == "Kill")
			{			
				if (grdProcess.SelectedValue != null && Controller.HasPermition(247))
				{
					Administrator agent = new Administrator(_IPAddress, _ServiceTCP);
					string _key = grdProcess.Items[grdProcess.SelectedIndexes[0]]["Name"].Text;
					
					logApp(247, this.LabelIpValue.Text, this.LabelHostValue.Text, _key);
										
					try
					{
						_Result = agent.KillProcess(_key);
					}
					finally
					{
						agent.DisconnectSocket();
					}
					if (_Result == 100001)
					{
						MessageBox.Show((String)HttpContext.GetGlobalResourceObject("Resource", "Killprocessconfirmation"));
					}
					else if (_Result == (int)eConnectionError.SucessfulRefreshService)
					{
						MessageBox.Show((String)HttpContext.GetGlobalResourceObject("Resource", "Refreshconfirmation"));
					}
				}
			}
			else if (e.Button.CommandName == "Refresh")
			{
				grdProcess.Rebind();
			}
			else if (e.Button.CommandName == "Close")
			{
				StringBuilder strScript = new StringBuilder();
				strScript.Append("<script>Close ()</script>");
				ClientScript.RegisterStartupScript(typeof(string), "Close", strScript.ToString());
			}
		}

		#endregion

		#region private Methods

		/// <summary>
		/// Provides environment to the <see cref="Page"/> object.
		/// </summary>
		/// <remarks>
		/// <list type="number">
		///     <item>
		///         <description>1.- Initialized the page.</description>				
		///     </item>
		/// </list>
		/// </remarks>	
		private void Initialized()
		{
			string _StationsByRemoteAdmin = "";
			if (pcID == -1)
			{
				SelectOneStation(true);
				_StationsByRemoteAdmin = (string)Session["StationByRemoteAdmin"];
			}
			else
			{
				_StationsByRemoteAdmin = pcID.ToString();
			}

			Renlaza.GALVARA.Business.Facade.StationProfile _StationProfile = new Renlaza.GALVARA.Business.Facade.StationProfile();
			List<InfoStationRA> _lstInfoStationRemoteAdmin = new List<InfoStationRA>();

			_lstInfoStationRemoteAdmin = _StationProfile.ListStationsRA(_StationsByRemoteAdmin);
		
			foreach(InfoStationRA _objInfoStationRA in _lstInfoStationRemoteAdmin)
			{
				LabelHostValue.Text = _objInfoStationRA.Pcname;
				LabelIpValue.Text = _objInfoStationRA.Ipaddress;
			}

			this.RadToolbarButtonKill.Enabled = Controller.HasPermition(247);
			logApp(218, this.LabelIpValue.Text, this.LabelHostValue.Text, "");
        }
		
		private void logApp(int action, string ipaddress, string computername, string auxiliar)
        {
            Renlaza.Common.Entities.EventLogInfo objeinfo = new Renlaza.Common.Entities.EventLogInfo()
            {
                ActionID = action,
				FechaInicio = DateTime.Now,
				FechaFin = DateTime.Now,
                Adicional = auxiliar,
                IpDestino = ipaddress,
                ComputerDestino = computername
            };
			          
			Controller.ReviewAction(objeinfo);
        }
		
		private void SelectOneStation(bool OneStation)
		{
			if (OneStation)
			{
				string _stations = Convert.ToString(Session["StationByRemoteAdmin"]);
				string[] _pcids = _stations.Split(',');
				Session["StationByRemoteAdmin"] = _pcids[0];
			}
		}
				
		#endregion
	}
}
