using System.Collections.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Agrupation module (IAgrupation) over the database.
    /// </summary>
    public class Agrupation : Module, IAgrupation
    {
        private const string Select = "select id, name, parentid from agrupation where ";

        /// <summary>
        /// Condition: the groups that user @p0 may see.
        /// </summary>
        private const string Visible = "id in (select id from useragrupation where userid = @p0)";

        public Agrupation(Database db) : base(db)
        {
        }

        #region IAgrupation
        public List<AgrupationInfo> List()
        {
            return db.List<AgrupationInfo>(Select + "true order by id");
        }

        public List<AgrupationInfo> ListRoot()
        {
            return db.List<AgrupationInfo>(Select + "parentid = 0 order by id");
        }

        public List<AgrupationInfo> ListRootbyUser(int userId)
        {
            return db.List<AgrupationInfo>(Select + Visible + " and parentid not in (select id from useragrupation where userid = @p0) order by id", userId);
        }

        public List<AgrupationInfo> ListbyParent(int parentId)
        {
            return db.List<AgrupationInfo>(Select + "parentid = @p0 order by id", parentId);
        }

        public List<AgrupationInfo> ListbyParentandUser(int userId, int parentId)
        {
            return db.List<AgrupationInfo>(Select + Visible + " and parentid = @p1 order by id", userId, parentId);
        }

        public AgrupationInfo Get(int id)
        {
            return db.Get<AgrupationInfo>(Select + "id = @p0", id);
        }

        public List<AgrupationInfo> ListbyUser(int userId)
        {
            return db.List<AgrupationInfo>(Select + Visible + " order by id", userId);
        }
        #endregion
    }
}
