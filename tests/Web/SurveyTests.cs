using System;
using System.Collections.Generic;
using System.Linq;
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
    /// The survey app (006) through its link (ids 4000–4499): station 4001, named after this machine so that
    /// the agent stand-in answers, with alias "survey-ws1", its user 4001 and a country 4001 in the catalog.
    /// </summary>
    public class SurveyTests : IDisposable
    {
        private readonly Database db = new Database();
        private readonly Survey survey = new Survey();

        public SurveyTests()
        {
            Dispose();
            db.Execute("insert into system (pcid, computername, pcaliasname) values (4001, @p0, 'survey-ws1')", Environment.MachineName);
            db.Execute("insert into users (coduser, uname, username, phone1) values (4001, 'Sam Survey', 'survey-sam', '100')");
            new StationProfile().Update(new InfoStationProfile { Pcid = 4001, Userid = 4001, Cityid = 7, Comments = "survey-desk" });
            new Catalogs().Add("COUNTRY", new CatalogInfo { Value = "4001", Additional = "Surveyland", Description = "survey-test" });
        }

        public void Dispose()
        {
            db.Execute("delete from survey; delete from system where pcid between 4000 and 4499; delete from workstationprofile where pcid between 4000 and 4499; "
                + "delete from additionaldata where pcid between 4000 and 4499; delete from users where coduser between 4000 and 4499; "
                + "delete from catalog where description = 'survey-test'");
        }

        /// <summary>
        /// The survey generated as the console's wizard does is the one the link shows: its texts, then the
        /// fields it includes, and no others. A user's answers go to the user record, the station's profile (which
        /// keeps what the survey does not ask) and its additional data.
        /// </summary>
        [Fact]
        public void ConfiguredSurveyIsShownAndAnswersAreSaved()
        {
            WebSession web = Open(Generate());
            Assert.Contains("survey-title", web.Html);
            Assert.Contains("survey-welcome", web.Html);
            web.Click(web.Field("cmdWelcomeNext"));
            Assert.Contains("Phone*", web.Html);
            Assert.Contains("Surveyland", web.Html);
            Assert.DoesNotContain("Fax", web.Html);
            Assert.Equal("Sam Survey", web.Value("UName"));
            web.Click(web.Field("cmdUsersNext"), new Dictionary<string, string>
            {
                { "UName", "Sam Answer" }, { "Phone1", "555-4001" }, { web.Field("cboCountry"), "4001" }, { web.Field("cboUserBirthdate"), "1980-05-04" }
            });
            web.Click(web.Field("cmdStationNext"), new Dictionary<string, string> { { "CountryId", "4001" } });
            web.Click(web.Field("cmdAdditionalNext"), new Dictionary<string, string> { { "FIELD3", "blue" }, { "FIELD56", "42" } });
            Assert.Contains("survey-farewell", web.Html);

            User user = new Renlaza.GALVARA.Business.Facade.User().GetObject(4001);
            Assert.Equal(new object[] { "Sam Answer", "555-4001", 4001, new DateTime(1980, 5, 4) },
                new object[] { user.Uname, user.Phone1, user.CountryId, user.UserBirthDate });
            InfoStationProfile profile = new StationProfile().ListStationProfile(4001).Single();
            Assert.Equal(new object[] { 4001, 4001, "555-4001", 7, "survey-desk" },
                new object[] { profile.Userid, profile.Countryid, profile.Userphone1, profile.Cityid, profile.Comments });
            InfoAdditionalData data = new StationProfile().ListAdditionalDatabyStation(4001).Single();
            Assert.Equal(new[] { "blue", "42" }, new[] { data.Field3, data.Field56 });
        }

        /// <summary>
        /// A link without sid, with an alias of no station or with a survey that is not the current one lands on Default.aspx.
        /// </summary>
        [Fact]
        public void BadLinkLandsOnDefault()
        {
            int id = Generate();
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
        /// A survey as the console's wizard generates it: users UName, Phone1 (required, relabelled), the
        /// country and the birth date; the station's country; additional FIELD3 and the number FIELD56.
        /// </summary>
        private int Generate()
        {
            survey.DeleteSurvey();
            int id = survey.InsertSurvey(new InfoSurvey { Url = WebSession.SurveyUrl + "SurveyUser.aspx", Title = "survey-title",
                Welcome = "survey-welcome", Farewell = "survey-farewell" });
            ProfilesSurveyTests.Generate(survey, id, 0, survey.ListUsersConfig(), "Phone1", "UName", "Phone1", "CountryId", "User_birthdate");
            ProfilesSurveyTests.Generate(survey, id, 1, survey.ListStationProfileConfig(), "Phone1", "CountryId");
            ProfilesSurveyTests.Generate(survey, id, 2, survey.ListAdditionalConfig(), "Phone1", "FIELD3", "FIELD56");
            return id;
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
        internal static string Alias(string alias)
        {
            return Uri.EscapeDataString(SecuritySignInTests.Encrypt(alias));
        }
    }
}
