using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Data.Access;
using Tests.Rules;
using Xunit;
using User = Renlaza.Common.Entities.User;

namespace Tests.Web
{
    /// <summary>
    /// The survey app through its link (ids 4000–4499): station 4001, named after this machine so that
    /// the agent stand-in answers, with alias "survey-ws1", its user 4001, user 4002 to choose in the search and a country 4001 in the catalog.
    /// </summary>
    public class SurveyTests : IDisposable
    {
        private readonly Database db = new Database();
        private readonly Survey survey = new Survey();

        public SurveyTests()
        {
            Dispose();
            db.Execute("insert into system (pcid, computername, pcaliasname) values (4001, @p0, 'survey-ws1')", Environment.MachineName);
            db.Execute("insert into users (coduser, uname, username, phone1) values (4001, 'Sam O''Survey', 'survey-sam', '100'), (4002, 'Pat Picked', 'survey-pat', '200')");
            new StationProfile().Update(new InfoStationProfile { Pcid = 4001, Userid = 4001, Cityid = 7, Comments = "survey-desk" });
            new Catalogs().Add("COUNTRY", new CatalogInfo { Value = "4001", Additional = "Surveyland", Description = "survey-test" });
        }

        public void Dispose()
        {
            db.Execute("delete from survey; delete from system where pcid between 4000 and 4499; delete from workstationprofile where pcid between 4000 and 4499; "
                + "delete from additionaldata where pcid between 4000 and 4499; delete from users where coduser between 4000 and 4499; "
                + "delete from catalog where description = 'survey-test'; delete from profile where id between 4000 and 4499");
        }

        /// <summary>
        /// A survey set up in the console (main page's menu > Survey: new survey through the wizard, its toolbar back
        /// afterwards, the logo uploaded, title, texts and one field of each table included through the field editor,
        /// the phone required under its own label) and generated is the one the link shows: its logo from the file
        /// store, its texts, the fields it includes and no others. The user chosen in the search pop-up takes the
        /// answers, as do the station's profile (which keeps what the survey does not ask) and its additional data;
        /// Finish tells the station's agent (its log: the default of AgentLogFile, as the survey app's web.config leaves it).
        /// </summary>
        [Fact]
        public void SurveySetUpInTheConsoleIsAnsweredToTheEnd()
        {
            WebSession web = ConsoleWeb.SignIn();
            web.Follow("Survey");
            Assert.EndsWith("/Pages/SurveyWizard.aspx", web.Url.AbsolutePath);
            web.PostBack(web.Target("cmdNewSurvey"));
            string check = web.Field("lstWizardCheck$0").TrimEnd('0');
            web.PostBack(web.Target("cmdCallAssistent"), "", new[] { "0", "1", "2", "3", "4", "5", "6" }.ToDictionary(i => check + i));
            Assert.DoesNotContain("disabled", Regex.Match(web.Html, "<button[^>]*cmdNewSurvey.*cmdUpdateDefaults[^>]*>", RegexOptions.Singleline).Value);
            byte[] logo = { 0x89, 0x50, 0x4E, 0x47, 4, 0, 0, 1 };
            web.Upload(web.Target("ajxManager"), "|file|logo.png", web.Field("cmdImagen"), "logo.png", logo);
            Include(web, "rmiEditUsers", "grdUser", "Phone", "Desk phone", true, new Dictionary<string, string>
            {
                { web.Field("txtTittle"), "survey-title" }, { web.Field("txtWelcome"), "survey-welcome" }, { web.Field("txtFarewell"), "survey-farewell" }
            });
            foreach (string field in new[] { "Name", "Country", "Birth date" }) Include(web, "rmiEditUsers", "grdUser", field, field, false);
            Include(web, "rmiEditStationProfile", "grdStationProfile", "Country", "Country", false);
            Include(web, "rmiEditDataAdditional", "grdDataAdditional", "Additional field 3", "Colour", false);
            Include(web, "rmiEditDataAdditional", "grdDataAdditional", "Additional field 56", "Count", false);
            web.PostBack(web.Target("cmdGenerateSurvey"));
            Assert.Contains("The survey was generated.", web.Html);

            web = Open(survey.ListSurvey().Single().Id);
            Assert.Contains("survey-title", web.Html);
            Assert.Contains("survey-welcome", web.Html);
            WebSession image = new WebSession(web);
            image.Get(Regex.Match(web.Html, "<img[^>]*src=\"([^\"]*/Countable_Support/Logo.png)\"").Groups[1].Value);
            Assert.Equal(logo, image.Body);
            web.Click(web.Field("cmdWelcomeNext"));
            Assert.Contains("Desk phone", web.Html);
            Assert.Equal("UName,Name|Phone1,Desk phone|", web.Value(web.Field("txtUsers")));
            Assert.Contains("Surveyland", web.Html);
            Assert.DoesNotContain("Fax", web.Html);
            Assert.Equal("Sam O'Survey", web.Value("UName"));
            WebSession search = new WebSession(web);
            PagesTests.Search(search, "Pages/SearchClient.aspx", "USERNAME", "survey-pat");
            // a search with "=" and no value adds no condition
            search.PostBack(search.Target("RadToolbarButton3"), "", new Dictionary<string, string> { { search.Field("cmboOperator"), "=" }, { search.Field("txtCriteria"), "" } });
            search.PostBack(search.Target("RadToolbarButton4"), "", new Dictionary<string, string> { { search.Field("grdResult"), "0" } });
            Assert.Contains("CloseAndRebindParam('4002','Pat Picked')", search.Html);
            web.PostBack(web.Target("ajxManager"), "RefreshUser");
            // the search closed by Select with no row chosen keeps the chosen user
            search.Get("SearchClient.aspx");
            search.PostBack(search.Target("RadToolbarButton4"));
            Assert.Contains("CloseOnReload()", search.Html);
            web.PostBack(web.Target("ajxManager"), "RefreshUser");
            web.Click(web.Field("cmdUsersNext"), new Dictionary<string, string>
            {
                { "UName", "Pat Answer" }, { "Phone1", "555-4002" }, { web.Field("cboCountry"), "4001" }, { web.Field("cboUserBirthdate"), "1980-05-04" }
            });
            web.Click(web.Field("cmdStationNext"), new Dictionary<string, string> { { "CountryId", "4001" } });
            web.Click(web.Field("cmdAdditionalNext"), new Dictionary<string, string> { { "FIELD3", "blue" }, { "FIELD56", "42" } });
            Assert.Contains("survey-farewell", web.Html);
            Assert.Contains("\t" + Environment.MachineName + " SurveyCompleted", RemoteTests.AgentLog(() => web.Click(web.Field("cmdFarewellEnd"))));

            User user = new Renlaza.GALVARA.Business.Facade.User().GetObject(4002);
            Assert.Equal(new object[] { "Pat Answer", "555-4002", 4001, new DateTime(1980, 5, 4) },
                new object[] { user.Uname, user.Phone1, user.CountryId, user.UserBirthDate });
            InfoStationProfile profile = new StationProfile().ListStationProfile(4001).Single();
            Assert.Equal(new object[] { 4002, 4001, "555-4002", 7, "survey-desk" },
                new object[] { profile.Userid, profile.Countryid, profile.Userphone1, profile.Cityid, profile.Comments });
            InfoAdditionalData data = new StationProfile().ListAdditionalDatabyStation(4001).Single();
            Assert.Equal(new[] { "blue", "42" }, new[] { data.Field3, data.Field56 });
        }

        /// <summary>
        /// Includes a field of the wizard's grid under a label, required or not: its row chosen, the grid's menu item
        /// opens it in the field editor, which saves it.
        /// </summary>
        private static void Include(WebSession web, string menuItem, string grid, string field, string label, bool required, Dictionary<string, string> fields = null)
        {
            Dictionary<string, string> row = web.Select(grid, "<td>" + field + "</td>");
            web.PostBack(web.Target(menuItem), "", fields == null ? row : row.Concat(fields).ToDictionary(f => f.Key, f => f.Value));
            Assert.Equal(field, web.Value(web.Field("txtName")));
            web.Click(web.Field("cmdSave"), new Dictionary<string, string>
            {
                { web.Field("chkInclude"), "on" }, { web.Field("chkObligatory"), required ? "on" : null }, { web.Field("txtLabel"), label }
            });
        }

        /// <summary>
        /// A console user whose profile lacks the wizard's Generate (action 233) does not generate, not even after the
        /// wizard's Cancel: the current survey stays.
        /// </summary>
        [Fact]
        public void GenerateRefusedWithoutItsAction()
        {
            survey.DeleteSurvey();
            int id = survey.InsertSurvey(new InfoSurvey { Title = "survey-title" });
            ConsoleWeb.AddUser(db, 4003, "survey-sue", 233);
            WebSession web = ConsoleWeb.SignIn("survey-sue", "admin");
            web.Follow("Survey");
            string generate = web.Target("cmdNewSurvey").Replace("New", "Generate");
            web.PostBack(web.Target("cmdNewSurvey"));
            web.PostBack(web.Target("cmdExit"));
            web.PostBack(generate);
            Assert.Equal(id, survey.ListSurvey().Single().Id);
        }

        /// <summary>
        /// A link without sid, with an alias of no station or with a survey that is not the current one lands on Default.aspx.
        /// </summary>
        [Fact]
        public void BadLinkLandsOnDefault()
        {
            survey.DeleteSurvey();
            int id = survey.InsertSurvey(new InfoSurvey { Title = "survey-title" });
            foreach (string link in new[] { "SurveyUser.aspx?x=" + Alias("survey-ws1"), "SurveyUser.aspx?sid=" + id + "&x=" + Alias("survey-none"),
                "SurveyUser.aspx?sid=" + (id + 1) + "&x=" + Alias("survey-ws1") })
            {
                WebSession web = new WebSession(WebSession.SurveyUrl);
                web.Get(link);
                Assert.EndsWith("/Pages/Default.aspx", web.Url.AbsolutePath);
                Assert.Contains("not valid", web.Html);
            }
        }

        /// <summary>
        /// A survey that asks nothing goes from welcome to farewell; Finish tells the station's agent (its log: the
        /// default of AgentLogFile, as the survey app's web.config leaves it).
        /// </summary>
        [Fact]
        public void AgentRecordsCompletedSurvey()
        {
            survey.DeleteSurvey();
            WebSession web = Open(survey.InsertSurvey(new InfoSurvey { Title = "survey-title", Farewell = "survey-farewell" }));
            web.Click(web.Field("cmdWelcomeNext"));
            Assert.Contains("survey-farewell", web.Html);
            Assert.Contains("\t" + Environment.MachineName + " SurveyCompleted", RemoteTests.AgentLog(() => web.Click(web.Field("cmdFarewellEnd"))));
        }

        /// <summary>
        /// The survey link of station 4001 for survey <paramref name="id"/>, opened in a new browser session.
        /// </summary>
        private static WebSession Open(int id)
        {
            WebSession web = new WebSession(WebSession.SurveyUrl);
            web.Get("SurveyUser.aspx?sid=" + id + "&x=" + Alias("survey-ws1"));
            return web;
        }

        /// <summary>The station alias as the survey link carries it.</summary>
        private static string Alias(string alias)
        {
            return Uri.EscapeDataString(SecuritySignInTests.Encrypt(alias));
        }
    }
}
