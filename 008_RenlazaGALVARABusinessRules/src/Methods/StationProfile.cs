using System;
using System.Collections.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Interfaces;
using Renlaza.GALVARA.Common.Objects.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the StationProfile module (IStationProfile) over the database.
    /// </summary>
    public class StationProfile : IStationProfile
    {
        private readonly Database db;

        public StationProfile(Database db)
        {
            this.db = db;
        }

        #region IStationProfile
        public InfoStationProfile Get(int stationId)
        {
            throw new NotImplementedException();
        }

        public int Add(InfoStationProfile item)
        {
            throw new NotImplementedException();
        }

        public bool Update(InfoStationProfile item)
        {
            throw new NotImplementedException();
        }

        public bool Delete(int stationId)
        {
            throw new NotImplementedException();
        }

        public bool PutStationForRemoval(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoStationProfile> ListStationProfile(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoAdditionalData> ListAdditionalData()
        {
            throw new NotImplementedException();
        }

        public List<InfoAdditionalData> ListAdditionalDatabyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoAdditionalData> ListAdditionalDatabyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoStationProfile> ListStationProfileByAliasName(string pcAliasName)
        {
            throw new NotImplementedException();
        }

        public InfoAdditionalData ListAdditionalDataField()
        {
            throw new NotImplementedException();
        }

        public bool UpdateAdditionalData(InfoAdditionalData item)
        {
            throw new NotImplementedException();
        }

        public bool UpdateUser(User item)
        {
            throw new NotImplementedException();
        }

        public bool UpdateUserComplete(User item)
        {
            throw new NotImplementedException();
        }

        public List<InfoFieldConfiguration> ListAdditionalFieldConfigurationByFieldNumber(string fieldNumber)
        {
            throw new NotImplementedException();
        }

        public int InsertAdditionalFieldConfiguration(InfoFieldConfiguration infoFieldConfiguration)
        {
            throw new NotImplementedException();
        }

        public bool UpdateAdditionalFieldConfiguration(InfoFieldConfiguration infoFieldConfiguration)
        {
            throw new NotImplementedException();
        }

        public bool DeleteAdditionalFieldConfigurationByFieldSource(int fieldSource)
        {
            throw new NotImplementedException();
        }

        public List<InfoStationRA> ListStationsRA(string filterStations)
        {
            throw new NotImplementedException();
        }

        public List<InfoNetworkUser> ListNetUsers()
        {
            throw new NotImplementedException();
        }

        public TableMapping GetSearchMapping()
        {
            throw new NotImplementedException();
        }

        public List<InfoRouterConfiguration> ListRouterConfiguration()
        {
            throw new NotImplementedException();
        }

        public bool HasPermissionRemoteControl(int profileUser, int profileStation, out bool IsNotAuthorized)
        {
            throw new NotImplementedException();
        }

        public List<InfoStationProfile> ListStationBySoftwareId(int softwareId)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
