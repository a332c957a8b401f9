using System.Collections.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Stations module (IStations) over the database.
    /// </summary>
    public class Stations : Module, IStations
    {
        /// <summary>
        /// Stations with their addresses and groups.
        /// </summary>
        private const string Select = "select distinct system.pcid as id, system.computername, system.pcaliasname, system.username, ipmacaddress.ipaddress, system.loadingdate, system.assetdate "
            + "from system left join ipmacaddress on ipmacaddress.pcid = system.pcid left join filtertree on filtertree.pcid = system.pcid";

        /// <summary>
        /// The other tables that the search's given SQL names.
        /// </summary>
        private const string Joins = " left join workstationprofile on workstationprofile.pcid = system.pcid left join so on so.pcid = system.pcid";

        public Stations(Database db) : base(db)
        {
        }

        #region IStations
        public List<StationInfo> List()
        {
            return db.List<StationInfo>(Select + " order by id");
        }

        public List<StationInfo> Search(string condition)
        {
            return db.List<StationInfo>(Select + Joins + " where 1 = 1 " + condition + " order by id");
        }

        public List<StationInfo> Search(string condition, int userid)
        {
            return db.List<StationInfo>(Select + Joins + " where coalesce(filtertree.ftr_index, -1) in (select id from useragrupation where userid = @p0) " + condition + " order by id", userid);
        }

        public List<StationInfo> ListbyAgrupation(int agrupationId)
        {
            return db.List<StationInfo>(Select + " where coalesce(filtertree.ftr_index, -1) = @p0 or @p0 = -2 order by id", agrupationId);
        }

        public StationInfo Get(int systemId)
        {
            return db.Get<StationInfo>(Select + " where system.pcid = @p0", systemId);
        }
        #endregion
    }
}
