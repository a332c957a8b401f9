/*
 * Calls Controller.SetLanguage once per request, before the page or handler runs.
 */
using System;
using System.Web;
using System.Web.SessionState;

using Renlaza.GALVARA.Web.SurveyUser.App_Code;

namespace Renlaza.GALVARA.Web.SurveyUser
{
    public class Global : System.Web.HttpApplication
    {
        #region "Eventos del App_Code/Controller"

        /// <summary>
        /// Session state is already loaded when this event fires, so the whole page sees the
        /// setting.
        /// </summary>
        protected void Application_PreRequestHandlerExecute(object sender, EventArgs e)
        {
            Controller.SetLanguage();
        } 

        #endregion
    }
}
