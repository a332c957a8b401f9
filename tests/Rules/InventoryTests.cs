using System;
using System.Collections.Generic;
using System.Linq;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Database = Renlaza.GALVARA.Data.Access.Database;
using Xunit;

namespace Tests.Rules
{
    /// <summary>
    /// Stations, groups and inventory sections through the facade, on rows that each test writes:
    /// stations 1001 (group 1010), 1002 (groups 1010 and its child 1011), 1003 (no group); user 1900 is
    /// granted group 1010.
    /// </summary>
    public class InventoryTests : IDisposable
    {
        private readonly Database db = new Database();

        public InventoryTests()
        {
            Dispose();
            db.Execute("insert into system (pcid, computername, pcaliasname, username, assetdate) values "
                + "(1001, 'INV-A', 'alias-a', 'ann', now()), (1002, 'INV-B', 'alias-b', 'bob', now()), (1003, 'INV-C', 'alias-c', 'cid', now())");
            db.Execute("insert into ipmacaddress (pcid, ipaddress, macaddress) values (1001, '127.0.0.11', 'AA'), (1002, '127.0.0.12', 'BB')");
            db.Execute("insert into agrupation (id, name, parentid) values (1010, 'inv group', -2), (1011, 'inv child', 1010)");
            db.Execute("insert into filtertree (ftr_index, pcid) values (1010, 1001), (1010, 1002), (1011, 1002)");
            db.Execute("insert into agrupationuser (userid, groupid) values (1900, 1010)");
            db.Execute("insert into video (pcid, name, memory) select 1001, 'card ' || g, g from generate_series(1, 5) g");
            db.Execute("insert into video (pcid, name, memory) values (1002, 'Radeon', 64), (1003, 'Matrox', 8)");
        }

        public void Dispose()
        {
            db.Execute("delete from system where pcid between 1000 and 1999");
            db.Execute("delete from hardwarelist where id between 1000 and 1999");
            db.Execute("delete from software where swid between 1000 and 1999");
            db.Execute("delete from agrupation where id between 1000 and 1999");
            db.Execute("delete from agrupationuser where userid between 1000 and 1999");
            db.Execute("delete from configfrontend where userid between 1000 and 1999");
        }

        private static List<int> Ids<T>(IEnumerable<T> rows, Func<T, int> id)
        {
            return rows.Select(id).OrderBy(i => i).ToList();
        }

        [Fact]
        public void Stations_ListGetAndSearch()
        {
            var stations = new Stations();
            Assert.Equal("INV-B", stations.Get(1002).Computername);
            Assert.Equal("127.0.0.11", stations.Get(1001).Ipaddress);
            Assert.Contains(stations.List(), s => s.Id == 1003);
            Assert.Equal(new List<int> { 1002 }, Ids(stations.ListbyAgrupation(1011), s => s.Id));
            // the station search's given SQL, scoped to the tree's group or to the user's groups
            Assert.Equal(new List<int> { 1001, 1002 }, Ids(stations.Search("AND FILTERTREE.FTR_INDEX = 1010 AND UPPER(CAST(SYSTEM.COMPUTERNAME AS VARCHAR)) LIKE UPPER('%inv-%')"), s => s.Id));
            Assert.Equal(new List<int> { 1001, 1002 }, Ids(stations.Search("AND UPPER(CAST(SYSTEM.COMPUTERNAME AS VARCHAR)) LIKE UPPER('%inv-%')", 1900), s => s.Id));
        }

        [Fact]
        public void Agrupation_TreeByUser()
        {
            var groups = new Agrupation();
            Assert.Contains(groups.ListRoot(), g => g.Id == -2);
            Assert.Equal(new List<int> { -3, -1, 1010 }, Ids(groups.ListbyParent(-2), g => g.Id));
            Assert.Equal("inv child", groups.Get(1011).Name);
            // a granted group and what lies below it
            Assert.Equal(new List<int> { 1010 }, Ids(groups.ListRootbyUser(1900), g => g.Id));
            Assert.Equal(new List<int> { 1011 }, Ids(groups.ListbyParentandUser(1900, 1010), g => g.Id));
            Assert.Equal(new List<int> { 1010, 1011 }, Ids(groups.ListbyUser(1900), g => g.Id));
            Assert.Empty(groups.ListRootbyUser(1901));
        }

        [Fact]
        public void AssociateGroup_AddsStationsToGroup()
        {
            Assert.True(new AssociateGroup().Update(new List<int> { 1003, 1002 }, 1011));
            Assert.Equal(new List<int> { 1002, 1003 }, Ids(new Stations().ListbyAgrupation(1011), s => s.Id));
            Assert.Equal(new List<int> { 1001, 1002 }, Ids(new Stations().ListbyAgrupation(1010), s => s.Id));
        }

        [Fact]
        public void Hardware_ListsByStationAndGroup_DeleteAndDetached()
        {
            var hardware = new Hardware();
            Assert.Equal(5, hardware.ListVideobyStation(1001).Count);
            // 1002 is listed under 1010 and 1011, its card once; 1003 is of no group
            Assert.Equal(new List<int> { 1001, 1001, 1001, 1001, 1001, 1002 }, Ids(hardware.ListVideobyGroup(1010, 1900), v => v.Pcid));
            Assert.Equal(new List<int> { 1002 }, Ids(hardware.ListVideobyGroup(1011, 1900), v => v.Pcid));
            Assert.Empty(hardware.ListVideobyGroup(1010, 1901));
            Assert.Equal(7, hardware.ListVideo().Count(v => v.Pcid > 1000 && v.Pcid < 2000));

            db.Execute("insert into hardwarelist (id, pcid, type, name) values (1001, 1001, 'Mouse', 'm1'), (1002, 1003, 'Scanner', 's1')");
            Assert.Equal("Mouse", hardware.ListHardwareListCustomize("1001,1003", "Mouse").Single().Type);
            Assert.True(hardware.DeleteHardware(1001));
            Assert.False(hardware.DeleteHardware(1001));
            Assert.Empty(hardware.ListHardwareListbyStation(1001));
            db.Execute("delete from system where pcid = 1003");
            Assert.Contains(hardware.ListHardwareDetached(), h => h.Id == 1002);
        }

        [Fact]
        public void Software_ProgramsFilesAndUninstall()
        {
            db.Execute("insert into software (swid, name, type) values (1001, 'inv editor', 1), (1002, 'inv patch', 2), (1003, 'inv orphan', 1)");
            db.Execute("insert into softwarelist (pcid, swid, uninstallstring) values (1001, 1001, 'u1'), (1002, 1001, 'u2'), (1002, 1002, 'u3')");
            db.Execute("insert into files (pcid, category, name, extension, size) values (1001, 'Music', 'a', 'mp3', 10), (1001, 'Music', 'b', 'mp3', 5), (1001, 'Document', 'c', 'doc', 1)");
            var software = new Renlaza.GALVARA.Business.Facade.Software();
            Assert.Equal(new List<int> { 1001 }, Ids(software.ListSoftwareListbyGroupUser(1010, 1900), s => s.Id));
            Assert.Equal(new List<int> { 1002 }, Ids(software.ListSoftwareListbyGroupUpdate(1010, 1900), s => s.Id));
            Assert.Equal(2, software.ListSoftwaresummary2byGroup(1010, 1900).Single(s => s.Swname == "inv editor").Total);
            Assert.Contains(software.ListSoftwareDetached(), s => s.Id == 1003);
            Assert.Equal(2, software.ListMusicFilesbyStation(1001).Count);
            Assert.Equal(15, software.ListSummary1MusicFilesbyGroup(1010, 1900).Single().Size);

            Assert.True(software.UpdateCustomSoftware(1001, 1002, "custom"));
            Assert.Equal("custom", db.Scalar("select customuninstall from softwarelist where pcid = 1002 and swid = 1001"));
            Assert.True(software.DeleteSoftware(1001));
            Assert.Equal(new List<int> { 1002 }, Ids(software.ListSoftwareListbyStation(1002), s => s.Id));
        }

        [Fact]
        public void Change_AlarmsMarkReadAndDelete()
        {
            db.Execute("insert into alarms (id, pcid, category, description, date) values "
                + "(1001, 1001, 'Disk', 'disk gone', '2020-01-01'), (1002, 1001, 'Memory', 'less memory', '2020-02-01'), (1003, 1003, 'Disk', 'new disk', '2020-03-01')");
            var change = new Change();
            Assert.Equal(new List<int> { 1001, 1002 }, Ids(change.ListAlarmsbyGroup(1010, 1900), a => a.Id));
            Assert.Equal(new List<string> { "Disk", "Memory" }, change.ListAlarmSummarybyStation(1001).Select(a => a.Category).ToList());
            Assert.True(change.UpdateAlarmRead(1001, 1));
            Assert.True(change.UpdateAlarmComment(1001, "seen"));
            Assert.Equal("seen", change.ListAlarmsbyId(1001).Single().Comments);
            // a marked alarm is kept by Delete()
            Assert.True(change.UpdateAlarmMark(1002, 1));
            Assert.True(change.Delete());
            Assert.Equal(new List<int> { 1002 }, Ids(change.ListAlarms().Where(a => a.Id > 1000 && a.Id < 2000), a => a.Id));
            Assert.True(change.DeleteAlarmDate(new DateTime(2020, 1, 15), new DateTime(2020, 2, 15)));
            Assert.False(change.DeletebyId(1002));
        }

        [Fact]
        public void LocalUsersAndGroups_GroupsAndMembers()
        {
            db.Execute("insert into localusersandgroups (id, pcid, name, type) values (1001, 1001, 'Administrators', 'Group'), (1002, 1001, 'ann', 'User'), (1003, 1003, 'Guests', 'Group')");
            db.Execute("update localusersandgroups set groupid = 1001 where id = 1002");
            var local = new LocalUsersAndGroups();
            Assert.Equal(new List<int> { 1001 }, Ids(local.ListGroupsLocalXPcId(1001), l => l.Id));
            Assert.Equal("ann", local.ListUsersDomain(1001).Single().Name);
            Assert.Equal(new List<int> { 1001, 1002 }, Ids(local.ListGroupsLocalAll(1010), l => l.Id));
            Assert.Contains(local.ListGroupsLocalAll(null), l => l.Id == 1003);
        }

        [Fact]
        public void ListDataPc_PagesWithTotals()
        {
            var list = new ListDataPc();
            int total;
            var seen = new List<int>();
            // pages of 2 as the grids ask for them: rows k*2+1 to k*2+3
            for (int page = 0; page < 3; page++)
            {
                var rows = list.ListVideo(page * 2 + 1, page * 2 + 3, "pcid = 1001", "", "memory", 13, out total, 1900);
                Assert.Equal(5, total);
                Assert.Equal(page < 2 ? 2 : 1, rows.Count);
                seen.AddRange(rows.Select(r => r.Memory));
            }
            Assert.Equal(new List<int> { 1, 2, 3, 4, 5 }, seen);
            Assert.Empty(list.ListVideo(7, 9, "pcid = 1001", "", "pcid", 13, out total, 1900));
            // search: any text column, case-insensitive; an unknown order field falls back to pcid
            Assert.Equal("card 3", list.ListVideo(1, 11, "pcid = 1001", "CARD 3", "no such field", 13, out total, 1900).Single().Name);
            Assert.Equal(1, total);
        }

        [Fact]
        public void ListDataPc_GroupConditions()
        {
            var list = new ListDataPc();
            int total = 0;
            Assert.Equal(new List<int> { 1001, 1002 }, Ids(list.ListStations(1, 11, "Levelfilter = 1010", "inv-", "pcid", 1, ref total, 1900), s => s.Pcid));
            Assert.Equal(new List<int> { 1003 }, Ids(list.ListStations(1, 11, "Levelfilter = -1", "inv-", "pcid", 1, ref total, 1900), s => s.Pcid));
            // the root lists a station of two groups once; stations put for removal (-3) leave the system section
            db.Execute("insert into filtertree (ftr_index, pcid) values (-3, 1003)");
            Assert.Equal(new List<int> { 1001, 1002 }, Ids(list.ListStations(1, 11, "Levelfilter != -3 ", "inv-", "pcid", 1, ref total, 1900), s => s.Pcid));
            Assert.Equal(2, total);
            Assert.Equal(1002, list.ListVideo(1, 11, "1 = 1", "radeon", "pcid", 13, out total, 1900).Single().Pcid);
        }

        [Fact]
        public void ListDataPc_SummariesFilesAndColumnConfiguration()
        {
            db.Execute("insert into software (swid, name, publisher) values (1001, 'inv editor', 'inv soft'), (1002, 'inv viewer', 'inv soft')");
            db.Execute("insert into softwarelist (pcid, swid) values (1001, 1001), (1002, 1001), (1002, 1002)");
            db.Execute("insert into files (pcid, category, name, extension, size) values (1001, 'Music', 'song', 'mp3', 10), (1001, 'Source', 'main', 'cs', 5)");
            var list = new ListDataPc();
            int total = 0;
            var summary = list.ListSoftwareSummary(1, 11, "Levelfilter = 1010", "inv ", "swname", 23, ref total, 1900);
            Assert.Equal(new[] { "inv editor:2", "inv viewer:1" }, summary.Select(s => s.Swname + ":" + s.Total).ToArray());
            Assert.Equal(2, list.ListSoftwareSummaryByStation(1, 11, "Levelfilter = 1010", "alias-b", "pcaliasname", 23, ref total, 1900).Single().Total);
            Assert.Equal("main", list.ListFiles(1, 11, "pcid = 1001", "", "name", 30, out total, 1900, "Source").Single().Name);
            Assert.Equal(2, list.ListFiles(1, 11, "pcid = 1001", "", "name", 30, out total, 1900, null).Count);

            list.UpdateConfigFrontEnd(1900, 13, 3, 1, 0);
            list.UpdateConfigFrontEnd(1900, 13, 3, 1, 1);
            list.UpdateConfigFrontEnd(1900, 13, 4, 1, 0);
            Assert.Equal(new Dictionary<int, int> { { 3, 1 }, { 4, 0 } }, list.ListConfigFrontEnd(1900, 13));
        }
    }
}
