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
    /// Сlase aplicación que maneja los eventos a nivel de aplicación <see cref="System.Web.HttpApplication" />
    /// </summary>
    public class Global : System.Web.HttpApplication
    {

        /// <summary>
        /// Evento pre render de la página. Se lanza antes de iniciar el procesamiento de la petición
        /// </summary>
        /// <param name="sender"> Генератор</param>
        /// <param name="e">Информация о событии</param>
        protected void Application_PreRequestHandlerExecute(object sender, EventArgs e)
        {
            Controller.ValidateSession();
            Controller.SetLanguage();
        }
    }
}
