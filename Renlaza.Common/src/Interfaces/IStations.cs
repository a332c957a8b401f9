using System.Collections.Generic;
using Renlaza.Common.Entities;

namespace Renlaza.Common.Interfaces
{
    /// <summary>
    /// Stations: list, search and fetch.
    /// </summary>
    public interface IStations
    {
        List<StationInfo> List();

        /// <summary>
        /// Stations that meet an SQL condition fragment that begins with "AND ".
        /// </summary>
        List<StationInfo> Search(string condition);

        /// <summary>
        /// As Search(condition), limited to the stations the user may see.
        /// </summary>
        List<StationInfo> Search(string condition, int userid);

        List<StationInfo> ListbyAgrupation(int agrupationId);

        StationInfo Get(int systemId);
    }

    /// <summary>
    /// Groups of stations (the group tree).
    /// </summary>
    public interface IAgrupation
    {
        List<AgrupationInfo> List();

        List<AgrupationInfo> ListRoot();

        List<AgrupationInfo> ListRootbyUser(int userId);

        List<AgrupationInfo> ListbyParent(int parentId);

        List<AgrupationInfo> ListbyParentandUser(int userId, int parentId);

        AgrupationInfo Get(int id);

        List<AgrupationInfo> ListbyUser(int userId);
    }
}
