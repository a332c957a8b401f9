using System;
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

        public LocalUsersAndGroups() : this(null)
        {
        }

        /// <param name="database">Object factory entry (ServerLocation) whose database is read.</param>
        public LocalUsersAndGroups(string database)
        {
            db = new Database(database);
        }

        public List<InfoLocalUsersAndGroups> ListGroupsLocalXPcId(int pcId)
        {
            throw new NotImplementedException();
        }

        public List<InfoLocalUsersAndGroups> ListGroupsLocalAll(int? levelFilter)
        {
            throw new NotImplementedException();
        }

        public List<InfoLocalUsersAndGroups> ListUsersDomain(int grpId)
        {
            throw new NotImplementedException();
        }
    }
}
