using System.Globalization;
using System.Threading;

using Renlaza.Common.Entities;

namespace Renlaza.GALVARA.Web.SurveyUser.App_Code
{
    /// <summary>
    /// Controlador para el proyecto Survey.
    /// </summary>
    public class Controller
    {
        /// <summary>
        /// Se coloca el lenguaje de la aplicacion
        /// </summary>
        public static void SetLanguage()
        {
            //Si se tiene configuracion diferente a automatico se asigna el 
            //lenguaje de la aplicacion.
            TenantConfigElement tenant = TenantManager.GetTenant();

            if (tenant.Language != "auto")
            {
                CultureInfo ci = new CultureInfo(tenant.Language);

                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;
            }
        }
    }
}
