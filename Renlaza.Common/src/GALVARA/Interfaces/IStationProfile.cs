using System.Collections.Generic;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.Common.Entities;

namespace Renlaza.GALVARA.Common.Interfaces
{
    /// <summary>
    /// Station profiles, additional data and their configuration, and remote-control permission.
    /// </summary>
    public interface IStationProfile
    {
        InfoStationProfile Get(int stationId);

        int Add(InfoStationProfile item);

        bool Update(InfoStationProfile item);

        bool Delete(int stationId);

        /// <summary>
        /// Marks the station for removal.
        /// </summary>
        bool PutStationForRemoval(int stationId);

        List<InfoStationProfile> ListStationProfile(int stationId);

        List<InfoAdditionalData> ListAdditionalData();

        List<InfoAdditionalData> ListAdditionalDatabyStation(int stationId);

        List<InfoAdditionalData> ListAdditionalDatabyGroup(int groupId, int userId);

        List<InfoStationProfile> ListStationProfileByAliasName(string pcAliasName);

        InfoAdditionalData ListAdditionalDataField();

        bool UpdateAdditionalData(InfoAdditionalData item);

        bool UpdateUser(User item);

        bool UpdateUserComplete(User item);

        List<InfoFieldConfiguration> ListAdditionalFieldConfigurationByFieldNumber(string fieldNumber);

        int InsertAdditionalFieldConfiguration(InfoFieldConfiguration infoFieldConfiguration);

        bool UpdateAdditionalFieldConfiguration(InfoFieldConfiguration infoFieldConfiguration);

        bool DeleteAdditionalFieldConfigurationByFieldSource(int fieldSource);

        /// <summary>
        /// The remote-administration data of the stations whose ids the text lists, comma separated.
        /// </summary>
        List<InfoStationRA> ListStationsRA(string filterStations);

        List<InfoNetworkUser> ListNetUsers();

        /// <summary>
        /// The fields the station search offers.
        /// </summary>
        TableMapping GetSearchMapping();

        List<InfoRouterConfiguration> ListRouterConfiguration();

        /// <summary>
        /// Whether a user profile may take remote control of a station of the given permission level.
        /// </summary>
        bool HasPermissionRemoteControl(int profileUser, int profileStation, out bool IsNotAuthorized);

        List<InfoStationProfile> ListStationBySoftwareId(int softwareId);
    }
}
