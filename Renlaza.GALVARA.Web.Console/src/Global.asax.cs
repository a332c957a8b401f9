using System;
using System.Web;
using System.Web.Routing;
using System.Web.Security;
using System.Web.SessionState;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console
{
    /// <summary>
    /// Clase aplicación que maneja los eventos a nivel de aplicación <see cref="System.Web.HttpApplication" />
    /// </summary>
    public class Global : System.Web.HttpApplication
    {

        /// <summary>
        /// Se lanza antes de que la página procese la petición: valida la sesión y fija el idioma
        /// </summary>
        /// <param name="sender">Source object</param>
        /// <param name="e">Argument</param>
        protected void Application_PreRequestHandlerExecute(object sender, EventArgs e)
        {
            Controller.ValidateSession();
            Controller.SetLanguage();
        }
    }
}
