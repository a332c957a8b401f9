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
    /// Rules of the Catalogs module (ICatalogs) over the database.
    /// </summary>
    public class Catalogs : ICatalogs
    {
        private readonly Database db;

        public Catalogs(Database db)
        {
            this.db = db;
        }

        #region ICatalogs
        public CatalogInfo GetObject(string description, string id)
        {
            throw new NotImplementedException();
        }

        public List<CatalogInfo> List(string description)
        {
            throw new NotImplementedException();
        }

        public int Add(string description, CatalogInfo item)
        {
            throw new NotImplementedException();
        }

        public bool Delete(string description, string value)
        {
            throw new NotImplementedException();
        }

        public bool Update(string description, CatalogInfo item)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
