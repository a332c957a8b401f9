using System.Web;

using Renlaza.Common.Interfaces;

namespace Renlaza.GALVARA.Web.SurveyUser.App_Code
{
    /// <summary>
    /// Detector del nombre del tenant
    /// </summary>
    public class TenantDetector : ITenantDetector
    {
        #region "Métodos"

        /// <summary>
        /// Devuelve el nombre del tenat sobre el cuel se trabaja basado en la URL de aplicación
        /// </summary>
        public string GetTenantName()
        {
            return System.Web.HttpContext.Current.Request.ApplicationPath;
        }

        #endregion

        #region "Constructores"

        public TenantDetector()
        {

        }

        #endregion
    }
}
