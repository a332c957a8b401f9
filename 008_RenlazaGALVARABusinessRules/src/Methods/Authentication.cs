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
    /// Rules of the Authentication module (IAuthentication) over the database.
    /// </summary>
    public class Authentication : IAuthentication
    {
        private readonly Database db;

        public Authentication(Database db)
        {
            this.db = db;
        }

        #region IAuthentication
        public UserInfo GetUserbyId(int userId)
        {
            throw new NotImplementedException();
        }

        public UserInfo GetUserbyName(string userName)
        {
            throw new NotImplementedException();
        }

        public void UpdateUserLanguage(int userId, string language)
        {
            throw new NotImplementedException();
        }

        public bool UpdateUserPassword(int userId, string password, string oldPassword)
        {
            throw new NotImplementedException();
        }

        public void UpdateUserEmail(int userId, string email)
        {
            throw new NotImplementedException();
        }

        public void UpdateUserName(int userId, string name)
        {
            throw new NotImplementedException();
        }

        public void UpdateUser(UserInfo item)
        {
            throw new NotImplementedException();
        }

        public void ActivateUser(int userId)
        {
            throw new NotImplementedException();
        }

        public void UnactivateUser(int userId)
        {
            throw new NotImplementedException();
        }

        public UserInfo AutenticateUserAD(string userName, string password, string domain)
        {
            throw new NotImplementedException();
        }

        public string[] GetDomains()
        {
            throw new NotImplementedException();
        }

        public UserInfo AutenticateUserDB(string userName, string password)
        {
            throw new NotImplementedException();
        }

        public UserInfo AutenticateUser(int serverId, string userName, string password)
        {
            throw new NotImplementedException();
        }

        public UserInfo AutenticateUserDBEncrip(string userName, string password)
        {
            throw new NotImplementedException();
        }

        public List<LdapInfo> ListServers()
        {
            throw new NotImplementedException();
        }

        public List<LdapInfo> ListServers(int serverId)
        {
            throw new NotImplementedException();
        }

        public UserInfo AutenticateUser(string token)
        {
            throw new NotImplementedException();
        }

        public bool RememberPassword(string userName)
        {
            throw new NotImplementedException();
        }

        public List<DomainAutenticate> ListDomainAutenticate(string name)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
