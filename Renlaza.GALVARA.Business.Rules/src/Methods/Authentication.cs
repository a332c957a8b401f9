using System.Collections.Generic;
using AXCommonr;
using Novell.Directory.Ldap;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Authentication module (IAuthentication) over the database. A refused sign-in
    /// (unknown user, wrong password, inactive user, directory refusal) returns null.
    /// </summary>
    public class Authentication : Module, IAuthentication
    {
        /// <summary>
        /// The signed-in user's fields: id, login, name, language and console profile.
        /// </summary>
        internal const string UserInfoSelect = "select u.coduser as id, u.username as login, u.uname as name, u.language, p.profileid "
            + "from users u left join user_profile p on p.coduser = u.coduser";

        private const string ActiveUser = UserInfoSelect + " where u.username = @p0 and u.state = 1";

        private const string LdapSelect = "select id, server, port, domain from ldap_server";

        public Authentication(Database db) : base(db)
        {
        }

        /// <summary>
        /// A password in the form that AXCommonr's EncryptDB stores it.
        /// </summary>
        internal static string Encrypt(string plain)
        {
            string encrypted;
            new TCommonrAXClass().EncryptDB(plain, out encrypted);
            return encrypted;
        }

        #region IAuthentication
        public UserInfo GetUserbyId(int userId)
        {
            return db.Get<UserInfo>(UserInfoSelect + " where u.coduser = @p0", userId);
        }

        public UserInfo GetUserbyName(string userName)
        {
            return db.Get<UserInfo>(UserInfoSelect + " where u.username = @p0", userName);
        }

        public void UpdateUserLanguage(int userId, string language)
        {
            db.Execute("update users set language = @p1 where coduser = @p0", userId, language);
        }

        /// <summary>
        /// Sets the new password when the old one is the user's.
        /// </summary>
        public bool UpdateUserPassword(int userId, string password, string oldPassword)
        {
            return db.Execute("update users set password = @p1, passwordchanged = now() where coduser = @p0 and password = @p2",
                userId, Encrypt(password), Encrypt(oldPassword)) > 0;
        }

        public void UpdateUserEmail(int userId, string email)
        {
            db.Execute("update users set email = @p1 where coduser = @p0", userId, email);
        }

        public void UpdateUserName(int userId, string name)
        {
            db.Execute("update users set uname = @p1 where coduser = @p0", userId, name);
        }

        /// <summary>
        /// Writes the login, name and language, and the console profile when one is given.
        /// </summary>
        public void UpdateUser(UserInfo item)
        {
            db.Execute("update users set username = @p1, uname = @p2, language = @p3 where coduser = @p0",
                item.Id, item.Login, item.Name, item.Language);
            if (item.ProfileId > 0)
            {
                db.Execute("insert into user_profile (coduser, profileid) values (@p0, @p1) "
                    + "on conflict (coduser) do update set profileid = excluded.profileid", item.Id, item.ProfileId);
            }
        }

        public void ActivateUser(int userId)
        {
            db.Execute("update users set state = 1 where coduser = @p0", userId);
        }

        public void UnactivateUser(int userId)
        {
            db.Execute("update users set state = 0 where coduser = @p0", userId);
        }

        /// <summary>
        /// Binds as user@domain to the directory servers of the domain; the user must be active here.
        /// </summary>
        public UserInfo AutenticateUserAD(string userName, string password, string domain)
        {
            return SignInByDirectory(db.List<LdapInfo>(LdapSelect + " where upper(domain) = upper(@p0) order by id", domain), userName, password);
        }

        public string[] GetDomains()
        {
            return db.List<LdapInfo>("select distinct domain from ldap_server order by domain").ConvertAll(s => s.Domain).ToArray();
        }

        public UserInfo AutenticateUserDB(string userName, string password)
        {
            return AutenticateUserDBEncrip(userName, Encrypt(password));
        }

        /// <summary>
        /// Binds to the directory server of that id.
        /// </summary>
        public UserInfo AutenticateUser(int serverId, string userName, string password)
        {
            return SignInByDirectory(ListServers(serverId), userName, password);
        }

        /// <summary>
        /// The password comes already in its stored form.
        /// </summary>
        public UserInfo AutenticateUserDBEncrip(string userName, string password)
        {
            return db.Get<UserInfo>(ActiveUser + " and u.password = @p1", userName, password);
        }

        public List<LdapInfo> ListServers()
        {
            return db.List<LdapInfo>(LdapSelect + " order by id");
        }

        public List<LdapInfo> ListServers(int serverId)
        {
            return db.List<LdapInfo>(LdapSelect + " where id = @p0", serverId);
        }

        /// <summary>
        /// The token is the login and the password, separated by a line break, as EncryptDB writes them.
        /// </summary>
        public UserInfo AutenticateUser(string token)
        {
            string text;
            new TCommonrAXClass().DecryptDB(token ?? "", out text);
            int split = text.IndexOf('\n');
            return split > 0 ? AutenticateUserDB(text.Substring(0, split), text.Substring(split + 1)) : null;
        }

        /// <summary>
        /// Mails an active user's password to the user's e-mail, through the system's mail template.
        /// </summary>
        public bool RememberPassword(string userName)
        {
            User user = db.Get<User>("select email, password from users where username = @p0 and state = 1 "
                + "and email <> '' and password is not null", userName);
            if (user == null)
            {
                return false;
            }
            string password;
            new TCommonrAXClass().DecryptDB(user.Password, out password);
            return new Mail(db).SendSystemMail(user.Email, "Password reminder", "Your password: " + password);
        }

        public List<DomainAutenticate> ListDomainAutenticate(string name)
        {
            return db.List<DomainAutenticate>("select id, domain as name from ldap_server where upper(domain) = upper(@p0) order by id", name);
        }
        #endregion

        /// <summary>
        /// The active user of that login once one of the servers accepts the password, else null.
        /// </summary>
        private UserInfo SignInByDirectory(List<LdapInfo> servers, string userName, string password)
        {
            // An empty password would be an anonymous bind, which proves nothing.
            if (string.IsNullOrEmpty(password))
            {
                return null;
            }
            foreach (LdapInfo server in servers)
            {
                var connection = new LdapConnection();
                try
                {
                    connection.Connect(server.Server, server.Port);
                    connection.Bind(userName + "@" + server.Domain, password);
                    return db.Get<UserInfo>(ActiveUser, userName);
                }
                catch (LdapException)
                {
                }
                finally
                {
                    if (connection.Connected)
                    {
                        connection.Disconnect();
                    }
                }
            }
            return null;
        }
    }
}
