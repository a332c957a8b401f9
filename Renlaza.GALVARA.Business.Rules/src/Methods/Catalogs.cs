using System.Collections.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Catalogs module (ICatalogs) over the database.
    /// </summary>
    public class Catalogs : Module, ICatalogs
    {
        private const string Select = "select id, value, description, additional from catalog where name = @p0";

        public Catalogs(Database db) : base(db)
        {
        }

        #region ICatalogs
        public CatalogInfo GetObject(string description, string id)
        {
            return db.Get<CatalogInfo>(Select + " and cast(id as varchar) = @p1", description, id);
        }

        public List<CatalogInfo> List(string description)
        {
            return db.List<CatalogInfo>(Select + " order by id", description);
        }

        /// <summary>
        /// Adds the item under the next id of the catalog; without a Value, the id is its code.
        /// Returns the id.
        /// </summary>
        public int Add(string description, CatalogInfo item)
        {
            return (int)db.Scalar("insert into catalog (name, id, value, description, additional) "
                + "select @p0, n, coalesce(@p1, cast(n as varchar)), @p2, @p3 "
                + "from (select coalesce(max(id), 0) + 1 as n from catalog where name = @p0) m returning id",
                description, item.Value, item.Description, item.Additional);
        }

        public bool Delete(string description, string value)
        {
            return db.Execute("delete from catalog where name = @p0 and value = @p1", description, value) > 0;
        }

        public bool Update(string description, CatalogInfo item)
        {
            return db.Execute("update catalog set value = @p2, description = @p3, additional = @p4 where name = @p0 and id = @p1",
                description, item.Id, item.Value, item.Description, item.Additional) > 0;
        }
        #endregion
    }
}
