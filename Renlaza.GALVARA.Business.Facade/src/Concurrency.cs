using Renlaza.GALVARA.Business.Facade.Factories;
using Renlaza.Common.Interfaces;
using Renlaza.Common.Entities;

namespace Renlaza.GALVARA.Business.Facade
{
    /// <summary>
    /// Clase fachada para el manejo de concurrencia en la aplicación.
    /// </summary>
    public class Concurrency
    {
        #region Campos

        private IConcurrency module;

        #endregion

        #region Constructor

        public Concurrency()
        {
            module = ObjectFactory.CreateFactory().CreateConcurrency();
        }

        public Concurrency(string name) 
        {
            module = ObjectFactory.CreateFactory(name).CreateConcurrency();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Metodo que permite mediante un ID de aplicación, session, y datos de la tabla bloquear
        /// el registro
        /// </summary>
        /// <param name="applicationId">ID de la aplicación en ejecución</param>
        /// <param name="sessionId">Sessión de la aplicación en ejecución</param>
        /// <param name="userId">ID del usuario en sessión de la aplicación en ejecución</param>
        /// <param name="tableName">Nombre de la tabla que será bloqueada</param>
        /// <param name="primaryKey">Llave primaria de la tabla que será bloqueada</param>
        /// <returns>Respuesta de la operación</returns>
        public bool Block(int applicationId, string sessionId, int userId, string tableName, string primaryKey)
        {
            return module.Block(applicationId, sessionId, userId, tableName, primaryKey);
        }

        /// <summary>
        /// Metodo que permite mediante un ID de aplicación, session, y datos de la tabla renovar el registro
        /// a fin de que no pueda ser bloqueado por otro usuario
        /// </summary>
        /// <param name="applicationId">ID de la aplicación en ejecución</param>
        /// <param name="sessionId">Sessión de la aplicación en ejecución</param>
        /// <param name="userId">ID del usuario en sessión de la aplicación en ejecución</param>
        /// <param name="tableName">Nombre de la tabla que será renovada</param>
        /// <param name="primaryKey">Llave primaria de la tabla que será renovada</param>
        /// <returns>Respuesta de la operación</returns>
        public bool Renew(int applicationId, string sessionId, int userId, string tableName, string primaryKey)
        {
            return module.Renew(applicationId, sessionId, userId, tableName, primaryKey);
        }

        /// <summary>
        /// Metodo que permite liberar un registro previamente bloqueado
        /// </summary>
        /// <param name="applicationId">ID de la aplicación en ejecución</param>
        /// <param name="sessionId">Sessión de la aplicación en ejecución</param>
        /// <param name="userId">ID del usuario en sessión de la aplicación en ejecución</param>
        /// <param name="tableName">Tabla a ser liberada</param>
        /// <param name="primaryKey">Llave primaria de la tabla</param>
        public void Free(int applicationId, string sessionId, int userId, string tableName, string primaryKey)
        {
            module.Free(applicationId, sessionId, tableName, primaryKey);
        }

        /// <summary>
        /// Metodo que permite liberar todos los lock's creados por la aplicación durante su ciclo
        /// de ejecución
        /// </summary>
        /// <param name="applicationId">ID de la aplicación en ejecución</param>
        /// <param name="sessionId">Id de la session de la aplicación</param>
        public void FreeAll(int applicationId, string sessionId)
        {
            module.FreeAll(applicationId, sessionId);
        }

        #endregion
    }
}
