/*
 * Exposes licence checks, session-based Add, Renew and Free calls, named-user list upkeep and
 * licence counts by forwarding each call to an ILicenses implementation built by the chosen
 * factory. module is declared after the constructors but is still set by them before any method
 * can run. Add, Renew and Free each take a sessionId and an applicationId, and this class keeps no
 * session data, so the caller must hold those values between the calls. Return values, including
 * false, zero and null, come back exactly as the module produced them.
 */
using System.Collections.Generic;
using Renlaza.GALVARA.Business.Facade.Factories;
using Renlaza.Common.Interfaces;
using Renlaza.Common.Entities;

namespace Renlaza.GALVARA.Business.Facade
{
    /// <summary>
    /// Clase de capa de proxy para los métodos de Licenses.
    /// </summary>
    public class Licenses
    {
        #region Constructor

        /// <summary>
        /// Constructor de la clase que traer la fabrica por defecto.
        /// </summary>
        public Licenses()
        {
            // The default factory builds the ILicenses once, and every method of the instance then
            // uses that same object.
            this.module = ObjectFactory.CreateFactory().CreateLicenses();
        }

        /// <summary>
        /// Constructor que traer la fabrica pasada como parametro.
        /// </summary>
        /// <param name="name">Nombre de la base de datos</param>
        public Licenses(string name)
        {
            // name is passed to ObjectFactory.CreateFactory without any check.
            this.module = ObjectFactory.CreateFactory(name).CreateLicenses();
        }

        #endregion

        /// <summary>
        /// Only assigned in the constructors, so it holds the factory's object for the life of the
        /// instance.
        /// </summary>
        private ILicenses module;

        /// <summary>
        /// Método de capa de proxy para validar la licencia
        /// </summary>
        /// <param name="applicationId">Variable de tipo int que contiene el código de la aplicación</param>
        /// <returns>Retorna un booleano indicando si la aplicación es valida en termino de licenciamiento.</returns>
        public bool Validate(int applicationId)
        {
            // Validate and Verify both take an int and return a bool but call different module
            // methods. Using one in place of the other compiles and runs, so callers must choose
            // by name.
            return module.Validate(applicationId);
        }

        /// <summary>
        /// Método de capa de proxy para adicionar la licencia
        /// </summary>
        /// <param name="sessionId">Variable de tipo string la cual contiene el código de la sesión</param>
        /// <param name="userId">Variable de tipo in t la cual contiene el código del usuario</param>
        /// <param name="type">Variable de tipo int que contiene el tipo de licencia</param>
        /// <param name="applicationId">Variable de tipo int la cual contiene el tipo de aplicación</param>
        /// <param name="ipAddress">string con la IP</param>
        /// <param name="userName">Nombre del usuario</param>
        /// <returns>Retorna verdadero o falso indicando si guardó la información</returns>
        public bool Add(string sessionId, int userId, int type, int applicationId, string ipAddress, string userName)
        {
            // Six arguments are forwarded in declared order. sessionId, ipAddress and userName are
            // strings, and userId, type and applicationId are ints, so transposing two of the same
            // type still compiles but sends the wrong values.
            return module.Add(sessionId, userId, type, applicationId, ipAddress, userName);
        }

        /// <summary>
        /// Obtiene el total de usuarios por tipo aplicación
        /// </summary>
        /// <param name="applicationId">int con tipo Id aplicación</param>
        /// <returns>Devuelve el <c>Total usuarios </c></returns>
        public int GetTotalNamed(int applicationId)
        {
            // A separate module call from GetTotal below. The two counts are never combined or
            // compared in this class.
            return module.GetTotalNamed(applicationId);
        }

        /// <summary>
        /// Obtiene la versión licenciada por tipo de aplicación
        /// </summary>
        /// <param name="applicationId">int con tipo Id aplicación</param>
        /// <returns>Devuelve el <c>int </c></returns>
        public int GetVersion(int applicationId)
        {
            return module.GetVersion(applicationId);
        }

        /// <summary>
        /// Método de capa de proxy para verificar la licencia
        /// </summary>
        /// <param name="applicationId">Variable de tipo int que contiene el código de la aplicación</param>
        /// <returns>Retorna un booleano indicando si la aplicación es valida en termino de licenciamiento.</returns>
        public bool Verify(int applicationId)
        {
            return module.Verify(applicationId);
        }

        /// <summary>
        /// Método de capa de proxy para renovar la licencia
        /// </summary>
        /// <param name="sessionId">Variable de tipo string la cual contiene el código de la sesión</param>
        /// <param name="userId">Variable de tipo int la cual contiene el código del usuario</param>
        /// <param name="applicationId">Variable de tipo int que contiene el código de la aplicación</param>
        /// <returns>Retorna un booleano indicando si la aplicación es valida en termino de licenciamiento.</returns>
        public bool Renew(string sessionId, int userId, int applicationId)
        {
            // Renew takes no type, ipAddress or userName, so only sessionId, userId and
            // applicationId are sent to the module.
            return module.Renew(sessionId, userId, applicationId);
        }

        /// <summary>
        /// Método de capa de proxy para liberar la licencia
        /// </summary>
        /// <param name="sessionId">Variable de tipo string la cual contiene el código de la sesión</param>
        /// <param name="applicationId">Variable de tipo int que contiene el código de la aplicación</param>
        public void Free(string sessionId, int applicationId)
        {
            // Returns nothing, so the caller receives no success flag, and only an exception from
            // the module signals a failure.
            module.Free(sessionId, applicationId);
        }

        /// <summary>
        /// Método de capa de proxy para adicionar el usuario a la lista
        /// </summary>
        /// <param name="applicationId">Variable de tipo int que contiene el código de la aplicación</param>
        /// <param name="userName">Variable de tipo string que contiene el nombre de usuario</param>
        /// <returns>Retorna si puede o no asignar la licencia</returns>
        public bool AddNamed(int applicationId, string userName)
        {
            // Unlike DeleteNamed, this reports an outcome: the module's bool is returned
            // unchanged.
            return module.AddNamed(applicationId, userName);
        }

        /// <summary>
        /// Método de capa de proxy para eliminar el usuario de la lista
        /// </summary>
        /// <param name="applicationId">Variable de tipo int que contiene el código de la aplicación</param>
        /// <param name="userName">Variable de tipo string que contiene el nombre de usuario</param>
        public void DeleteNamed(int applicationId, string userName)
        {
            // Returns nothing, so the caller gets no confirmation that userName was present or
            // removed.
            module.DeleteNamed(applicationId, userName);
        }

        /// <summary>
        /// Método de capa de proxy para listar los usuarios de la lista
        /// </summary>
        /// <param name="applicationId">Variable de tipo int que contiene el código de la aplicación</param>
        /// <returns>Retorna la lista de usuarios de la aplicación</returns>
        public List<UserInfo> ListNamedUsers(int applicationId)
        {
           // Returns the module's UserInfo list directly, with no sorting or filtering by userName
           // here.
           return module.ListNamedUsers(applicationId);
        }

        /// <summary>
        /// Obtiene le total de licencias por tipo de aplicaión.
        /// </summary>
        /// <param name="applicationId">int con tipo id aplicación</param>
        /// <returns>Retorna el total de licencias</returns>
        public int GetTotal(int applicationId)
        {
            return module.GetTotal(applicationId);
        }
    }
}
