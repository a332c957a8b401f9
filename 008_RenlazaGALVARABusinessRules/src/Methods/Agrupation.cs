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
    /// Rules of the Agrupation module (IAgrupation) over the database.
    /// </summary>
    public class Agrupation : IAgrupation
    {
        private readonly Database db;

        public Agrupation(Database db)
        {
            this.db = db;
        }

        #region IAgrupation
        public List<AgrupationInfo> List()
        {
            throw new NotImplementedException();
        }

        public List<AgrupationInfo> ListRoot()
        {
            throw new NotImplementedException();
        }

        public List<AgrupationInfo> ListRootbyUser(int userId)
        {
            throw new NotImplementedException();
        }

        public List<AgrupationInfo> ListbyParent(int parentId)
        {
            throw new NotImplementedException();
        }

        public List<AgrupationInfo> ListbyParentandUser(int userId, int parentId)
        {
            throw new NotImplementedException();
        }

        public AgrupationInfo Get(int id)
        {
            throw new NotImplementedException();
        }

        public List<AgrupationInfo> ListbyUser(int userId)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
