/*
 * Lets a user email text to an address typed on the page, with the body prefilled on first load
 * from the session's alarm description. When the AJAX manager raises a request with argument
 * "send", the page logs an event, reads the system mail templates and takes the first one, then
 * loads that template's server settings. It builds a MailInfo from the template, the server and
 * the form fields, sends it, and then tells the browser to close the window. If no template
 * exists, nothing is sent and the window stays open.
 */
namespace Renlaza.GALVARA.Web.Console.Pages
{
	#region using directives

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Telerik.WebControls;

	using Renlaza.Common.Entities;
	using Renlaza.GALVARA.Business.Facade;
	using Renlaza.GALVARA.Web.Console.App_Code;
	#endregion
	/// <summary>
	/// This page send mail
	/// </summary>
	public partial class SendMail : System.Web.UI.Page
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Fields are filled only on first load, so edits to the body survive later postbacks.
			if (!IsPostBack)
			{
				lblTitulo.Text = Resources.Resource.SendMail;
				lblSubTitulo.Text = Resources.Resource.SendMailAlert;

				// Without a stored description the body stays empty instead of throwing.
				if (Session["AlarmDescription"] != null)
				{
					txtBody.Text = Session["AlarmDescription"].ToString();
				}
			}


		}

		/// <summary>
		/// Allows to send the email
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void ajxManager_AjaxRequest(object sender, Telerik.WebControls.AjaxRequestEventArgs e)
		{
			#region Cambios  V 5.0
			// Any other argument is ignored.
			if ( e.Argument == "send")
			{
			   
                logApp(237);
				Mail _mail = new Mail();

				//Obtenemos la plantilla de correo del sistema.
				List<MailTemplate> _templates = _mail.ListTemplatesByApplicationProject((int)eMailTemplate.Sistema, 0);

				if (_templates.Count > 0)
				{
					// Only the first template is used; its ServerId selects the server settings.
					MailTemplate _template = _templates[0];

					//Obtenemos la configuración del servidor.
					MailServer _server = _mail.GetServer(_template.ServerId);

					//Se crea la informacion del correo.
					MailInfo _mailInfo = new MailInfo();
					_mailInfo.Server = _template.Sender;
					_mailInfo.Subject = txtSubject.Text;
					_mailInfo.Body = txtBody.Text;
					_mailInfo.Server = _server.Host;
					_mailInfo.UserAccount = _server.User;
					_mailInfo.UserPassword = _server.Password;
					_mailInfo.Port = _server.Port;
					_mailInfo.Protocol = _server.Protocol;
					_mailInfo.Category = "Category";
					_mailInfo.Format = 1;
					_mailInfo.SenderName = _template.SenderName;
					_mailInfo.Sender = _template.Sender;
					// Trim drops surrounding spaces from the typed address.
					_mailInfo.Receiver = txtToAddress.Text.Trim();
					_mail.SendMail(_mailInfo);
					// Reached only if SendMail returns normally; an exception there leaves the
					// window open.
					ajxManager.ResponseScripts.Add(string.Format("closeWindow();"));
				}
			#endregion
			}
		}
		
		/// <summary>
		/// Stamps both start and end with the current time.
		/// </summary>
		private void logApp(int action)
		{
			EventLogInfo _eventLog = new EventLogInfo();
			_eventLog.ActionID = action;
			_eventLog.FechaInicio = System.DateTime.Now;
			_eventLog.FechaFin = System.DateTime.Now;
			
			Controller.ReviewAction(_eventLog); //Registro en el log de eventos
		}

	}
}
