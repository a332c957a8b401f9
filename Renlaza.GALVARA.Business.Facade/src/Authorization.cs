/*
 * Covers permissions and audit trails: a user's actions per application, profile lookup and
 * search, application listing, and audit and review records in several overloads. The module is
 * obtained once per instance from the default or a named factory, and every call forwards its
 * values unchanged. Most audit and review calls return nothing, so failures appear to the caller
 * only as exceptions. The EventLogInfo overload returns the module's int, and UpdateAction later
 * takes a record identifier, end date and description.
 */
namespace Renlaza.GALVARA.Business.Facade
{
    using System;
    using System.Collections.Generic;

    using Renlaza.GALVARA.Business.Facade.Factories;
    using Renlaza.GALVARA.Business.Rules.Methods;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Interfaces;

    /// <summary>
    /// Clase de autorizacion
    /// </summary>
    public class Authorization
    {
        /// <summary>
        /// Assigned only in the constructors and shared by all permission, profile and audit calls
        /// of the instance.
        /// </summary>
        IAuthorization module;
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public Authorization() 
        {
            module = ObjectFactory.CreateFactory().CreateAuthorization();
        }

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="name">Nombre de la base de datos</param>
        public Authorization(string name)
        {
            module = ObjectFactory.CreateFactory(name).CreateAuthorization();
        }

        /// <summary>
        /// Retorna una lista con los permisos de un usuario.
        /// </summary>
        public List<ActionInfo> GetUserActions(int applicationId, int userId)
        {
            // Argument order is applicationId then userId. Both are ints, so a swap compiles and
            // is passed on unnoticed.
            return module.GetUserActions(applicationId, userId); 
        }

        /// <summary>
        /// Retorna una lista con los perfiles del sistema.
        /// </summary>
        public List<ProfileInfo> ListProfiles()
        {
            return module.ListProfiles(); 
        }

        /// <summary>
        /// Obtener los datos de un perfil
        /// </summary>
        /// <param name="profileId">Identificador del perfil</param>
        public ProfileInfo GetProfile(int profileId)
        {
            return module.GetProfile(profileId); 
        }

        /// <summary>
        /// Retornar la lista del los perfiles buscados.
        /// </summary>
        /// <param name="search">Cadena a buscar de perfiles</param>
        public List<ProfileInfo> SearchProfile(string search)
        {
            // The search text is forwarded as is, and the matching rules live in the module.
            return module.SearchProfile(search); 
        }

        /// <summary>
        /// Realizar Auditoría de la acción
        /// </summary>
        /// <param name="applicationId">Identificador de la aplicación</param>
        /// <param name="userId">Identificador del usuario</param>
        /// <param name="actionId">Acción a la cual se desea realizar auditoría</param>
        public void AuditAction(int applicationId, int userId, int actionId, string hostName)
        {
            // This four-argument overload adds hostName. The three-argument AuditAction below
            // calls the module's three-argument form directly rather than this one.
            module.AuditAction(applicationId, userId, actionId, hostName); 
        }

        /// <summary>
        /// Realizar Auditoría de la accion actualizando la trazabilidad
        /// </summary>
        /// <param name="eventLog">Informacion del registro a auditar</param>
        public int AuditAction(Renlaza.Common.Entities.EventLogInfo eventLog, int userId)
        {
            // The only audit overload that returns a value; the int comes from the module
            // unchanged. This class keeps no copy of it, so a caller that later needs a record
            // identifier for UpdateAction must keep it itself.
            return module.AuditAction(eventLog, userId); 
        }

        /// <summary>
        /// Actualizar el registro de actividad, definiendo la fecha de finalizacion del evento.
        /// </summary>
        /// <param name="ActionId">Identificador del registro en la base de datos</param>
        public void UpdateAction(int ActionId, DateTime EndDate, string Description)
        {
            // EndDate and Description are forwarded without any comparison of EndDate against the
            // event's start.
            module.UpdateAction(ActionId, EndDate, Description);
        }

        /// <summary>
        /// Listar las aplicaciones que existen en el sistema
        /// </summary>
        public List<ApplicationInfo> ListApplications()
        {
            return module.ListApplications();
        }

        /// <summary>
        /// Realizar Auditoría de la acción
        /// </summary>
        /// <param name="applicationId">Identificador de la aplicación</param>
        /// <param name="userId">Identificador del usuario</param>
        /// <param name="actionId">Acción a la cual se desea realizar auditoría</param>
        public void AuditAction(int applicationId, int userId, int actionId)
        {
            // Calls the module's three-argument AuditAction and does not fill in a host name.
            module.AuditAction(applicationId, userId, actionId);
        }

        /// <summary>
        /// Realizar Review de la acción
        /// </summary>
        /// <param name="applicationId">Identificador de la aplicación</param>
        /// <param name="userId">Identificador del usuario</param>
        /// <param name="actionId">Acción a la cual se desea realizar auditoría</param>
        public void ReviewAction(int applicationId, int userId, int actionId)
        {
            // Each ReviewAction overload calls the module overload with the same parameter list,
            // so an omitted hostName or additional is never filled in here.
            module.ReviewAction(applicationId, userId, actionId);
        }

        /// <summary>
        /// Realizar Review de la acción
        /// </summary>
        /// <param name="applicationId">Identificador de la aplicación</param>
        /// <param name="userId">Identificador del usuario</param>
        /// <param name="actionId">Acción a la cual se desea realizar auditoría</param>
        public void ReviewAction(int applicationId, int userId, int actionId, string hostName)
        {
            module.ReviewAction(applicationId, userId, actionId, hostName); 
        }

        /// <summary>
        /// Realizar Review de la acción
        /// </summary>
        /// <param name="applicationId">Identificador de la aplicación</param>
        /// <param name="userId">Identificador del usuario</param>
        /// <param name="actionId">Acción a la cual se desea realizar auditoría</param>
        public void ReviewAction(int applicationId, int userId, int actionId, string hostName, string additional)
        {
            // additional is forwarded after hostName. Neither string is checked for null or
            // length.
            module.ReviewAction(applicationId, userId, actionId, hostName, additional); 
        }
    }
}
