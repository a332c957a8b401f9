namespace Renlaza.GALVARA.Web.Console.Pages
{
	#region using directives
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Text;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Renlaza.GALVARA.Web.Console.App_Code;
	using Resources;
	using Telerik.WebControls;
	using Renlaza.GALVARA.Business.Facade;
	using Renlaza.GALVARA.Common.Objects;
	using Renlaza.GALVARA.Common.Entities;
	using Renlaza.GALVARA.Common.Config;
	using Renlaza.GALVARA.Common.Events;
	using Renlaza.Common.Entities;
	using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
	using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;
	using Microsoft.Practices.EnterpriseLibrary.Logging;
	using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

	using ConstantsMessages;
	#endregion

	/// <summary>
	/// This page show services of device 
	/// </summary>
	public partial class Services : System.Web.UI.Page
	{
		#region Properties

		/// <summary>
		/// Property that get the station identifier
		/// </summary>
		private int pcID
		{
			get {
				int _pcid = -1;
				Renlaza.GALVARA.Web.Console.App_Code.QueryString _queryString = Renlaza.GALVARA.Web.Console.App_Code.QueryString.FromCurrent();

				if (_queryString != null)
				{
					if (_queryString.GetValue("pcid") != null)
					{
						_pcid = Int32.Parse(_queryString.GetValue("pcid"));
					}
					else
					{
						_pcid = -1;
					}
				}
				else
				{
					_pcid = -1;
				}
				return _pcid;
			}
			set { pcID = value; }
		}
		#endregion

		#region Events

		/// <summary>
		/// Allows to initialize the values of the controls
		/// </summary>
		/// <param name="sender">Object that establishes the source of the event</param>
		/// <param name="e">parameters of the event</param>
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				this.Initialized();
				verifyComunicatorStatus();
			}
			
			Title = (string)HttpContext.GetGlobalResourceObject("Resource", "ServiceListR");
		}

		/// <summary>
		/// Verify Comunicator Status
		/// </summary>
		protected void verifyComunicatorStatus()
		{
			// Obteniendo Ip-Esclavo/PcIp
			string _serverip = "";

			if (this.LabelIpValue.Text != "")
			{
				_serverip = this.LabelIpValue.Text;
			}
			else
			{
				_serverip = this.LabelHostValue.Text;
			}

			// Obteniendo puerto iinterno...
			Renlaza.GALVARA.Business.Facade.Settings _settingfacade = new Renlaza.GALVARA.Business.Facade.Settings();
			int _port = _settingfacade.GetSettingTCP((int)eSetting.ARAConsolePort);

			// Administrador al esclavo/pcIp(ip-port)
			Renlaza.GALVARA.Business.Facade.Administrator _adminstrator = new Renlaza.GALVARA.Business.Facade.Administrator(_serverip, _port);

			// Obteniendo el estado...
			int _result = _adminstrator.AgentIsOnline();
			_adminstrator.DisconnectSocket();

			// Verificando el estado...
			if (_result == 1)
			{
				this.ShowAndClosePage();
			}
		}

		/// <summary>
		/// Allows to close th page
		/// </summary>
		protected void ShowAndClosePage()
		{
			// Variable para el JavaScript
			StringBuilder _strB = new StringBuilder();

			_strB.Append("<script>ShowAndClose ()</script>");
			ClientScript.RegisterStartupScript(typeof(string), "ShowAndClose", _strB.ToString());
		}


		/// <summary>
		/// Fill grid result of services in a machine
		/// </summary>
		/// <param name="source">Object that establishes the source of the event</param>
		/// <param name="e">parameters of the event</param>
		protected void grdServices_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
		{
			// Variables para el paso de parametros
			string _serverip = "";

			if (this.LabelIpValue.Text != "")
			{
				_serverip = this.LabelIpValue.Text;
			}
			else
			{
				_serverip = this.LabelHostValue.Text;
			}

			// Obteniendo puerto iinterno...
			Renlaza.GALVARA.Business.Facade.Settings _settingfacade = new Renlaza.GALVARA.Business.Facade.Settings();
			int _port = _settingfacade.GetSettingTCP((int)eSetting.ARAConsolePort);

			// Administrador al esclavo/pcIp(ip-port)
			Renlaza.GALVARA.Business.Facade.Administrator _adminstrator = new Renlaza.GALVARA.Business.Facade.Administrator(_serverip, _port);
			try
			{
				grdServices.DataSource = _adminstrator.ServicesList();
			}
			finally
			{
				_adminstrator.DisconnectSocket();
			}
		}

		/// <summary>
		/// Allows to start, stop, pause, continue a service
		/// </summary>
		/// <param name="sender">Object that establishes the source of the event</param>
		/// <param name="e">parameters of the event</param>
		protected void RadToolbarServices_OnClick(object sender, RadToolbarClickEventArgs e)
		{
			// Variables para el paso de parametros
			string _pcip = "";

			_pcip = this.LabelIpValue.Text != "" ? this.LabelIpValue.Text : this.LabelHostValue.Text;
			int _result = 0;

			Renlaza.GALVARA.Business.Facade.Settings _settingsfacade = new Renlaza.GALVARA.Business.Facade.Settings();
			int _port = _settingsfacade.GetSettingTCP((int)eSetting.ARAConsolePort);

			if (e.Button.CommandName == "Start")
			{
				if (this.grdServices.SelectedValue != null && Controller.HasPermition((int)eAction.SERVICESTART))
				{
					//Llamar funcion start services
					Renlaza.GALVARA.Business.Facade.Administrator _administratorStart = new Renlaza.GALVARA.Business.Facade.Administrator(_pcip, _port);
					string _serviceName = grdServices.Items[grdServices.SelectedIndexes[0]]["Servicename"].Text;
					this.logApp((int)eAction.SERVICESTART, this.LabelIpValue.Text, this.LabelHostValue.Text, _serviceName);
					try
					{
						_result = _administratorStart.StartService(_serviceName);
					}
					finally
					{
						_administratorStart.DisconnectSocket();
					}
				}
			}
			else if (e.Button.CommandName == "Stop")
			{
				if (this.grdServices.SelectedValue != null && Controller.HasPermition((int)eAction.SERVICESTOP))
				{
					//Llamar funcion stop services
					Renlaza.GALVARA.Business.Facade.Administrator _administratorStop = new Renlaza.GALVARA.Business.Facade.Administrator(_pcip, _port);
					string _serviceName = grdServices.Items[grdServices.SelectedIndexes[0]]["Servicename"].Text;
					this.logApp((int)eAction.SERVICESTOP, this.LabelIpValue.Text, this.LabelHostValue.Text, _serviceName);
					try
					{
						_result = _administratorStop.StopService(_serviceName);
					}
					finally
					{
						_administratorStop.DisconnectSocket();
					}
				}
			}
			else if (e.Button.CommandName == "Pause")
			{
				if (this.grdServices.SelectedValue != null && Controller.HasPermition((int)eAction.SERVICEPAUSE))
				{
					//Llamar funcion pause services
					Renlaza.GALVARA.Business.Facade.Administrator _administratorPause = new Renlaza.GALVARA.Business.Facade.Administrator(_pcip, _port);
					string _serviceName = grdServices.Items[grdServices.SelectedIndexes[0]]["Servicename"].Text;
					try
					{
						_result = _administratorPause.PauseService(_serviceName);
						this.logApp((int)eAction.SERVICEPAUSE, this.LabelIpValue.Text, this.LabelHostValue.Text, _serviceName);
					}
					finally
					{
						_administratorPause.DisconnectSocket();
					}
				}
			}
			else if (e.Button.CommandName == "Continue")
			{
				if (this.grdServices.SelectedValue != null && Controller.HasPermition((int)eAction.SERVICEPAUSE))
				{
					//Llamar funcion continue services
					Renlaza.GALVARA.Business.Facade.Administrator _administratorContinue = new Renlaza.GALVARA.Business.Facade.Administrator(_pcip, _port);
					string _serviceName = grdServices.Items[grdServices.SelectedIndexes[0]]["Servicename"].Text;
					try
					{
						_result = _administratorContinue.ContinueService(_serviceName);
					}
					finally
					{
						_administratorContinue.DisconnectSocket();
					}
				}

			}
			else if (e.Button.CommandName == "Refresh")
			{
				this.grdServices.Rebind();
			}
			else if (e.Button.CommandName == "Close")
			{
				// Variable para el JavaScript
				StringBuilder _strB = new StringBuilder();

				_strB.Append("<script>Close ()</script>");
				ClientScript.RegisterStartupScript(typeof(string), "Close", _strB.ToString());
			}
			
			if (_result == (int)eConnectionError.SucessfulStartService)
			{
				MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "startserviceconfirmation"));
			}
			else if (_result == (int)eConnectionError.SucessfulStopService)
			{
				MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "stopserviceconfirmation"));
			}
			else if (_result == (int)eConnectionError.SucessfulPauseService)
			{
				MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "pauseserviceconfirmation"));
			}
			else if (_result == (int)eConnectionError.SucessfulRefreshService)
			{
				MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "Refreshconfirmation"));
			}

		}

		/// <summary>
		/// Initialized values of the control at the page
		/// </summary>
		private void Initialized()
		{
			string _stations = "";

			if (this.pcID == -1)
			{
				this.SelectOneStation(true);
				_stations = (String)Session["StationByRemoteAdmin"];
			}
			else
			{
				_stations = this.pcID.ToString();
			}

			Renlaza.GALVARA.Business.Facade.StationProfile _stationProfile = new Renlaza.GALVARA.Business.Facade.StationProfile();
			List<InfoStationRA> _information = new List<InfoStationRA>();
			_information = _stationProfile.ListStationsRA(_stations);

			foreach (InfoStationRA _station in _information)
			{
				this.LabelHostValue.Text = _station.Pcname;
				this.LabelIpValue.Text = _station.Ipaddress;
			}

			//Permisos de acceso para los botones principales de la barra de herramientas.
			this.RadToolbarServices.Items[0].Enabled = Controller.HasPermition((int)eAction.SERVICESTART); //Services Start
			this.RadToolbarServices.Items[1].Enabled = Controller.HasPermition((int)eAction.SERVICESTOP); //Services Stop
			this.RadToolbarServices.Items[2].Enabled = Controller.HasPermition((int)eAction.SERVICEPAUSE); //Services Pause   
			this.logApp(220, this.LabelIpValue.Text, this.LabelHostValue.Text, "");
		}

		private void logApp(int action, string ipaddress, string computername, string auxiliar)
		{
			EventLogInfo _eventLog = new EventLogInfo();
			_eventLog.ActionID = action;
			_eventLog.FechaInicio = System.DateTime.Now;
			_eventLog.FechaFin = System.DateTime.Now;
			_eventLog.Adicional = auxiliar;
			_eventLog.IpDestino = ipaddress;
			_eventLog.ComputerDestino = computername;

			Controller.ReviewAction(_eventLog); //Registro en el log de eventos
		}

		/// <summary>
		/// Select one station for query services, from query string or from session
		/// </summary>
		/// <param name="OneStation">If select one station or all</param>
		private void SelectOneStation(bool OneStation)
		{
			if (OneStation)
			{
				String _userStation = Convert.ToString(Session["StationByRemoteAdmin"]);

				string[] _pcids = _userStation.Split(',');
				Session["StationByRemoteAdmin"] = _pcids[0];
			}
		}

		#endregion
		protected void grdServices_ItemDataBound(object sender, GridItemEventArgs e)
		{
			if (e.Item.ItemType == GridItemType.Item || e.Item.ItemType == GridItemType.AlternatingItem)
			{
				GridDataItem dataItem = e.Item as GridDataItem;
				string _stateOption = dataItem["Currentstate"].Text;


				if (_stateOption == "1")
				{
					dataItem["Descriptioncurrentstate"].Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Stopped");
				}
				else if (_stateOption == "2")
				{
					dataItem["Descriptioncurrentstate"].Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Startpending");
				}
				else if (_stateOption == "3")
				{
					dataItem["Descriptioncurrentstate"].Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Stoppending");
				}
				else if (_stateOption == "4")
				{
					dataItem["Descriptioncurrentstate"].Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Started");
				}
				else if (_stateOption == "5")
				{
					dataItem["Descriptioncurrentstate"].Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Continuepending");
				}
				else if (_stateOption == "6")
				{
					dataItem["Descriptioncurrentstate"].Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Pausepending");
				}
				else if (_stateOption == "7")
				{
					dataItem["Descriptioncurrentstate"].Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Paused");
				}

				string _typeService = dataItem["Starttype"].Text;

				if (_typeService == "2")
				{
					dataItem["Descriptionstarttype"].Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Automatic");
				}
				else if (_typeService == "3")
				{
					dataItem["Descriptionstarttype"].Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Manual");
				}
				else if (_typeService == "4")
				{
					dataItem["Descriptionstarttype"].Text = (string)HttpContext.GetGlobalResourceObject("Resource", "Disabled");
				}
			}
		}

		/// <summary>
		/// Maneja los estados cuando se ejecutan las acciones START, STOP, PAUSE
		/// </summary>
		/// <param name="sender">Objeto origen del evento.</param>
		/// <param name="e">Parámetro que indica el nombre de la acción (Argumento).</param>
		protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
		{
			//Para Iniciar Servicio
			if (e.Argument == "ServiceStart")
			{
				try
				{
					//Inicializar nuevo estado de los Botones de Administracion de Servicios
					if (Controller.HasPermition((int)eAction.SERVICESTART)) //Services Start
					{
						this.RadToolbarServices.Items[0].Enabled = false;
					}

					if (Controller.HasPermition((int)eAction.SERVICESTOP)) //Services Stop
					{
					   this.RadToolbarServices.Items[1].Enabled = true;
					}

					if (Controller.HasPermition((int)eAction.SERVICEPAUSE)) //Services Pause
					{
						this.RadToolbarServices.Items[2].Enabled = true;
					}
				   this.RadToolbarServices.Items[3].Enabled = false;
				}
				catch (Exception)
				{

				}
			}

			if (e.Argument == "ServiceStop")
			{
				try
				{
					//Inicializar nuevo estado de los Botones de Administracion de Servicios
					if (Controller.HasPermition((int)eAction.SERVICESTART)) //Services Start
					{
						this.RadToolbarServices.Items[0].Enabled = true;
					}
					if (Controller.HasPermition((int)eAction.SERVICESTOP)) //Services Stop
					{
						this.RadToolbarServices.Items[1].Enabled = false;
					}
					if (Controller.HasPermition((int)eAction.SERVICEPAUSE)) //Services Pause
					{
						this.RadToolbarServices.Items[2].Enabled = false;
					}

					this.RadToolbarServices.Items[3].Enabled = false;
				}
				catch (Exception)
				{

				}
			}

			if (e.Argument == "ServicePause")
			{

				try
				{
					//Inicializar nuevo estado de los Botones de Administracion de Servicios
					if (Controller.HasPermition((int)eAction.SERVICESTART)) //Services Start
					{
						this.RadToolbarServices.Items[0].Enabled = false;
					}

					if (Controller.HasPermition((int)eAction.SERVICESTOP)) //Services Stop
					{
						this.RadToolbarServices.Items[1].Enabled = false;
					}

					if (Controller.HasPermition((int)eAction.SERVICEPAUSE)) //Services Pause
					{
						this.RadToolbarServices.Items[2].Enabled = false;
					}

					this.RadToolbarServices.Items[3].Enabled = true;
				}
				catch (Exception)
				{

				}

			}
		}
	}
}
