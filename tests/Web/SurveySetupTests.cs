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
    /// The console's survey set-up pop-ups (SetupLookUp, UpdateDefaults) opened from SurveyWizard's toolbar in the
    /// running console (the wizard itself: SurveyTests); statuses and values the tests add are named "setup-…".
    /// </summary>
    public class SurveySetupTests : IDisposable
    {
        private readonly Database db = new Database();

        public SurveySetupTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            db.Execute("delete from stationstatus where id in (select id from catalog where name = 'DETAILSSTATUS' and additional like 'setup-%'); "
                + "delete from catalog where additional like 'setup-%'; delete from informationlookadditionaldata where value like 'setup-%'");
        }

        /// <summary>
        /// A station status added with its row and font colours in SetupLookUp reads back with them: in the form, the
        /// grid's colour cells and the database (colours as BGR numbers).
        /// </summary>
        [Fact]
        public void StatusAddedWithColoursReadsBack()
        {
            WebSession web = Open("cmdConfigLookUp");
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
        /// The only row of the catalog shown first (DEPARTMENT) fills the form at once; a new name applied keeps its description.
        /// </summary>
        [Fact]
        public void OnlyRowOfTheFirstCatalogKeepsItsDescription()
        {
            db.Execute("insert into catalog (name, id, value, description, additional) values ('DEPARTMENT', 1, '1', 'setup-desk', 'setup-sales')");
            WebSession web = Open("cmdConfigLookUp");
            Assert.Equal(new[] { "setup-sales", "setup-desk" }, new[] { web.Value("txtName"), web.Value("txtDescriptionOrCode") });
            web.PostBack(web.Target("cmdApply"), "", new Dictionary<string, string> { { "txtName", "setup-team" } });
            Assert.Equal("setup-desk", db.Scalar("select description from catalog where name = 'DEPARTMENT'"));
        }

        /// <summary>
        /// UpdateDefaults adds a value to an additional field's list, refuses it a second time, refuses text
        /// for a numeric field, and refuses to change a value into another one of the list.
        /// </summary>
        [Fact]
        public void ValueListEntryAddedOnceAndNumbersChecked()
        {
            WebSession web = Open("cmdUpdateDefaults");
            web.PostBack("ajxManager", "refreshList", new Dictionary<string, string> { { "grdFields", "2" } });
            var value = new Dictionary<string, string> { { "txtValue", "setup-blue" }, { "lstFields", null } };
            web.PostBack(web.Target("cmdApply"), "", value);
            Assert.Equal("setup-blue", new Survey().ListInformationLookByName("FIELD3").Single(v => v.Values.StartsWith("setup-")).Values);
            web.PostBack(web.Target("cmdApply"), "", value);
            Assert.Contains("The value exists already.", web.Html);
            web.PostBack("ajxManager", "refreshList", new Dictionary<string, string> { { "grdFields", "55" }, { "lstFields", null } });
            web.PostBack(web.Target("cmdApply"), "", value);
            Assert.Contains("Value must be a number.", web.Html);
            // a value of the list changed into another one of it is refused the same way
            web.PostBack("ajxManager", "refreshList", new Dictionary<string, string> { { "grdFields", "2" } });
            web.PostBack(web.Target("cmdApply"), "", new Dictionary<string, string> { { "txtValue", "setup-red" }, { "lstFields", null } });
            web.PostBack("lstFields", "", new Dictionary<string, string> { { "lstFields", Regex.Match(web.Html, "value=\"(\\d+)\">setup-blue<").Groups[1].Value } });
            web.PostBack(web.Target("cmdApply"), "", new Dictionary<string, string> { { "txtValue", "setup-red" } });
            Assert.Contains("The value exists already.", web.Html);
        }

        /// <summary>
        /// The pop-up that the survey wizard's toolbar button opens (its showwindow address), signed in.
        /// </summary>
        private static WebSession Open(string button)
        {
            WebSession web = ConsoleWeb.SignIn();
            web.Follow("Survey");
            web.PostBack(web.Target(button));
            web.Get(Regex.Match(web.Html, "showwindow\\(1,'([^']*)'\\)").Groups[1].Value);
            return web;
        }
    }
}
