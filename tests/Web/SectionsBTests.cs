using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Database = Renlaza.GALVARA.Data.Access.Database;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// Sections of the main page (software, services, files, alarms, additional data, local users, station
    /// profile, licences, change password) through the running console. Rows of ids 6000-6499: group 6001
    /// holding stations 6002 (alias secb-a) and 6003, each with a row in every section that names its pcid.
    /// </summary>
    public class SectionsBTests : IDisposable
    {
        private readonly Database db = new Database();

        public SectionsBTests()
        {
            Dispose();
            db.Execute("insert into agrupation (id, name, parentid) values (6001, 'SecB group', -2); "
                + "insert into system (pcid, computername, pcaliasname) values (6002, 'SECB-6002', 'secb-a'), (6003, 'SECB-6003', 'secb-b'); "
                + "insert into filtertree (ftr_index, pcid) values (6001, 6002), (6001, 6003); "
                + "insert into software (swid, name) values (6002, 'Soft-6002'), (6003, 'Soft-6003'), (6004, 'Lonely-6004'); "
                + "insert into fieldconfiguration (id, name, number) values (6001, 'Asset tag', 'FIELD1')");
            foreach (int pcid in new[] { 6002, 6003 })
            {
                db.Execute("insert into registeredsoftware (pcid, serialnumber) values (@p0, 'SER-' || @p0); "
                    + "insert into services (pcid, name) values (@p0, 'svc' || @p0); "
                    + "insert into softwarelist (pcid, swid) values (@p0, @p0); "
                    + "insert into files (pcid, category, name, path) values (@p0, 'Music', 'song' || @p0, 'C:\\song' || @p0); "
                    + "insert into alarms (pcid, description) values (@p0, 'Alarm-' || @p0); "
                    + "insert into additionaldata (pcid, field1) values (@p0, 'Tag-' || @p0); "
                    + "insert into localusersandgroups (pcid, name) values (@p0, 'user' || @p0)", pcid);
            }
            db.Execute("insert into workstationprofile (pcid, comments) values (6002, 'Profile-6002')");
        }

        public void Dispose()
        {
            db.Execute("delete from system where pcid between 6000 and 6499; delete from agrupation where id between 6000 and 6499; "
                + "delete from software where swid between 6000 and 6499; delete from fieldconfiguration where id between 6000 and 6499; "
                + "delete from workstationprofile where pcid between 6000 and 6499; delete from additionaldata where pcid between 6000 and 6499; "
                + "delete from user_profile where coduser between 6000 and 6499; delete from users where coduser between 6000 and 6499");
        }

        [Theory]
        [InlineData("Software serials", "grdRegisteredSoftware", "SER-")]
        [InlineData("Files", "grdFiles", "song")]
        [InlineData("Services", "grdServices", "svc")]
        [InlineData("Software", "grdSoftware", "Soft-")]
        [InlineData("Alarms", "grdChangeList", "Alarm-")]
        [InlineData("Additional data", "grdDataAdditional", "Tag-")]
        [InlineData("Local users and groups", "grdLocalUsers", "user")]
        public void Section_ListsRowsOfGroupAndStation_SelectedStationReachesMenu(string section, string grid, string row)
        {
            var web = Open(section);
            Assert.Contains(row + "6002", web.Grid(grid));
            Assert.Contains(row + "6003", web.Grid(grid));
            web.Follow("secb-a");
            Assert.Contains(row + "6002", web.Grid(grid));
            Assert.DoesNotContain(row + "6003", web.Grid(grid));
            // a menu action needs a station: the section's selected row gives it (Session["StationByRemoteAdmin"])
            web.Follow("Processes of the station");
            Assert.Contains("Select a station.", web.Html);
            web.Follow("Processes of the station", new Dictionary<string, string> { { web.Field(grid), "0" } });
            Assert.Contains("showwindow(2,'Process.aspx?", web.Html);
        }

        [Fact]
        public void StationWindow_ListsTheStationsRowsOnly()
        {
            db.Execute("insert into setupinformation (pcid, manufacturer) values (6002, 'Setup-6002'), (6003, 'Setup-6003')");
            var web = Open("System");
            web.Follow("Open the station window", web.Select("grdSystem", "secb-a"));
            web.Get(Regex.Match(web.Html, "window.open\\('([^']*)'\\)").Groups[1].Value);
            Assert.Contains("secb-a", web.Grid("grdSystem"));
            Assert.DoesNotContain("secb-b", web.Grid("grdSystem"));
            web.Follow("Setup information");
            Assert.Contains("Setup-6002", web.Grid("grdSetupInformation"));
            Assert.DoesNotContain("Setup-6003", web.Grid("grdSetupInformation"));
            web.Follow("Files");
            Assert.Contains(">Music</option>", web.Html);
            Assert.Contains("song6002", web.Grid("grdFiles"));
            Assert.DoesNotContain("song6003", web.Grid("grdFiles"));
        }

        [Fact]
        public void Software_HostsSummariesDetachedAndUninstall()
        {
            var web = Open("Software");
            Assert.Contains("secb-a", web.Grid("grdSoftwaresummarystation"));
            Assert.Contains("Soft-6003", web.Grid("grdSoftwaresummary"));
            Assert.Contains("Lonely-6004", web.Grid("grdSoftwareDetached"));
            web.Click(web.Field("SoftwareUninstall1$Search"), new Dictionary<string, string> { { web.Field("DropSoftware"), "6003" } });
            Assert.Contains(">secb-b</label>", web.Html);
            // the group has no updates: the software list empties, and Uninstall with it empty asks for a station
            web.PostBack("", "", new Dictionary<string, string> { { web.Field("typeSoftware"), "2" } });
            Assert.DoesNotContain("Soft-6003</option>", web.Html);
            web.Click(web.Field("UninstallCommand"));
            Assert.Contains("<script Type=\"text/javascript\">alert(", web.Html);
        }

        [Fact]
        public void Services_StopOpensRemoteAdministration()
        {
            var web = Open("Services");
            web.PostBack(web.Target("RadMenuItemStopServices"), "", new Dictionary<string, string> { { web.Field("grdServices"), "1" } });
            Assert.Contains("showwindow(1,'../Pages/RemoteAdministration.aspx?", web.Html);
        }

        [Fact]
        public void Alarms_SendWithoutSelectedAlarmRefused()
        {
            var web = Open("Alarms");
            web.Follow("Send the alarm by mail");
            Assert.Contains("Select a record.", web.Html);
        }

        [Fact]
        public void StationProfile_ShowsChosenStationsProfile()
        {
            var web = Open("Station profile");
            Assert.Contains("Select a station.", web.Html);
            web.Follow("secb-a");
            Assert.Contains("Profile-6002", web.Html);
        }

        [Fact]
        public void Licences_NoLicenceRefusesNamedUser()
        {
            var web = ConsoleWeb.SignIn();
            web.PostBack("ctl00$RadAjaxManager1", "~/Controls/Users.ascx");
            Assert.Matches("lblTotal\">0<", web.Html);
            web.Click(web.Field("btnAddNamed"), new Dictionary<string, string> { { web.Field("txtUserName"), "admin" } });
            Assert.Contains("The named user could not be added: no licence allows it.", web.Html);
            Assert.Matches("lblTotalNamed\">0<", web.Html);
            Assert.Contains("btnAddNamed", web.Html);
        }

        [Fact]
        public void ChangePassword_ChangedThenSignsInWithIt_WrongOldRefused()
        {
            // a user with admin's password (the seed's stored form of "admin") and profile
            db.Execute("insert into users (coduser, uname, username, password, state, language) select 6001, 'SecB', 'secb-user', password, 1, 'en' from users where username = 'admin'; "
                + "insert into user_profile (coduser, profileid) select 6001, profileid from user_profile join users using (coduser) where username = 'admin'");
            var web = ConsoleWeb.SignIn("secb-user", "admin");
            web.PostBack("ctl00$RadAjaxManager1", "~/Controls/ChangePassword.ascx");
            Change(web, "wrong", "secb-new1");
            Assert.Contains("The password was not changed: check the old password.", web.Html);
            Change(web, "admin", "secb-new1");
            Assert.Contains("The password was changed.", web.Html);
            Assert.EndsWith("/Pages/Default.aspx", ConsoleWeb.SignIn("secb-user", "secb-new1").Url.AbsolutePath);
            Assert.EndsWith("/Index.aspx", ConsoleWeb.SignIn("secb-user", "admin").Url.AbsolutePath);
        }

        /// <summary>
        /// Signed in, the group SecB group chosen, on a section.
        /// </summary>
        private static WebSession Open(string section)
        {
            var web = ConsoleWeb.SignIn();
            web.Follow("SecB group");
            web.Follow(section);
            return web;
        }

        private static void Change(WebSession web, string oldPassword, string newPassword)
        {
            web.Click(web.Field("btnChange"), new Dictionary<string, string>
            {
                { web.Field("txtOldPassword"), oldPassword }, { web.Field("txtNewPassword"), newPassword }, { web.Field("txtConfirmPassword"), newPassword }
            });
        }
    }
}
