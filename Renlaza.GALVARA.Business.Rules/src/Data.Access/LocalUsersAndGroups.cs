using System.Collections.Generic;
using Renlaza.GALVARA.Common.Entities;

namespace Renlaza.GALVARA.Data.Access
{
    /// <summary>
    /// Local users and groups of the stations.
    /// </summary>
    public class LocalUsersAndGroups
    {
        private readonly Database db;

        private static readonly string Rows = Inventory.Of("localusersandgroups");

        public LocalUsersAndGroups() : this(null)
        {
        }

        /// <param name="database">Object factory entry (ServerLocation) whose database is read.</param>
        public LocalUsersAndGroups(string database)
        {
            db = new Database(database);
        }

        /// <summary>
        /// The local groups of a station.
        /// </summary>
        public List<InfoLocalUsersAndGroups> ListGroupsLocalXPcId(int pcId)
        {
            return db.Rows<InfoLocalUsersAndGroups>(Rows, "type = 'Group' and " + Inventory.ByStation, pcId);
        }

        /// <summary>
        /// Every local group (null), or the users and groups of the stations listed under a group (-2: all).
        /// </summary>
        public List<InfoLocalUsersAndGroups> ListGroupsLocalAll(int? levelFilter)
        {
            return levelFilter == null ? db.Rows<InfoLocalUsersAndGroups>(Rows, "type = 'Group'")
                : db.Rows<InfoLocalUsersAndGroups>(Rows, "levelfilter = @p0 or @p0 = -2", levelFilter.Value);
        }

        /// <summary>
        /// The members of a local group (its id).
        /// </summary>
        public List<InfoLocalUsersAndGroups> ListUsersDomain(int grpId)
        {
            return db.Rows<InfoLocalUsersAndGroups>(Rows, "groupid = @p0", grpId);
        }
    }
}
