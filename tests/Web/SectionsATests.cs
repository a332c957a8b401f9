using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Database = Renlaza.GALVARA.Data.Access.Database;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// Inventory sections of the main page through the running console (scripts/test.sh): rows of the group and
    /// of the station, paging, hidden columns, export, selection for the menu actions. Rows of ids 5500-5999:
    /// group 5501 holding station 5502 (alias seca-alias); station 5503 in no group.
    /// </summary>
    public class SectionsATests : IDisposable
    {
        private readonly Database db = new Database();

        public SectionsATests()
        {
            Dispose();
            db.Execute("insert into agrupation (id, name, parentid) values (5501, 'SecA group', -2)");
            db.Execute("insert into system (pcid, computername, pcaliasname, username, assetdate) values (5502, 'SECA-5502', 'seca-alias', 'ann', now()), (5503, 'SECA-5503', 'seca-other', 'bob', now())");
            db.Execute("insert into filtertree (ftr_index, pcid) values (5501, 5502)");
        }

        public void Dispose()
        {
            db.Execute("delete from hardwarelist where pcid between 5500 and 5999");
            db.Execute("delete from system where pcid between 5500 and 5999");
            db.Execute("delete from agrupation where id between 5500 and 5999");
            db.Execute("delete from configfrontend where userid = 1 and (tableid = 17 or tableid = 1 and fieldid = 1)");
        }

        /// <summary>
        /// Signed in, on a section, with the group (and then its station) chosen in the tree.
        /// </summary>
        private static WebSession Open(string section, string node = "SecA group")
        {
            var web = ConsoleWeb.SignIn();
            web.Follow(section, null, "lnkSection");
            web.Follow("SecA group", null, "tvGroups");
            if (node != "SecA group")
            {
                web.Follow(node, null, "tvGroups");
            }
            return web;
        }

        [Theory]
        [InlineData("Hardware", "grdHardware", "insert into hardwarelist (pcid, name) values ({0}, 'seca-row-{0}')")]
        [InlineData("Processor", "grdProcessor", "insert into processor (pcid, name) values ({0}, 'seca-row-{0}')")]
        [InlineData("Video", "grdVideo", "insert into video (pcid, name) values ({0}, 'seca-row-{0}')")]
        [InlineData("Mapped drives", "grdUnitMapping", "insert into unitmapping (pcid, remotepath) values ({0}, 'seca-row-{0}')")]
        [InlineData("Start-up commands", "grdRunCommands", "insert into runcommands (pcid, name) values ({0}, 'seca-row-{0}')")]
        [InlineData("Setup information", "grdSetupInformation", "insert into setupinformation (pcid, manufacturer) values ({0}, 'seca-row-{0}')")]
        [InlineData("Shared resources", "grdSharedResource", "insert into sharedresource (pcid, name) values ({0}, 'seca-row-{0}')")]
        public void Section_ListsRowsOfGroupAndOfStation(string section, string grid, string insert)
        {
            db.Execute(string.Format(insert, 5502));
            db.Execute(string.Format(insert, 5503));
            var web = Open(section);
            Assert.Contains(">seca-row-5502<", web.Grid(grid));
            Assert.DoesNotContain("seca-row-5503", web.Grid(grid));
            web.Follow("seca-alias", null, "tvGroups");
            Assert.Contains(">seca-row-5502<", web.Grid(grid));
        }

        [Fact]
        public void Section_Pages()
        {
            db.Execute("insert into so (pcid, opname) select 5502, 'seca-os-' || lpad(i::text, 2, '0') from generate_series(1, 17) i");
            var web = Open("Operating systems", "seca-alias");
            Assert.Equal(15, Regex.Matches(web.Grid("grdOS"), ">seca-os-").Count);
            web.PostBack(web.Target("grdOS$p$Next"));
            Assert.Equal(new[] { "16", "17" }, Regex.Matches(web.Grid("grdOS"), ">seca-os-(\\d+)<").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void Section_UntickedColumnStaysHidden()
        {
            db.Execute("insert into keyboard (pcid, name, layout) values (5502, 'seca-kbd', 'seca-layout')");
            var web = Open("Keyboards");
            Assert.Contains(">Layout<", web.Grid("grdKeyboard"));
            // field 4 (Layout): station name, its id, name, layout
            var field = Regex.Match(web.Html, "name=\"([^\"]*)hdnField\"[^>]*value=\"4\"").Groups[1].Value;
            web.Click("ctl00$SearchInfo$btnSearch", new Dictionary<string, string> { { field + "chkField", null } });
            web.Get("Default.aspx");
            Assert.Contains(">seca-kbd<", web.Grid("grdKeyboard"));
            Assert.DoesNotContain("Layout", web.Grid("grdKeyboard"));
            Assert.DoesNotContain("seca-layout", web.Html);
        }

        [Fact]
        public void Export_DownloadsEveryRowOfTheSection()
        {
            db.Execute("insert into so (pcid, opname) select 5502, 'seca-os-' || lpad(i::text, 2, '0') from generate_series(1, 17) i");
            var web = Open("Operating systems");
            foreach (var kind in new[] { "Word application/msword", "Excel application/vnd.ms-excel", "CSV text/csv", "PDF application/pdf" })
            {
                web.Get("Default.aspx");
                web.Follow(kind.Split(' ')[0], null, "combo_address");
                Assert.Equal(kind.Split(' ')[1], web.ContentType);
                // every page's rows; the PDF's text is drawn in glyphs: its title
                Assert.Contains(kind.StartsWith("PDF") ? "/Title(Operating systems)" : "seca-os-17", web.Html);
            }
        }

        [Fact]
        public void MenuAction_TakesSelectedStationOfBios()
        {
            db.Execute("insert into bios (pcid, manufacturer) values (5502, 'seca-bios')");
            var web = Open("BIOS");
            web.Follow("Processes of the station", new Dictionary<string, string> { { web.Field("grdBIOS"), "0" } }, "menu_app");
            Assert.Contains("showwindow(2,'Process.aspx", web.Html);
        }

        [Fact]
        public void SharedResource_ListsPermissionsOfShareAndUnsharesIt()
        {
            db.Execute("insert into sharedresource (pcid, name) values (5502, 'seca-share')");
            db.Execute("insert into permitsharedresource (pcid, name, account, permission) values (5502, 'seca-share', 'seca-account', 'full')");
            var web = Open("Shared resources", "seca-alias");
            Assert.Contains(">seca-account<", web.Grid("grdPermissions"));
            web.Follow("Stop sharing the resource", new Dictionary<string, string> { { web.Field("grdSharedResource"), "0" } }, "menu_app");
            Assert.Contains("showwindow(1,'RemoteAdministration.aspx", web.Html);
        }
    }
}
