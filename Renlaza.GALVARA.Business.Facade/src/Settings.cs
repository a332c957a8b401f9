/*
 * Combines an ISetting and an ICatalogs implementation, each built by its own CreateFactory call
 * with the same optional name. Setting values are read by id and returned as their Value string,
 * or parsed to int for the TCP variant, and GetTypeConexion and UpdateTypeConexion read and
 * rewrite one fixed setting id. Each catalog method asks ICatalogs for one catalog code and turns
 * every CatalogInfo into an Item, parsing Value into ItemId and copying Additional into ItemName
 * in the module's order. Parse failures and null results are not caught, so they end the call with
 * an exception.
 */
using System;
using System.Collections.Generic;
using Renlaza.GALVARA.Business.Facade.Factories;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;

using Renlaza.GALVARA.Common.Entities;

namespace Renlaza.GALVARA.Business.Facade
{
    /// <summary>
    /// Setting Facade
    /// </summary>
    public class Settings
    {
        #region Constructor

        /// <summary>
        /// Builds the settings module and the catalogs module from two separate
        /// ObjectFactory.CreateFactory() calls. Both must succeed for the instance to exist, and
        /// catalogModule serves only the catalog list methods.
        /// </summary>
        public Settings()
        {
            this.module = ObjectFactory.CreateFactory().CreateSetting();
            this.catalogModule = ObjectFactory.CreateFactory().CreateCatalogs();
        }

        /// <summary>
        /// Constructor que traer la fabrica pasada como parametro.
        /// </summary>
        /// <param name="name">Nombre de la base de datos</param>
        public Settings(string name)
        {
            this.module = ObjectFactory.CreateFactory(name).CreateSetting();
            // name goes to both factory calls, so the settings and catalogs modules come from
            // factories given the same string.
            this.catalogModule = ObjectFactory.CreateFactory(name).CreateCatalogs();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Interfaz para settings
        /// </summary>
        private ISetting module;
        /// <summary>
        /// Catalog source read by every List method below, and assigned only in the constructors.
        /// </summary>
        private ICatalogs catalogModule;
        #endregion
        /// <summary>
        /// Get string of value setting
        /// </summary>
        /// <returns>Return string setting</returns>
        public string GetTypeConexion()
        {
            // Reads setting id 1015, the same id UpdateTypeConexion writes, so the two must change
            // together. If Get returns null, reading Value throws NullReferenceException.
            return this.module.Get(1015).Value;
        }

        /// <summary>
        /// Update string value in setting
        /// </summary>
        /// <param name="conexionvalue">Value to update</param>
        /// <returns>True OK False Fail</returns>
        public bool UpdateTypeConexion(string conexionvalue)
        {
            // Read first so that Update receives the record as loaded with only Value replaced,
            // rather than a new SettingInfo with its other fields unset.
            SettingInfo setting = this.module.Get(1015);
            setting.Value = conexionvalue;
            return this.module.Update(setting);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de departamentos
        /// </summary>
        /// <returns>Lista de departamentos</returns>
        public List<Item> ListDepartaments()
        {
            // This first Item is never added. The loop replaces it on every pass, and for an empty
            // catalog it is simply discarded.
            Item item = new Item();
            List<Item> items = new List<Item>();

            // An empty catalog yields an empty list, never null. If List itself returns null, the
            // foreach throws NullReferenceException.
            foreach (CatalogInfo cat in catalogModule.List("DEPARTMENT"))
            {
                // A new Item per row is required, because reusing one instance would fill the list
                // with references to a single object holding the last row.
                item = new Item();
                // Int32.Parse throws on a null, non-numeric or out-of-range Value, which aborts
                // the whole list. For example, Value "12" with Additional "North" becomes an Item
                // with ItemId 12 and ItemName "North".
                item.ItemId = Int32.Parse(cat.Value);
                item.ItemName = cat.Additional;
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Same mapping as ListDepartaments but reads the NUMBERDEP catalog code. Rows keep the
        /// order, and any duplicates, that the module returns.
        /// </summary>
        public List<Item> ListNumberDep()
        {
            Item item = new Item();
            List<Item> items = new List<Item>();

            foreach (CatalogInfo cat in catalogModule.List("NUMBERDEP"))
            {
                item = new Item();
                item.ItemId = Int32.Parse(cat.Value);
                item.ItemName = cat.Additional;
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de paises
        /// </summary>
        /// <returns>Lista de paises</returns>
        public List<Item> ListCountries()
        {
            Item item = new Item();
            List<Item> items = new List<Item>();

            // Only the catalog code differs from ListDepartaments. The Value-to-ItemId parse and
            // Additional-to-ItemName copy are identical, so a non-numeric Value throws here too.
            foreach (CatalogInfo cat in catalogModule.List("COUNTRY"))
            {
                item = new Item();
                item.ItemId = Int32.Parse(cat.Value);
                item.ItemName = cat.Additional;
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de ciudades
        /// </summary>
        /// <returns>Lista de ciudades</returns>
        public List<Item> ListCities()
        {
            Item item = new Item();
            List<Item> items = new List<Item>();

            foreach (CatalogInfo cat in catalogModule.List("CITY"))
            {
                item = new Item();
                item.ItemId = Int32.Parse(cat.Value);
                item.ItemName = cat.Additional;
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de cargos
        /// </summary>
        /// <returns>Lista de cargos</returns>
        public List<Item> ListCharges()
        {
            Item item = new Item();
            List<Item> items = new List<Item>();

            // Changing this code string changes which catalog is read, and nothing else ties this
            // method to charges.
            foreach (CatalogInfo cat in catalogModule.List("CHARGES"))
            {
                item = new Item();
                item.ItemId = Int32.Parse(cat.Value);
                item.ItemName = cat.Additional;
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de edificios
        /// </summary>
        /// <returns>Lista de edificios</returns>
        public List<Item> ListBuildings()
        {
            Item item = new Item();
            List<Item> items = new List<Item>();

            foreach (CatalogInfo cat in catalogModule.List("BUILDING"))
            {
                item = new Item();
                item.ItemId = Int32.Parse(cat.Value);
                item.ItemName = cat.Additional;
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de pisos
        /// </summary>
        /// <returns>Lista de pisos</returns>
        public List<Item> ListFloors()
        {
            Item item = new Item();
            List<Item> items = new List<Item>();

            // Buildings and floors are read as two independent flat catalogs, and no floor is
            // linked to a building by this code.
            foreach (CatalogInfo cat in catalogModule.List("FLOOR"))
            {
                item = new Item();
                item.ItemId = Int32.Parse(cat.Value);
                item.ItemName = cat.Additional;
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de compañia
        /// </summary>
        /// <returns>Lista de compañia</returns>
        public List<Item> ListCompanies()
        {
            Item item = new Item();
            List<Item> items = new List<Item>();

            foreach (CatalogInfo cat in catalogModule.List("COMPANY"))
            {
                item = new Item();
                item.ItemId = Int32.Parse(cat.Value);
                item.ItemName = cat.Additional;
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de sedes
        /// </summary>
        /// <returns>Lista de sedes</returns>
        public List<Item> ListSites()
        {
            Item item = new Item();
            List<Item> items = new List<Item>();

            foreach (CatalogInfo cat in catalogModule.List("SITE"))
            {
                item = new Item();
                item.ItemId = Int32.Parse(cat.Value);
                item.ItemName = cat.Additional;
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de niveles de permiso
        /// </summary>
        /// <returns>Lista de niveles de permiso</returns>
        public List<Item> ListLevelPermits()
        {
            Item item = new Item();
            List<Item> items = new List<Item>();

            // Permission levels are returned as Item pairs like every other catalog here, with the
            // level number coming from parsing Value.
            foreach (CatalogInfo cat in catalogModule.List("LEVEL_PERMITS"))
            {
                item = new Item();
                item.ItemId = Int32.Parse(cat.Value);
                item.ItemName = cat.Additional;
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Metodo de capa de proxy para traer la lista de motivos en espanol
        /// </summary>
        /// <returns>Lista de motivos</returns>
        public List<Item> ListState()
        {
            Item item = new Item();
            List<Item> items = new List<Item>();

            // The catalog code read here is DETAILSSTATUS, and the mapping to ItemId and ItemName
            // is the same as in the other lists.
            foreach (CatalogInfo cat in catalogModule.List("DETAILSSTATUS"))
            {
                item = new Item();
                item.ItemId = Int32.Parse(cat.Value);
                item.ItemName = cat.Additional;
                items.Add(item);
            }
            return items;

        }
        /// <summary>
        /// A capa de proxy method to bring value of settings by any id
        /// </summary>
        /// <param name="setId">Setting Id</param>
        /// <returns>Value of setting</returns>
        public string GetSettings(int setId)
        {
            // Returns the Value of any setting id, not just 1015. A null from Get makes the Value
            // access throw NullReferenceException.
            return this.module.Get(setId).Value;
        }

        /// <summary>
        /// A capa de proxy method to bring value of settings by any id
        /// </summary>
        /// <param name="setId">Setting Id</param>
        /// <returns>Value of setting</returns>
        public int GetSettingTCP(int setId)
        {
            // Uses GetTcp rather than Get, then parses Value with Int32.Parse. A Value of "120"
            // returns 120, while a null, empty or non-numeric Value throws instead of returning a
            // default.
            return Int32.Parse(this.module.GetTcp(setId).Value);
        }
    }
}
