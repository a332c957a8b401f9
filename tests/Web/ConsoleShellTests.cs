using System;
using System.Collections.Generic;
using Database = Renlaza.GALVARA.Data.Access.Database;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// The console's shell through the running console (scripts/test.sh): sign-in (also by directory), main
    /// page, station search, sign-out. Rows of ids 5000-5099: group 5001 under "All stations" holding
    /// station 5002, directory server and user 5000 (station 5003 and user 5003 for the station search).
    /// </summary>
    public class ConsoleShellTests : IDisposable
    {
        private readonly Database db = new Database();

        public ConsoleShellTests()
        {
            Dispose();
            db.Execute("insert into agrupation (id, name, parentid) values (5001, 'Shell group', -2)");
            db.Execute("insert into system (pcid, computername, pcaliasname, username, assetdate) values (5002, 'SHELL-5002', 'shell-alias', 'sam', now())");
            db.Execute("insert into ipmacaddress (pcid, ipaddress, macaddress) values (5002, '127.0.0.52', '00-11')");
            db.Execute("insert into filtertree (ftr_index, pcid) values (5001, 5002)");
        }

        public void Dispose()
        {
            db.Execute("delete from system where pcid between 5000 and 5099");
            db.Execute("delete from agrupation where id between 5000 and 5099");
            db.Execute("delete from ldap_server where id between 5000 and 5099; delete from users where coduser between 5000 and 5099");
        }

        [Fact]
        public void SignIn_AdministratorReachesMainPage()
        {
            var web = ConsoleWeb.SignIn();
            Assert.EndsWith("/Pages/Default.aspx", web.Url.AbsolutePath);
            Assert.Contains("Administrator", web.Html);
            // the section list and the first section
            Assert.Contains(">System</a>", web.Html);
            Assert.Contains("grdSystem", web.Html);
        }

        [Fact]
        public void SignIn_WrongPasswordOrEmptyFieldRefused()
        {
            var web = new WebSession(WebSession.ConsoleUrl);
            web.Get("");
            web.Click("btnSignIn", new Dictionary<string, string> { { "txtUser", "admin" }, { "txtPassword", "wrong" } });
            Assert.EndsWith("/Index.aspx", web.Url.AbsolutePath);
            Assert.Contains("The user name or the password is wrong.", web.Html);
            web.Click("btnSignIn", new Dictionary<string, string> { { "txtUser", "admin" }, { "txtPassword", "" } });
            Assert.Contains("Fill in the required fields.", web.Html);
        }

        [Fact]
        public void SignIn_DirectoryPasswordOfChosenDomain()
        {
            // the slapd of scripts/start.sh holds uid=jane@people,dc=example,dc=test (password jane)
            db.Execute("insert into ldap_server (id, server, port, domain) values (5000, '127.0.0.1', @p0, 'people,dc=example,dc=test')",
                int.Parse(Environment.GetEnvironmentVariable("GALVARA_LDAP_PORT") ?? "3891"));
            db.Execute("insert into users (coduser, uname, username, state) values (5000, 'Jane 5000', 'uid=jane', 1)");
            var web = new WebSession(WebSession.ConsoleUrl);
            web.Get("");
            Assert.Contains(">Console users</option>", web.Html);
            var fields = new Dictionary<string, string> { { "txtUser", "uid=jane" }, { "txtPassword", "wrong" }, { "ddlDomain", "people,dc=example,dc=test" } };
            web.Click("btnSignIn", fields);
            Assert.Contains("The user name or the password is wrong.", web.Html);
            fields["txtPassword"] = "jane";
            web.Click("btnSignIn", fields);
            Assert.EndsWith("/Pages/Default.aspx", web.Url.AbsolutePath);
            Assert.Contains("Jane 5000", web.Html);
        }

        [Fact]
        public void MainPage_GroupTreeSelectsGroup()
        {
            var web = ConsoleWeb.SignIn();
            Assert.Contains("All stations", web.Html);
            Assert.Contains("Shell group", web.Html);
            Assert.DoesNotContain("SHELL-5002", web.Html);
            // a click on the group lists its station in the shown section, and the tree shows it below the group
            web.Follow("Shell group", null, "tvGroups");
            Assert.Contains("shell-alias", web.Grid("grdSystem"));
        }

        [Fact]
        public void StationSearch_FindsStation()
        {
            var web = ConsoleWeb.SignIn();
            web.Get("SearchStation.aspx");
            web.PostBack(web.Target("RadToolbarButton3"), "", new Dictionary<string, string>
            {
                { web.Field("cmboCriteria1"), "SYSTEM.COMPUTERNAME" }, { web.Field("txtCriteria"), "shell-50" }
            });
            Assert.Matches("LblValueCount\">1<", web.Html);
            Assert.Contains("SHELL-5002", web.Html);
            // the address's filter holds in every search, in the group chosen in the tree or not
            db.Execute("insert into system (pcid, computername, username) values (5003, 'SHELL-5003', 'other'); insert into filtertree (ftr_index, pcid) values (5001, 5003)");
            web.Get("SearchStation.aspx?filter=SYSTEM.USERNAME:sam");
            web.Follow("Shell group", null, "tvGroups");
            foreach (string tree in new[] { null, null, "on", "on" })
            {
                web.PostBack(web.Target("RadToolbarButton3"), "", new Dictionary<string, string>
                {
                    { web.Field("cmboCriteria1"), "SYSTEM.COMPUTERNAME" }, { web.Field("txtCriteria"), "shell-50" }, { web.Field("chkTreeConfig"), tree }
                });
                Assert.Matches("LblValueCount\">1<", web.Html);
                Assert.DoesNotContain("could not be searched", web.Html);
            }
        }

        [Fact]
        public void StationSearch_TreeWithNoGroupChosenTakesTheConditions()
        {
            // a user of no section: the main page chooses no group
            db.Execute("insert into users (coduser, uname, username, password, state, language) select 5003, 'Shell 5003', 'shell-5003', password, 1, 'en' from users where username = 'admin'");
            db.Execute("insert into system (pcid, computername, username) values (5003, 'SHELL-5003', 'other')");
            var web = ConsoleWeb.SignIn("shell-5003", "admin");
            foreach (string page in new[] { "SearchStation.aspx", "SearchStation.aspx?filter=SYSTEM.USERNAME:sam" })
            {
                web.Get(page);
                web.PostBack(web.Target("RadToolbarButton3"), "", new Dictionary<string, string>
                {
                    { web.Field("cmboCriteria1"), "SYSTEM.COMPUTERNAME" }, { web.Field("txtCriteria"), page.Contains("filter") ? "shell-50" : "shell-5002" }, { web.Field("chkTreeConfig"), "on" }
                });
                Assert.Matches("LblValueCount\">1<", web.Html);
            }
        }

        [Fact]
        public void SignOut_EndsSession()
        {
            var web = ConsoleWeb.SignIn();
            web.Get("../Logout.aspx");
            Assert.Contains("You have signed out.", web.Html);
            Assert.Contains("Index.aspx", web.Html);
            web.Get("Pages/Default.aspx");
            Assert.EndsWith("/Logout.aspx", web.Url.AbsolutePath);
            Assert.Contains("Your session has ended", web.Html);
        }
    }
}
