using System.Collections.Generic;
using Renlaza.Common.Entities;

namespace Renlaza.Common.Interfaces
{
    /// <summary>
    /// Sign-in and the signed-in user's own data.
    /// </summary>
    public interface IAuthentication
    {
        UserInfo GetUserbyId(int userId);

        UserInfo GetUserbyName(string userName);

        void UpdateUserLanguage(int userId, string language);

        bool UpdateUserPassword(int userId, string password, string oldPassword);

        void UpdateUserEmail(int userId, string email);

        void UpdateUserName(int userId, string name);

        void UpdateUser(UserInfo item);

        void ActivateUser(int userId);

        void UnactivateUser(int userId);

        /// <summary>
        /// Directory sign-in.
        /// </summary>
        UserInfo AutenticateUserAD(string userName, string password, string domain);

        string[] GetDomains();

        /// <summary>
        /// Database sign-in with a plain password.
        /// </summary>
        UserInfo AutenticateUserDB(string userName, string password);

        UserInfo AutenticateUser(int serverId, string userName, string password);

        /// <summary>
        /// Database sign-in with a password already in its stored (encrypted) form.
        /// </summary>
        UserInfo AutenticateUserDBEncrip(string userName, string password);

        List<LdapInfo> ListServers();

        List<LdapInfo> ListServers(int serverId);

        /// <summary>
        /// Token sign-in.
        /// </summary>
        UserInfo AutenticateUser(string token);

        bool RememberPassword(string userName);

        List<DomainAutenticate> ListDomainAutenticate(string name);
    }
}
