using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Database = Renlaza.GALVARA.Data.Access.Database;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// Station profile, user records, named users, group association and mail through the running console
    /// (scripts/test.sh). Rows of ids 7000-7499, logins "pages…": group 7001 holding station 7002, group 7003,
    /// user 7004 (pages7004), catalog rows 7005-7006, an alarm of the station.
    /// </summary>
    public class PagesTests : IDisposable
    {
        private readonly Database db = new Database();

        public PagesTests()
        {
            Dispose();
            db.Execute("insert into agrupation (id, name, parentid) values (7001, 'Pages group', -2), (7003, 'Pages target', -2)");
            db.Execute("insert into system (pcid, computername, pcaliasname, username, assetdate) values (7002, 'PAGES-7002', 'pages-alias', 'pam', now())");
            db.Execute("insert into filtertree (ftr_index, pcid) values (7001, 7002)");
            db.Execute("insert into alarms (pcid, description) values (7002, 'Pages disk changed')");
            db.Execute("insert into users (coduser, uname, username, phone1, state) values (7004, 'Pages User', 'pages7004', '555-7004', 1)");
            db.Execute("insert into catalog (name, id, value, additional) values ('DETAILSSTATUS', 7005, '7005', 'Pages working'), ('IDENTIFICATIONTYPE', 7006, 'PGS', 'Pages card')");
        }

        public void Dispose()
        {
            db.Execute("delete from system where pcid between 7000 and 7499");
            db.Execute("delete from workstationprofile where pcid between 7000 and 7499");
            db.Execute("delete from agrupation where id between 7000 and 7499");
            db.Execute("delete from users where username like 'pages%'");
            db.Execute("delete from license_named where username like 'pages%'");
            db.Execute("delete from catalog where id between 7000 and 7499");
        }

        [Fact]
        public void StationProfile_EditedAndReadBack()
        {
            var web = ConsoleWeb.SignIn();
            // the user is chosen in the user search (Session["cliente"]) ...
            ChooseUser(web, "SearchClient.aspx");
            Assert.Contains("CloseAndRebind()", web.Html);
            // ... and taken by the station's profile, opened from the main page's menu
            web.Get("Default.aspx");
            string profile = web.OpenFromMenu("Pages group", "pages-alias", "Station profile");
            Assert.Contains("pages-alias", web.Html);
            web.Click(web.Field("cmdEdit"));
            web.PostBack(web.Target("ajxManager"), "RefreshUser");
            Assert.Contains("Pages User", web.Html);
            web.Click(web.Field("cmdApply"), new Dictionary<string, string>
            {
                { web.Field("txtDescription"), "pages desk" }, { web.Field("txtTelephoneTwo"), "555-2" }, { web.Field("cboStatePhysical"), "7005" }
            });
            Assert.Contains("The station profile was saved.", web.Html);
            web.Get(profile);
            Assert.Contains("value=\"pages desk\"", web.Html);
            Assert.Contains("value=\"555-2\"", web.Html);
            Assert.Contains("Pages User", web.Html);
            Assert.Contains("<option value=\"7005\" selected=\"selected\">", web.Html);
        }

        [Fact]
        public void UserRecord_CreatedThenFoundAndViewed()
        {
            var web = ConsoleWeb.SignIn();
            Assert.Contains("CloseAndRebind()", NewUser(web, "pw7100", "Street 7100"));

            Search(web, "SearchClient.aspx", "IDENTITY_TYPE", "PGS");
            Assert.Contains("Pages Created", web.Html);
            web.PostBack(web.Target("RadToolbarButton6"), "", new Dictionary<string, string> { { web.Field("grdResult"), "0" } });
            string id = Regex.Match(web.Html, "<script>ShowEditForm\\((\\d+)\\)").Groups[1].Value;
            web.Get("DetailClient.aspx?Id=" + id + "&view=true");
            Assert.Contains("value=\"pages7100@localhost\"", web.Html);
            Assert.Contains("readonly", web.Html);
            // edited: the photo stays when none is sent
            db.Execute("update users set photo = 'pages.png' where coduser = " + id);
            web.Get("DetailClient.aspx?Id=" + id);
            web.PostBack(web.Target("RadToolbarButton2"), "", new Dictionary<string, string> { { web.Field("txtMobil"), "7101" } });
            Assert.Equal("7101 pages.png", db.Scalar("select mobil || ' ' || photo from users where coduser = " + id));
            Assert.Equal(Tests.Rules.SecuritySignInTests.Encrypt("pw7100"), db.Scalar("select password from users where coduser = " + id));
            // a photo whose name holds a space: the record names the file that the store holds
            web.Get("DetailClient.aspx?Id=" + id);
            byte[] photo = { 0x89, 0x50, 0x4E, 0x47, 7, 1, 0, 0 };
            web.Upload(web.Target("RadToolbarButton2"), "", web.Field("FileUpload1"), "pages photo.png", photo);
            var image = new WebSession(web);
            image.Get(db.Scalar("select value from setting where id = 300") + "ServiceDesk/Photos/" + id + "/" + db.Scalar("select photo from users where coduser = " + id));
            Assert.Equal(photo, image.Body);
        }

        [Fact]
        public void UserRecord_MissingFieldOrUnconfirmedPasswordRefused()
        {
            var web = ConsoleWeb.SignIn();
            // a user chosen before (Session["cliente"]) does not turn the confirmation off
            ChooseUser(web, "SearchClient.aspx");
            Assert.Contains("Fill in the required fields.", NewUser(web, "pw7100", ""));
            Assert.Contains("The password and its confirmation do not match.", NewUser(web, "other", "Street 7100"));
            Assert.Null(db.Scalar("select coduser from users where username = 'pages7100'"));
        }

        [Theory]
        [InlineData("SearchClient.aspx")]
        [InlineData("SearchUser.aspx")]
        public void UserSearch_DeletesTheSelectedConditionsAndRepeatsNone(string page)
        {
            var web = ConsoleWeb.SignIn();
            web.Get(page);
            foreach (string value in new[] { "pagesa", "pagesb", "pagesc" })
            {
                web.PostBack(web.Target("RadToolbarButton1"), "", new Dictionary<string, string> { { web.Field("txtCriteria"), value } });
            }
            web.PostBack(web.Target("RadToolbarButton2"), "", new Dictionary<string, string> { { web.Field("grdCondition"), "0,1" } });
            Assert.Equal("PAGESC", Conditions(web));
            web.PostBack(web.Target("RadToolbarButton3"));
            Assert.Equal("PAGESC", Conditions(web));
            // the typed value joins the search once: it stays (SearchClient) or goes (SearchUser)
            web.PostBack(web.Target("RadToolbarButton3"), "", new Dictionary<string, string> { { web.Field("txtCriteria"), "pagesx" } });
            web.PostBack(web.Target("RadToolbarButton3"), "", new Dictionary<string, string> { { web.Field("txtCriteria"), "pagesx" } });
            Assert.Equal(page == "SearchClient.aspx" ? "PAGESC PAGESX" : "PAGESC", Conditions(web));
        }

        [Theory]
        [InlineData("SearchClient.aspx")]
        [InlineData("SearchUser.aspx")]
        public void UserSearch_EmptyEqualsValueAddsNoCondition(string page)
        {
            var web = ConsoleWeb.SignIn();
            web.Get(page);
            web.PostBack(web.Target("RadToolbarButton1"), "", new Dictionary<string, string> { { web.Field("txtCriteria"), "pages user" } });
            web.PostBack(web.Target("RadToolbarButton3"), "", new Dictionary<string, string> { { web.Field("cmboOperator"), "=" }, { web.Field("txtCriteria"), "" } });
            Assert.Contains("Pages User", web.Grid("grdResult"));
        }

        /// <summary>The values of the conditions grid.</summary>
        private static string Conditions(WebSession web)
        {
            return string.Join(" ", Regex.Matches(web.Grid("grdCondition").ToUpper(), ">(PAGES\\w)<").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void NamedUsers_ListedAndDeleted()
        {
            db.Execute("insert into license_named (applicationid, username) values (1, 'pages7004')");
            var web = ConsoleWeb.SignIn();
            web.Get("Users.aspx");
            web.PostBack(web.Target("RadAjaxManager1"), "Delete", web.Select("radUser", "<td>pages7004</td><td>Pages User</td>"));
            Assert.DoesNotContain(">pages7004<", web.Html);
            Assert.Null(db.Scalar("select username from license_named where username = 'pages7004'"));
        }

        [Fact]
        public void NamedUsers_AddRefusedWithoutLicence()
        {
            var web = ConsoleWeb.SignIn();
            ChooseUser(web, "SearchUser.aspx");
            web.Get("Users.aspx");
            web.PostBack(web.Field("radUser"), "RebindGridUser");
            Assert.Contains("The named user could not be added: no licence allows it.", web.Html);
            Assert.Null(db.Scalar("select username from license_named where username = 'pages7004'"));
        }

        [Fact]
        public void AssociateGrouping_StationsJoinTheChosenGroup()
        {
            var web = ConsoleWeb.SignIn();
            web.OpenFromMenu("Pages group", "pages-alias", "Associate the stations with a group");
            web.Follow("Pages target");
            web.Click("btnGuardar");
            Assert.Contains("CloseAndRebind()", web.Html);
            Assert.NotNull(db.Scalar("select pcid from filtertree where ftr_index = 7003 and pcid = 7002"));
            // the main page reloads with the chosen group's stations below it, as a click on the group shows them
            web.Get("Default.aspx");
            web.Follow("pages-alias", null, "tvGroups");
        }

        [Fact]
        public async Task SendMail_ReachesTheMailServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, Convert.ToInt32(db.Scalar("select port from mail_server where host = '127.0.0.1' order by id limit 1")));
            listener.Start();
            try
            {
                Task<string> received = Tests.Rules.SecurityDataTests.ReceiveOneMail(listener);
                // the alarm chosen in the Alarms section of the main page
                var web = ConsoleWeb.SignIn();
                web.Follow("Pages group");
                web.Follow("Alarms");
                web.Follow("Send the alarm by mail", web.Select("grdChangeList", "Pages disk changed"));
                Assert.Contains("showwindow(3, '../Pages/SendMail.aspx')", web.Html);
                web.Get("SendMail.aspx");
                // an empty address is answered as a malformed one is: nothing is sent
                web.PostBack(web.Target("ajxManager"), "send", new Dictionary<string, string> { { "txtToAddress", "" } });
                Assert.Contains("closeWindow()", web.Html);
                web.PostBack(web.Target("ajxManager"), "send", new Dictionary<string, string>
                {
                    { "txtToAddress", "pages7300@localhost" }, { "txtSubject", "Alarm 7300" }
                });
                Assert.Contains("closeWindow()", web.Html);
                string mail = await received;
                Assert.Contains("RCPT TO:<pages7300@localhost>", mail);
                Assert.Contains("Subject: Alarm 7300", mail);
                Assert.Contains("Pages disk changed", mail);
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// Posts a new user record (pages7100) in DetailClient.aspx.
        /// </summary>
        private static string NewUser(WebSession web, string confirmation, string address)
        {
            web.Get("DetailClient.aspx");
            var fields = new Dictionary<string, string>
            {
                { "txtNombre", "Pages Created" }, { "txtUserName", "pages7100" }, { "txtClave", "pw7100" }, { "txtConfirmeClave", confirmation },
                { "chkBoxUsuario", "on" }, { "txtMail", "pages7100@localhost" }, { "txtIdentification", "7100" }, { "cmbTypeId", "PGS" },
                { "txtMobil", "7100" }, { "txtAddress1", address }, { "txtPhone1", "555-7100" }, { "txtExt", "71" }
            };
            var form = new Dictionary<string, string>();
            foreach (var pair in fields) form[web.Field("$" + pair.Key)] = pair.Value;
            return web.PostBack(web.Target("RadToolbarButton1"), "", form);
        }

        /// <summary>
        /// Chooses user pages7004 in the page's user search (its first result).
        /// </summary>
        private static void ChooseUser(WebSession web, string page)
        {
            Search(web, page, "USERNAME", "pages7004");
            web.PostBack(web.Target("RadToolbarButton4"), "", new Dictionary<string, string> { { web.Field("grdResult"), "0" } });
        }

        internal static void Search(WebSession web, string page, string field, string value)
        {
            web.Get(page);
            if (web.Value(web.Field("cmboCriteria1")) != field)
            {
                web.PostBack(web.Field("cmboCriteria1"), "", new Dictionary<string, string> { { web.Field("cmboCriteria1"), field } });
            }
            var fields = new Dictionary<string, string> { { web.Field(web.Html.Contains("$cmbCatalog\"") ? "cmbCatalog" : "txtCriteria"), value } };
            web.PostBack(web.Target("RadToolbarButton3"), "", fields);
        }
    }
}
