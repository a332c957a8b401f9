using System;
using System.Collections.Generic;
using Renlaza.GALVARA.Business.Facade.Factories;
using Renlaza.Common.Interfaces;
using Renlaza.Common.Entities;

namespace Renlaza.GALVARA.Business.Facade
{
    /// <summary>
    /// Clase fachada para el manejo de catalogos en la aplicación.
    /// </summary>
    public class Catalogs
    {
        #region Campos

        private ICatalogs module;

        #endregion

        #region Constructor

        public Catalogs() 
        {
            module = ObjectFactory.CreateFactory().CreateCatalogs();
        }

        public Catalogs(string name)
        {
            module = ObjectFactory.CreateFactory(name).CreateCatalogs();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Metodo que retorna un objeto 'CatalogInfo' por su identificador.
        /// </summary>
        /// <param name="description">Nombre del catalogo del cual se quiere obtener el elemento</param>
        /// <param name="id">Identificador del item a buscar en el catalogo</param>
        /// <returns>Retorna el objeto [CatalogInfo] encontrado en caso de que exista. Si no retorna "null"</returns>
        public CatalogInfo GetObject(string description, int id) 
        {       
            return module.GetObject(description, id.ToString());
        }

        /// <summary>
        /// Lista los elementos del catalogo indicado.
        /// </summary>
        /// <param name="description">Nombre del catalogo del cual se quiere obtener los elementos</param>
        /// <returns>Retorna la lista de elementos pertenecientes a la lista indicada</returns>
        public List<CatalogInfo> List(string description) 
        {
            return module.List(description);
        }

        /// <summary>
        /// Agrega un nuevo registro al catalogo.
        /// </summary>
        /// <param name="description">Nombre del catalogo al que se quiere añadir el elemento</param>
        /// <param name="item">Elemento a añadir en la lista</param>
        /// <returns>Retorna el ID del elemento insertado. En caso de error lanza una excepción de tipo [Exception]</returns>
        public int Add(string description, CatalogInfo item) 
        {
            return module.Add(description, item);
        }

        /// <summary>
        /// Eliminar un registro del catalogo
        /// </summary>
        /// <param name="description">Nombre del catalogo del cual se quiere eliminar el elemento</param>
        /// <param name="value">Identificador del registro a eliminar</param>
        /// <returns>Retorna un valor booleano que indica si la operación se completo satisfamente</returns>
        public bool Delete(string description, string value)
        {
            return module.Delete(description, value);
        }

        /// <summary>
        /// Actualiza un registro del catalogo
        /// </summary>
        /// <param name="description">Nombre del catalogo del cual se quiere actualizar el elemento</param>
        /// <param name="item">Item con los nuevos valores a actualizar</param>
        /// <returns>Retorna un valor booleano que indica si la operación se completo satisfamente</returns>
        public bool Update(string description, CatalogInfo item)
        {
            return module.Update(description, item);
        }
        #endregion
    }
}
