using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Data.Access;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// The console's survey set-up (SurveyWizard, SetupLookUp, UpdateDefaults) through the running console: station
    /// 7501 "setup-ws1"; statuses and values the tests add are named "setup-…".
    /// </summary>
    public class SurveySetupTests : IDisposable
    {
        private readonly Database db = new Database();

        public SurveySetupTests()
        {
            Dispose();
            db.Execute("insert into system (pcid, computername, pcaliasname) values (7501, 'SETUP-7501', 'setup-ws1')");
        }

        public void Dispose()
        {
            db.Execute("delete from survey; delete from system where pcid between 7500 and 7999; "
                + "delete from stationstatus where id in (select id from catalog where name = 'DETAILSSTATUS' and additional like 'setup-%'); "
                + "delete from catalog where additional like 'setup-%'; delete from informationlookadditionaldata where value like 'setup-%'");
        }

        /// <summary>
        /// A survey set up from the main page's menu (new survey with title, welcome, farewell and user fields; the
        /// phone included as required under its own label, through the field editor) and generated is the one that
        /// the survey app shows at its link for a station.
        /// </summary>
        [Fact]
        public void GeneratedSurveyIsTheOneTheSurveyAppShows()
        {
            WebSession web = ConsoleWeb.SignIn();
            web.Follow("Survey");
            Assert.EndsWith("/Pages/SurveyWizard.aspx", web.Url.AbsolutePath);
            web.PostBack(web.Target("cmdNewSurvey"));
            string check = web.Field("lstWizardCheck$0").TrimEnd('0');
            web.PostBack(web.Target("cmdCallAssistent"), "", new[] { "0", "1", "2", "4" }.ToDictionary(i => check + i));
            web.PostBack(web.Target("rmiEditUsers"), "", new Dictionary<string, string>
            {
                { web.Field("grdUser"), "13" }, { web.Field("txtTittle"), "setup-title" }, { web.Field("txtWelcome"), "setup-welcome" },
                { web.Field("txtFarewell"), "setup-farewell" }
            });
            Assert.Equal("Phone", web.Value(web.Field("txtName")));
            web.Click(web.Field("cmdSave"), new Dictionary<string, string>
            {
                { web.Field("chkInclude"), "on" }, { web.Field("chkObligatory"), "on" }, { web.Field("txtLabel"), "Desk phone" }
            });
            web.PostBack(web.Target("cmdGenerateSurvey"));
            Assert.Contains("The survey was generated.", web.Html);

            InfoSurvey survey = new Survey().ListSurvey().Single();
            WebSession user = new WebSession(survey.Url);
            user.Get("?sid=" + survey.Id + "&x=" + SurveyTests.Alias("setup-ws1"));
            Assert.Contains("setup-welcome", user.Html);
            user.Click(user.Field("cmdWelcomeNext"));
            Assert.Contains("Desk phone", user.Html);
            Assert.DoesNotContain("Fax", user.Html);
        }

        /// <summary>
        /// A station status added with its row and font colours in SetupLookUp reads back with them: in the form, the
        /// grid's colour cells and the database (colours as BGR numbers).
        /// </summary>
        [Fact]
        public void StatusAddedWithColoursReadsBack()
        {
            WebSession web = ConsoleWeb.SignIn();
            web.Get("SetupLookUp.aspx");
            web.PostBack("cboTable", "", new Dictionary<string, string> { { "cboTable", "DETAILSSTATUS" } });
            web.PostBack(web.Target("cmdApply"), "", new Dictionary<string, string> { { "txtName", "setup-broken" }, { "txtOne", "FF0000" }, { "txtTwo", "00FF00" } });
            web.PostBack(web.Target("cmdNew"));
            string row = Regex.Match(web.Html, "data-i=\"(\\d+)\"[^>]*>\\s*<td>&nbsp;</td><td>setup-broken<").Groups[1].Value;
            web.PostBack("ajxManager", "refreshGrid", new Dictionary<string, string> { { "grdLookUp", row } });
            Assert.Equal(new[] { "setup-broken", "FF0000", "00FF00" }, new[] { web.Value("txtName"), web.Value("txtOne"), web.Value("txtTwo") });
            Assert.Contains("<td style=\"background-color:#ff0000;color:#ff0000;\">255.0.0</td><td style=\"background-color:#00ff00;color:#00ff00;\">0.255.0</td>", web.Html);
            InfoStationStatus status = new Survey().ListStationStatus().Single(s => s.Description == "setup-broken");
            Assert.Equal(new[] { 0x0000FF, 0x00FF00 }, new[] { status.ColorRegistro, status.ColorFuente });
        }

        /// <summary>
        /// UpdateDefaults adds a value to an additional field's list, refuses it a second time, and refuses text
        /// for a numeric field.
        /// </summary>
        [Fact]
        public void ValueListEntryAddedOnceAndNumbersChecked()
        {
            WebSession web = ConsoleWeb.SignIn();
            web.Get("UpdateDefaults.aspx");
            web.PostBack("ajxManager", "refreshList", new Dictionary<string, string> { { "grdFields", "2" } });
            var value = new Dictionary<string, string> { { "txtValue", "setup-blue" }, { "lstFields", null } };
            web.PostBack(web.Target("cmdApply"), "", value);
            Assert.Equal("setup-blue", new Survey().ListInformationLookByName("FIELD3").Single(v => v.Values.StartsWith("setup-")).Values);
            web.PostBack(web.Target("cmdApply"), "", value);
            Assert.Contains("The value exists already.", web.Html);
            web.PostBack("ajxManager", "refreshList", new Dictionary<string, string> { { "grdFields", "55" }, { "lstFields", null } });
            web.PostBack(web.Target("cmdApply"), "", value);
            Assert.Contains("Value must be a number.", web.Html);
        }
    }
}
