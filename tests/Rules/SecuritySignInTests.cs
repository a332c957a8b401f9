using System;
using System.Linq;
using System.Net.Sockets;
using AXCommonr;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Data.Access;
using Xunit;
using User = Renlaza.GALVARA.Business.Facade.User;

namespace Tests.Rules
{
    /// <summary>
    /// Sign-in, permissions and audit, licences and record locks. Each test has user 2001
    /// (security2001 / pw2001, active, no profile) and removes what it wrote.
    /// </summary>
    public class SecuritySignInTests : IDisposable
    {
        internal static readonly Database Db = new Database();

        public SecuritySignInTests()
        {
            Db.Execute("insert into users (coduser, uname, username, password, state, email) values (2001, 'Security 2001', 'security2001', @p0, 1, 'security2001@localhost')",
                Encrypt("pw2001"));
        }

        public void Dispose()
        {
            Db.Execute("delete from users where coduser = 2001; delete from profile where id = 2000; delete from ldap_server where id = 2000; "
                + "delete from event_log where coduser = 2001; delete from license_named where username like 'security2%'; "
                + "delete from record_lock where sessionid like 'security2%'");
        }

        internal static string Encrypt(string text)
        {
            string encrypted;
            new TCommonrAXClass().EncryptDB(text, out encrypted);
            return encrypted;
        }

        [Fact]
        public void SeededAdministratorSignsInWithEveryAction()
        {
            UserInfo admin = new Authentication().AutenticateUserDB("admin", "admin");
            Assert.Equal("admin", admin.Login);
            Assert.Equal("Administrator", new Authorization().GetProfile(admin.ProfileId).Name);
            var granted = new Authorization().GetUserActions(1, admin.Id).Select(a => a.Id).ToList();
            Assert.Equal(Convert.ToInt32(Db.Scalar("select count(*) from action where applicationid = 1")), granted.Count);
            Assert.Contains(253, granted);
            Assert.Contains((int)Renlaza.GALVARA.Common.Objects.FunctionalityEnum.Users, granted);
        }

        [Fact]
        public void SignInRefusesWrongPasswordAndInactiveUser()
        {
            var auth = new Authentication();
            Assert.Equal(2001, auth.AutenticateUserDB("security2001", "pw2001").Id);
            Assert.Null(auth.AutenticateUserDB("security2001", "wrong"));
            Assert.Equal(2001, auth.AutenticateUserDBEncrip("security2001", Encrypt("pw2001")).Id);
            Assert.Equal(2001, auth.AutenticateUser(Encrypt("security2001\npw2001")).Id);
            Assert.Null(auth.AutenticateUser("not a token"));
            auth.UnactivateUser(2001);
            Assert.Null(auth.AutenticateUserDB("security2001", "pw2001"));
            Assert.Null(auth.AutenticateUser(Encrypt("security2001\npw2001")));
            auth.ActivateUser(2001);
            Assert.NotNull(auth.AutenticateUserDB("security2001", "pw2001"));
        }

        [Fact]
        public void UserUpdatesChangeWhatSignInReads()
        {
            var auth = new Authentication();
            Assert.False(auth.UpdateUserPassword(2001, "new2001", "wrong"));
            Assert.True(auth.UpdateUserPassword(2001, "new2001", "pw2001"));
            Assert.Null(auth.AutenticateUserDB("security2001", "pw2001"));
            auth.UpdateUserLanguage(2001, "es");
            auth.UpdateUserName(2001, "Renamed 2001");
            auth.UpdateUserEmail(2001, "renamed2001@localhost");
            UserInfo user = auth.AutenticateUserDB("security2001", "new2001");
            Assert.Equal(new[] { "es", "Renamed 2001" }, new[] { user.Language, user.Name });
            Assert.Equal("renamed2001@localhost", new User().GetObject(2001).Email);
            Db.Execute("insert into profile (id, name) values (2000, 'Security 2000')");
            auth.UpdateUser(new UserInfo { Id = 2001, Login = "security2001b", Name = "B", Language = "en", ProfileId = 2000 });
            Assert.Equal(2000, auth.GetUserbyName("security2001b").ProfileId);
            Assert.Equal("security2001b", auth.GetUserbyId(2001).Login);
        }

        [Fact]
        public void DirectorySignInRefusesUnknownDomainAndSilentServer()
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Db.Execute("insert into ldap_server (id, server, port, domain) values (2000, '127.0.0.1', @p0, 'security2000.test')", port);
            var auth = new Authentication();
            Assert.Contains("security2000.test", auth.GetDomains());
            Assert.Equal(port, auth.ListServers(2000).Single().Port);
            Assert.Equal(2000, auth.ListDomainAutenticate("SECURITY2000.test").Single().Id);
            Assert.Null(auth.AutenticateUserAD("security2001", "pw2001", "unknown.test"));
            Assert.Null(auth.AutenticateUserAD("security2001", "pw2001", "security2000.test"));
            Assert.Null(auth.AutenticateUser(2000, "security2001", "pw2001"));
        }

        [Fact]
        public void ActionsComeFromTheProfileAndAuditIsLogged()
        {
            var authorization = new Authorization();
            Assert.Empty(authorization.GetUserActions(1, 2001));
            Db.Execute("insert into profile (id, name) values (2000, 'Security 2000'); insert into user_profile values (2001, 2000); "
                + "insert into profile_action values (2000, 1, 11)");
            Assert.Equal(new[] { 11 }, authorization.GetUserActions(1, 2001).Select(a => a.Id));
            Assert.Contains(authorization.SearchProfile("ity 20"), p => p.Id == 2000);
            Assert.Contains(authorization.ListApplications(), a => a.Id == 1);

            int id = authorization.AuditAction(new EventLogInfo { ActionID = 116, FechaInicio = DateTime.Now, Auxiliar = "start" }, 2001);
            authorization.UpdateAction(id, new DateTime(2030, 1, 2), "end");
            Assert.Equal("116 end 2030", Db.Scalar("select actionid || ' ' || auxiliary || ' ' || extract(year from enddate) from event_log where id = @p0", id));
            authorization.ReviewAction(1, 2001, 219, "host2001", "more");
            Assert.Equal("host2001 more", Db.Scalar("select hostname || ' ' || additional from event_log where coduser = 2001 and review"));
        }

        [Fact]
        public void LicenceChecksRefuseWithNoneInstalled()
        {
            var licenses = new Licenses();
            Assert.False(licenses.Validate(1));
            Assert.False(licenses.Verify(1));
            Assert.Equal(0, licenses.GetTotal(1));
            Assert.Equal(0, licenses.GetVersion(1));
            Assert.False(licenses.Add("security2000", 2001, 0, 1, "127.0.0.1", "security2001"));
            Assert.False(licenses.Renew("security2000", 2001, 1));
            Assert.False(licenses.AddNamed(1, "security2001"));
            Assert.Equal(0, licenses.GetTotalNamed(1));
        }

        [Fact]
        public void NamedUsersAreListedCountedAndDeleted()
        {
            Db.Execute("insert into license_named values (1, 'security2001'), (1, 'security2999')");
            var licenses = new Licenses();
            var named = licenses.ListNamedUsers(1);
            Assert.Equal(new[] { "security2001", "security2999" }, named.Select(u => u.Login));
            Assert.Equal("Security 2001", named[0].Name);
            Assert.Equal(2, licenses.GetTotalNamed(1));
            licenses.DeleteNamed(1, "security2999");
            Assert.Equal(1, licenses.GetTotalNamed(1));
        }

        [Fact]
        public void LockHeldByAnotherSessionRefuses()
        {
            var concurrency = new Concurrency();
            Assert.True(concurrency.Block(1, "security2000a", 2001, "users", "2001"));
            Assert.True(concurrency.Block(1, "security2000a", 2001, "users", "2001"));
            Assert.False(concurrency.Block(1, "security2000b", 1, "users", "2001"));
            Assert.True(concurrency.Renew(1, "security2000a", 2001, "users", "2001"));
            Assert.False(concurrency.Renew(1, "security2000b", 1, "users", "2001"));
            Db.Execute("update record_lock set renewed = now() - interval '21 minutes' where sessionid = 'security2000a'");
            Assert.True(concurrency.Block(1, "security2000b", 1, "users", "2001"));
            concurrency.FreeAll(1, "security2000b");
            Assert.True(concurrency.Block(1, "security2000a", 2001, "users", "2001"));
            concurrency.Free(1, "security2000a", 2001, "users", "2001");
            Assert.True(concurrency.Block(1, "security2000b", 1, "users", "2001"));
        }
    }
}
