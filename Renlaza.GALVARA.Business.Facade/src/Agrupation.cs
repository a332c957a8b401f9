/*
 * Reads station groupings, which form a tree. Queries return root-level entries, children of a
 * given parent or a single grouping by id, and variants restricted to one user. The module is
 * fetched once from the default or a named factory in the constructor. Each query forwards its ids
 * unchanged and returns the module's list or entity as is.
 */
namespace Renlaza.GALVARA.Business.Facade
{
    using System.Collections.Generic;

    using Renlaza.GALVARA.Business.Facade.Factories;
    using Renlaza.GALVARA.Business.Rules.Methods;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Interfaces;

    /// <summary>
    /// Clase de Agurpacion
    /// </summary>
    public class Agrupation
    {
        /// <summary>
        /// Set once in a constructor and used by every query of the instance.
        /// </summary>
        IAgrupation module; 
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public Agrupation()
        {
            module = ObjectFactory.CreateFactory().CreateAgrupation();
        }

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public Agrupation(string name)
        {
            module = ObjectFactory.CreateFactory(name).CreateAgrupation();
        }

        /// <summary>
        /// Retornar una lista con todos los Agrupamientos de estaciones.
        /// </summary>
        public List<AgrupationInfo> List()
        {
            return module.List();
        }

        /// <summary>
        /// Retornar una lista de los agrupamientos que estas en el primer nivel.
        /// </summary>
        public List<AgrupationInfo> ListRoot()
        {
            return module.ListRoot();
        }

        /// <summary>
        /// Retornar una lista de los agrupamientos por usuario que estan en el primer nivel.
        /// </summary>
        public List<AgrupationInfo> ListRootbyUser(int userId)
        {
            // User-scoped variant of ListRoot. The filtering by userId happens in the module, not
            // here.
            return module.ListRootbyUser(userId);
        }

        /// <summary>
        /// Retornar una lista de agrupamientos a partir de los que pertenecen a un agrupamiento padre.
        /// </summary>
        /// <param name="parentId">Agrupamiento padre</param>
        public List<AgrupationInfo> ListbyParent(int parentId)
        {
            return module.ListbyParent(parentId);
        }

        /// <summary>
        /// Retornar una lista de agrupamientos por usuario 
        /// que pertenecen a un agrupamiento padre.
        /// </summary>
        public List<AgrupationInfo> ListbyParentandUser(int userId, int parentId)
        {
            // Takes userId before parentId and forwards them in that order. Since both are ints,
            // swapped arguments compile and are not detected here.
            return module.ListbyParentandUser(userId, parentId);
        }

        /// <summary>
        /// Obtener la informacion de un agrupamiento a partir de su identificador en el sistema.
        /// </summary>
        /// <param name="id">Identificador del agrupamiento</param>
        /// <returns>Objeto con la informacion del agrupamiento</returns>
        public AgrupationInfo Get(int id)
        {
            return module.Get(id);
        }

        /// <summary>
        /// Obtener una lista de los agrupamientos en el que el usuario tiene privilegios.
        /// </summary>
        /// <param name="userId">Identificador del usuario</param>
        /// <returns>Lista de los agrupamientos del usuario</returns>
        public List<AgrupationInfo> ListbyUser(int userId)
        {
            // Returns the module's list unchanged, without copying or further filtering.
            return module.ListbyUser(userId); 
        }

    }
}
