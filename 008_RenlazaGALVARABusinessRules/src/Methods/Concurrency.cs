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
    /// Rules of the Concurrency module (IConcurrency) over the database.
    /// </summary>
    public class Concurrency : IConcurrency
    {
        private readonly Database db;

        public Concurrency(Database db)
        {
            this.db = db;
        }

        #region IConcurrency
        public bool Block(int applicationId, string sessionId, int userId, string tableName, string primaryKey)
        {
            throw new NotImplementedException();
        }

        public bool Renew(int applicationId, string sessionId, int userId, string tableName, string primaryKey)
        {
            throw new NotImplementedException();
        }

        public void FreeAll(int applicationId, string sessionId)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
