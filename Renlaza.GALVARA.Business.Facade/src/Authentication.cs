/*
 * Handles sign-in and user records. It authenticates against a directory, against the database,
 * with a server id or with a token, lists domains and directory servers, and reads or updates user
 * details and active status. The constructor picks the default or a named factory and keeps the
 * module it returns. Every method forwards its arguments, passwords included, unchanged and
 * returns the module's result. No caching, validation or exception handling happens in this class,
 * so the module alone decides what a failed sign-in returns.
 */
using System.Collections.Generic;

using Renlaza.GALVARA.Business.Facade.Factories;
using Renlaza.GALVARA.Business.Rules.Methods;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;

namespace Renlaza.GALVARA.Business.Facade
{
    /// <summary>
    /// Clase de autenticación
    /// </summary>
    public class Authentication
    {
        /// <summary>
        /// Assigned only in the constructors. All calls share this one module object for the life
        /// of the instance.
        /// </summary>
        IAuthentication module; 

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public Authentication()
        {
            module = ObjectFactory.CreateFactory().CreateAuthentication();
        }

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="name">Nombre de la base de datos</param>
        public Authentication(string name)
        {
            module = ObjectFactory.CreateFactory(name).CreateAuthentication();
        }

        /// <summary>
        /// Obtener la informacion de un usuario del sistema por su Id
        /// </summary>
        /// <param name="userId">Identificador en el sistema</param>
        public UserInfo GetUserbyId(int userId)
        {
            return module.GetUserbyId(userId); 
        }

        /// <summary>
        /// Obtener la informacion de un usuario del sistema por su nombre
        /// </summary>        
        public UserInfo GetUserbyName(string userName)
        {
            // Looks the user up by name rather than id, and the name is forwarded without trimming
            // or case changes.
            return module.GetUserbyName(userName); 
        }

        /// <summary>
        /// Actualizar el lenguaje de un usuario del sistema
        /// </summary>
        /// <param name="userId">Identificador en el sistema</param>
        /// <param name="language">Lenguaje a asignar</param>
        public void UpdateUserLanguage(int userId, string language)
        {
            // This and the other single-field updates return void, so they report no success flag.
            // Only exceptions from the module signal failure.
            module.UpdateUserLanguage(userId, language);
        }

        /// <summary>
        /// Actualizar el password de un usuario del sistema
        /// </summary>
        /// <param name="userId">Identificador en el sistema</param>
        /// <param name="password">Nueva contraseña</param>
        /// <param name="oldPassword">Anterior contraseña</param>
        public bool UpdateUserPassword(int userId, string password, string oldPassword)
        {
            // The new password comes before the old one. Swapped strings compile and are not
            // caught here; the bool result is the module's.
            return module.UpdateUserPassword(userId, password, oldPassword);
        }

        /// <summary>
        /// Actualizar el email de un usuario del sistema
        /// </summary>
        /// <param name="userId">Identificador en el sistema</param>
        /// <param name="email">Email del usuario</param>
        public void UpdateUserEmail(int userId, string email)
        {
            module.UpdateUserEmail(userId, email);
        }

        /// <summary>
        /// Actualizar el nombre de un usuario del sistema
        /// </summary>
        /// <param name="userId">Identificador en el sistema</param>
        /// <param name="name">Nombre del usuario</param>
        public void UpdateUserName(int userId, string name)
        {
            module.UpdateUserName(userId, name);
        }

        /// <summary>
        /// Actualizar informacion sobre el usuario.
        /// </summary>
        /// <param name="item">Datos actualizados del usuario.</param>
        public void UpdateUser(UserInfo item)
        {
            // Sends the whole UserInfo object, in contrast to the single-field update methods.
            module.UpdateUser(item);
        }

        /// <summary>
        /// Activa nuevamente a un usuario que estaba desactivado
        /// </summary>
        /// <param name="userId">Identificador del usuario en el sistema</param>
        public void ActivateUser(int userId)
        {
            // ActivateUser and UnactivateUser are separate module calls. This class keeps no
            // record of a user's current state and forwards either call regardless.
            module.ActivateUser(userId);
        }

        /// <summary>
        /// Desactiva a un usuario 
        /// </summary>
        /// <param name="userId">Identificador del usuario en el sistema</param>
        public void UnactivateUser(int userId)
        {
            module.UnactivateUser(userId);
        }

        /// <summary>
        /// Realizar una autenticacion de un usuario a partir de un directorio activo.
        /// </summary>
        public UserInfo AutenticateUserAD(string userName, string password, string domain)
        {
            // The domain string goes to the module with the credentials. GetDomains returns a
            // string array of domains from the same module.
            return module.AutenticateUserAD(userName, password, domain); 
        }

        /// <summary>
        /// Obtener los datos de los dominios de donde puede autenticar un usuario
        /// </summary>
        public string[] GetDomains()
        {
            return module.GetDomains();
        }

        /// <summary>
        /// Realizar una autenticacion de un usuario a partir de la base de datos.
        /// </summary>
        public UserInfo AutenticateUserDB(string userName, string password)
        {
            return module.AutenticateUserDB(userName, password);
        }

        /// <summary>
        /// Realizar una autenticacion de un usuario 
        /// </summary>
        /// <param name="serverId">Identificador del servidor</param>
        public UserInfo AutenticateUser(int serverId, string userName, string password)
        {
            // This overload is keyed by serverId, which is passed on untouched. The one-string
            // overload further down takes a token instead.
            return module.AutenticateUser(serverId, userName, password); 
        }


        /// <summary>
        /// Realizar una autenticacion de un usuario a partir de la base de datos.
        /// </summary>
        public UserInfo AutenticateUserDBEncrip(string userName, string password)
        {
            // AutenticateUserDB and AutenticateUserDBEncrip take identical arguments but reach
            // different module methods. No encryption or hashing happens in this class.
            return module.AutenticateUserDBEncrip(userName, password);
        }

        /// <summary>
        /// Listar servidores LDAP
        /// </summary>
        public List<LdapInfo> ListServers()
        {

            return module.ListServers();
        }

        /// <summary>
        /// Obtener servidor LDAP
        /// </summary>
        /// <param name="serverId">Identificador del servidor</param>
        public List<LdapInfo> ListServers(int serverId)
        {
            // Although it takes a single id, this overload returns a list, exactly as the module
            // returns it.
            return module.ListServers(serverId);
        }

        /// <summary>
        /// Autenticar usuario por medio de token
        /// </summary>
        /// <param name="token">Cadena autenticación</param>
        public UserInfo AutenticateUser(string token)
        {
            // The token is passed through without parsing or checking.
            return module.AutenticateUser(token);
        }

        /// <summary>
        /// Forwards the user name to the module and returns its bool unchanged. Nothing about the
        /// user is checked here first.
        /// </summary>
        public bool RememberPassword(string userName)
        {
            return module.RememberPassword(userName);
        }

        /// <summary>
        /// Obtener las propiedades de autenticación de una empresa
        /// </summary>
        /// <param name="name">Nombre del dominio</param>
        /// <returns>Lista de las propiedades a autenticar</returns>
        public List<DomainAutenticate> ListDomainAutenticate(string name)
        {
            // The name is forwarded as the lookup key, and the list comes back from the module
            // without copying.
            return module.ListDomainAutenticate(name);
        }
    }
}
