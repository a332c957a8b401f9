using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Hosting;
using System.Data.SqlClient;

using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Web.Console;
using Renlaza.GALVARA.Common.Constants;
using Renlaza.GALVARA.Web.Console.App_Code;
using Telerik.WebControls;
using Renlaza.Common.Controls;
using Renlaza.Common;
using Renlaza.Common.Interface;
using Renlaza.Common.Entities;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Libreria de métodos para la vista de catalogo
    /// </summary>
    public class Users : System.Web.UI.UserControl
    {

        #region Variables


        private LicenseControl m_RealLicenseControl;

        #endregion

        #region Controles

        protected Label lblTitulo;
        protected Label lblSubTitulo;
        protected Label lblNoLice;
        protected LicenseControlWrapper lcLicenseControl;
        protected Telerik.WebControls.AjaxLoadingPanel AjaxLoadingPanelRenlaza;
        protected System.Web.UI.WebControls.Image Image1;

        #endregion

        #region Metodos


        /// <summary>
        /// Evento que administra el ciclo de vida de la página
        /// </summary>
        /// <param name="sender">objeto que realiza el evento</param>
        /// <param name="e">argumentos del evento</param>
        protected void Page_Load(object sender, EventArgs e)
        {           
            m_RealLicenseControl = (LicenseControl)this.lcLicenseControl.UserControl;
            m_RealLicenseControl.IdApplication = (int)AppInformation.RenlazaGALVARA;
            

            if (!IsPostBack)
            {
                SetPermissions();
            }
        }

        #region Usuarios

        /// <summary>
        /// Función para la auditoria de aplicación
        /// </summary>
        /// <param name="action">código de la acción</param>
        private void logApp(int action)
        {

            EventLogInfo lapp = new EventLogInfo();


            lapp.ActionID = action;
            lapp.FechaInicio = DateTime.Now;
            lapp.FechaFin = DateTime.Now;

        }

        private void SetPermissions()
        {
            //Revisión de la auditoría de Aplicaciones.
            logApp((int)Actions.LicenseConfiguration);

            //definir permisos en el control de licencias
            m_RealLicenseControl.AllowSetNamedLicense = Controller.HasPermition((int)Actions.SetNamedUser);
            m_RealLicenseControl.AllowDeleteLicense = Controller.HasPermition((int)Actions.DeleteLicense);
            m_RealLicenseControl.AllowFreeLicense = Controller.HasPermition((int)Actions.DeleteLicense);
            m_RealLicenseControl.AllowReleaseInactiveLicense = Controller.HasPermition((int)Actions.DeleteLicense);

        }

        #endregion

        #endregion
    }
}
