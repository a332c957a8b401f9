/*
 * Forwards three local user and group queries to a Renlaza.GALVARA.Data.Access.LocalUsersAndGroups
 * object. Unlike the other facades here, that object is created directly with new instead of
 * through ObjectFactory. Every result list is returned as the data-access object produced it.
 */
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Business.Rules.Factories;
using System.Collections.Generic;

namespace Renlaza.GALVARA.Business.Facade
{
    /// <summary>
    /// Clase encargada de traer los LocalUsersAndGroups del Framework
    /// </summary>
    public class LocalUsersAndGroups : InfoLocalUsersAndGroups
    {
        /// <summary>
        /// Acceso a datos de usuarios y grupos locales
        /// </summary>
        private Renlaza.GALVARA.Data.Access.LocalUsersAndGroups module;

        #region Constructor
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public LocalUsersAndGroups()
        {
            // Uses the data-access class's parameterless constructor, with no factory or interface
            // between this class and it.
            this.module = new Renlaza.GALVARA.Data.Access.LocalUsersAndGroups();
        }

        /// <summary>
        /// Constructor por una cadena de conexión
        /// </summary>
        /// <param name="database">Nombre de la cadena de conexión</param>
        public LocalUsersAndGroups(string database)
        {
            // database is passed straight to the data-access constructor, unchecked.
            this.module = new Renlaza.GALVARA.Data.Access.LocalUsersAndGroups(database);
        }
        #endregion

        /// <summary>
        /// Método encargado de listar los grupos por Id de estacion de trabajo
        /// </summary>
        /// <param name="pcId">Id de estación de trabajo</param>
        /// <returns>Listado de grupops</returns>
        public List<InfoLocalUsersAndGroups> ListGroupsLocalXPcId(int pcId)
        {
            return this.module.ListGroupsLocalXPcId(pcId);
        }

        /// <summary>
        /// Método que se encarga de traer la lista de grupos o dependiendo del parámetro traer los usuarios y groupos
        /// </summary>
        /// <param name="levelFilter">Filtros a listar grupos o (usuarios y grupos)</param>
        /// <returns>Listado de informacion de grpos y usuarios</returns>
        public List<InfoLocalUsersAndGroups> ListGroupsLocalAll(int? levelFilter)
        {
            // levelFilter is a nullable int forwarded as-is, so null reaches the data-access layer
            // unchanged rather than being replaced by a default level.
            return this.module.ListGroupsLocalAll(levelFilter);
        }

        /// <summary>
        /// Métodod de capa de proxy que retorna listado grupo
        /// </summary>
        /// <param name="grpId">Identificard el grupo</param>
        /// <returns>Lista de usuarios del grupo</returns>
        public List<InfoLocalUsersAndGroups> ListUsersDomain(int grpId)
        {
            // grpId is forwarded unchanged, so any group id, including zero, reaches the
            // data-access call.
            return this.module.ListUsersDomain(grpId);
        }
    }
}
