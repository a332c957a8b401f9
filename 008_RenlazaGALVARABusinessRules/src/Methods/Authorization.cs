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
    /// Rules of the Authorization module (IAuthorization) over the database.
    /// </summary>
    public class Authorization : IAuthorization
    {
        private readonly Database db;

        public Authorization(Database db)
        {
            this.db = db;
        }

        #region IAuthorization
        public List<ActionInfo> GetUserActions(int applicationId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<ProfileInfo> ListProfiles()
        {
            throw new NotImplementedException();
        }

        public ProfileInfo GetProfile(int profileId)
        {
            throw new NotImplementedException();
        }

        public List<ProfileInfo> SearchProfile(string search)
        {
            throw new NotImplementedException();
        }

        public void AuditAction(int applicationId, int userId, int actionId)
        {
            throw new NotImplementedException();
        }

        public void AuditAction(int applicationId, int userId, int actionId, string hostName)
        {
            throw new NotImplementedException();
        }

        public int AuditAction(EventLogInfo ActionInfo, int userId)
        {
            throw new NotImplementedException();
        }

        public void UpdateAction(int ActionId, DateTime EndDate, string Description)
        {
            throw new NotImplementedException();
        }

        public List<ApplicationInfo> ListApplications()
        {
            throw new NotImplementedException();
        }

        public void ReviewAction(int applicationId, int userId, int actionId)
        {
            throw new NotImplementedException();
        }

        public void ReviewAction(int applicationId, int userId, int actionId, string hostName)
        {
            throw new NotImplementedException();
        }

        public void ReviewAction(int applicationId, int userId, int actionId, string hostName, string additional)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
