/*
 * Assigns a set of stations to one group in a single call. The module comes from the default or a
 * named factory at construction, and Update passes the station id list and group id straight to
 * it, returning its bool.
 */
using System.Collections.Generic;
using Renlaza.GALVARA.Business.Facade.Factories;
using Renlaza.GALVARA.Business.Rules.Methods;
using Renlaza.GALVARA.Common.Objects.Interfaces;

namespace Renlaza.GALVARA.Business.Facade
{
    /// <summary>
    /// Clase de asociacion de grupos a estaciones.
    /// </summary>
    public class AssociateGroup
    {
        IAssociateGroup module;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public AssociateGroup(string name)
        {
            module = ObjectFactory.CreateFactory(name).CreateAssociateGroup();
        }
            
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public AssociateGroup()
        {
            module = ObjectFactory.CreateFactory().CreateAssociateGroup();
        }

        /// <summary>
        /// Actualizar y crear los agrupamientos para cada estacion 
        /// </summary>
        /// <param name="stationIds">Lista de las estaciones</param>
        /// <param name="groupId">Identificador del grupo</param>
        public bool Update(List<int> stationIds, int groupId)
        {
            // The list is passed by reference and is not copied or checked here, so an empty list,
            // duplicate ids or null reach the module as given.
            return module.Update(stationIds, groupId);
        }

    }
}
