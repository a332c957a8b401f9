/*
 * Exposes station profile reads and writes, extra data fields and their configuration, and several
 * station and user lookups by forwarding each call to one IStationProfile implementation. That
 * implementation is taken from an object factory at construction. The module field is set only in
 * a constructor and is read by every method; none of them checks or transforms arguments or
 * results. User and TableMapping are written fully qualified, so they always bind to
 * Renlaza.Common.Entities even though two entity namespaces are imported.
 */
namespace Renlaza.GALVARA.Business.Facade
{
    #region Using

    using System.Collections.Generic;
    using Renlaza.GALVARA.Business.Facade.Factories;
    using Renlaza.GALVARA.Common.Entities;
    using Renlaza.GALVARA.Common.Interfaces;
    using Renlaza.Common.Entities;

    #endregion Using

    /// <summary>
    /// Class Station Profile
    /// </summary>
    public class StationProfile
    {
        #region Attributes

        /// <summary>
        /// Module StationProfile
        /// </summary>
        private IStationProfile module;

        #endregion

        #region Public Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public StationProfile()
        {
            // Default factory. As in the other facades, the module is never reassigned afterwards.
            module = ObjectFactory.CreateFactory().CreateStationProfile();
        }

        /// <summary>
        /// Constructor taking the object factory name to be used
        /// </summary>
        /// <param name="name">Name that identifies the object factory.</param>
        /// <remarks>The object factory configuration for the given name (ServerLocation) must exist in
        /// <para> the <i>ObjectFactories</i> configuration, which is located in the <i>GALVARA.Business.Facade.xml</i> file.</para>
        /// </remarks>
        public StationProfile(string name)
        {
            // The name selects which configured factory builds the module. All later calls on this
            // instance use that choice.
            module = ObjectFactory.CreateFactory(name).CreateStationProfile();
        }

        /// <summary>
        /// <see cref="IStationProfile.Get"/>
        /// </summary>
        public InfoStationProfile Get(int stationId)
        {
            return module.Get(stationId);
        }

        /// <summary>
        /// <see cref="IStationProfile.Add"/>
        /// </summary>
        public int Add(InfoStationProfile item)
        {
            // Returns the int produced by the module for the added item. This class does not
            // interpret it.
            return module.Add(item);
        }

        /// <summary>
        /// <see cref="IStationProfile.Update"/>
        /// </summary>
        public bool Update(InfoStationProfile item)
        {
            return module.Update(item);
        }

        /// <summary>
        /// <see cref="IStationProfile.Delete"/>
        /// </summary>
        public bool Delete(int stationId)
        {
            // Delete and PutStationForRemoval reach separate module members. The Stations facade's
            // Delete routes to PutStationForRemoval, not to this method, so changing this method
            // does not change Stations.Delete.
            return module.Delete(stationId);
        }

        /// <summary>
        /// <see cref="IStationProfile.PutStationForRemoval"/>
        /// </summary>
        public bool PutStationForRemoval(int stationId)
        {
            return module.PutStationForRemoval(stationId);
        }

        /// <summary>
        /// <see cref="IStationProfile.ListStationProfile"/>
        /// </summary>
        public List<InfoStationProfile> ListStationProfile(int stationId)
        {
            // Returns a list even though it takes a single station id. Whether the list holds one
            // entry or several is up to the module.
            return module.ListStationProfile(stationId);
        }

        /// <summary>
        /// <see cref="IStationProfile.ListAdditionalData"/>
        /// </summary>
        public List<InfoAdditionalData> ListAdditionalData()
        {
            return module.ListAdditionalData();
        }

        /// <summary>
        /// <see cref="IStationProfile.ListAdditionalDatabyStation"/>
        /// </summary>
        public List<InfoAdditionalData> ListAdditionalDatabyStation(int stationId)
        {
            return module.ListAdditionalDatabyStation(stationId);
        }

        /// <summary>
        /// <see cref="IStationProfile.ListAdditionalDatabyGroup"/>
        /// </summary>
        public List<InfoAdditionalData> ListAdditionalDatabyGroup(int groupId, int userId)
        {
            return module.ListAdditionalDatabyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="IStationProfile.ListStationProfileByAliasName"/>
        /// </summary>
        public List<InfoStationProfile> ListStationProfileByAliasName(string pcAliasName)
        {
            return module.ListStationProfileByAliasName(pcAliasName);
        }

        /// <summary>
        /// <see cref="IStationProfile.ListAdditionalDataField"/>
        /// </summary>
        public InfoAdditionalData ListAdditionalDataField()
        {
            // Despite the List prefix, this returns one InfoAdditionalData, not a collection.
            return module.ListAdditionalDataField();
        }

        /// <summary>
        /// <see cref="IStationProfile.UpdateAdditionalData"/>
        /// </summary>
        public bool UpdateAdditionalData(InfoAdditionalData item)
        {
            return module.UpdateAdditionalData(item);
        }
        
        /// <summary>
        /// <see cref="IStationProfile.UpdateUser"/>
        /// </summary>
        public bool UpdateUser(Renlaza.Common.Entities.User item)
        {
            // UpdateUser and UpdateUserComplete take the same User type but reach different module
            // members. Nothing here decides which one a caller needs.
            return module.UpdateUser(item);
        }

        /// <summary>
        /// <see cref="IStationProfile.UpdateUserComplete"/>
        /// </summary>
        public bool UpdateUserComplete(Renlaza.Common.Entities.User item)
        {
            return module.UpdateUserComplete(item);
        }

        /// <summary>
        /// 4.2.9 API Encabezado de resultados en tabla
        /// </summary>
        public List<InfoFieldConfiguration> ListAdditionalFieldConfigurationByFieldNumber(string fieldNumber)
        {
            // fieldNumber is a string passed verbatim, so any parsing or validation happens in the
            // module.
            return module.ListAdditionalFieldConfigurationByFieldNumber(fieldNumber);
        }

        /// <summary>
        /// 4.2.9 API Encabezado de resultados en tabla
        /// </summary>
        public int InsertAdditionalFieldConfiguration(InfoFieldConfiguration infoFieldConfiguration)
        {
            return module.InsertAdditionalFieldConfiguration(infoFieldConfiguration);
        }

        /// <summary>
        /// 4.2.9 API Encabezado de resultados en tabla
        /// </summary>
        public bool UpdateAdditionalFieldConfiguration(InfoFieldConfiguration infoFieldConfiguration)
        {
            return module.UpdateAdditionalFieldConfiguration(infoFieldConfiguration);
        }

        /// <summary>
        /// 4.2.10 API Eliminar configuración
        /// </summary>
        public bool DeleteAdditionalFieldConfigurationByFieldSource(int fieldSource)
        {
            // Deletion is keyed by the int fieldSource rather than by a whole configuration item.
            return module.DeleteAdditionalFieldConfigurationByFieldSource(fieldSource);
        }

        /// <summary>
        /// 4.2.11 API Listar estaciones pertinentes en accesos rápidos (inicio)
        /// </summary>
        public List<InfoStationRA> ListStationsRA(string filterStations)
        {
            return module.ListStationsRA(filterStations);
        }

        /// <summary>
        /// 4.2.13 API Listar usuarios en línea
        /// </summary>
        public List<InfoNetworkUser> ListNetUsers()
        {
            return module.ListNetUsers();
        }

        /// <summary>
        /// 4.2.15 API de busqueda avanzada
        /// </summary>
        public Renlaza.Common.Entities.TableMapping GetSearchMapping()
        {
            return module.GetSearchMapping();
        }

        /// <summary>
        /// 4.2.16 API Listar configuración de router
        /// </summary>
        public List<InfoRouterConfiguration> ListRouterConfiguration()
        {
            return module.ListRouterConfiguration();
        }

        /// <summary>
        /// 4.2.17 API de permisos para control remoto de estación particular
        /// </summary>
        public bool HasPermissionRemoteControl(int profileUser, int profileStation, out bool IsNotAuthorized)
        {
            // IsNotAuthorized is an out parameter handed straight to the module, which must assign
            // it under the language rules. The caller therefore gets two separate flags: the
            // returned permission and this one.
            return module.HasPermissionRemoteControl(profileUser, profileStation, out IsNotAuthorized);
        }


        /// <summary>
        /// <see cref="IStationProfile.ListStationBySoftwareId"/>
        /// </summary>
        public List<InfoStationProfile> ListStationBySoftwareId(int softwareId)
        {
            // Lists profiles by software id, linking this facade to the ids used by the Software
            // facade's queries.
            return module.ListStationBySoftwareId(softwareId);
        }
        #endregion
    }
}
