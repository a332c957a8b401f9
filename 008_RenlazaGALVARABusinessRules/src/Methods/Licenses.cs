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
    /// Rules of the Licenses module (ILicenses) over the database.
    /// </summary>
    public class Licenses : ILicenses
    {
        private readonly Database db;

        public Licenses(Database db)
        {
            this.db = db;
        }

        #region ILicenses
        public bool Validate(int applicationId)
        {
            throw new NotImplementedException();
        }

        public bool Add(string sessionId, int userId, int type, int applicationId, string ipAddress, string userName)
        {
            throw new NotImplementedException();
        }

        public int GetTotalNamed(int applicationId)
        {
            throw new NotImplementedException();
        }

        public int GetVersion(int applicationId)
        {
            throw new NotImplementedException();
        }

        public bool Verify(int applicationId)
        {
            throw new NotImplementedException();
        }

        public bool Renew(string sessionId, int userId, int applicationId)
        {
            throw new NotImplementedException();
        }

        public void Free(string sessionId, int applicationId)
        {
            throw new NotImplementedException();
        }

        public bool AddNamed(int applicationId, string userName)
        {
            throw new NotImplementedException();
        }

        public void DeleteNamed(int applicationId, string userName)
        {
            throw new NotImplementedException();
        }

        public List<UserInfo> ListNamedUsers(int applicationId)
        {
            throw new NotImplementedException();
        }

        public int GetTotal(int applicationId)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
