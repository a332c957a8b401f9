using System;
using System.Collections.Generic;
using System.Linq;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Data.Access;
using Xunit;
using User = Renlaza.Common.Entities.User;

namespace Tests.Rules
{
    /// <summary>
    /// Station profiles through the facade (ids 3000–3999): station 3001 (user 3001) and 3002 are set up.
    /// </summary>
    public class ProfilesTests : IDisposable
    {
        private readonly Database db = new Database();
        private readonly StationProfile profiles = new StationProfile();

        public ProfilesTests()
        {
            Dispose();
            db.Execute("insert into system (pcid, computername, pcaliasname, username) values (3001, 'PROFILES-WS1', 'profiles-ws1', @p0), "
                + "(3002, 'PROFILES-WS2', 'profiles-ws2', 'pjones')", @"CORP\pjones");
            db.Execute("insert into ipmacaddress (pcid, ipaddress, macaddress, netmask) values (3001, '127.0.0.31', '00:11:22:33:44:55', '255.0.0.0')");
            db.Execute("insert into users (coduser, uname, username, phone1, address1) values (3001, 'Pat Jones', 'profiles-pjones', '111', 'Main St')");
        }

        public void Dispose()
        {
            db.Execute("delete from system where pcid between 3000 and 3999; delete from workstationprofile where pcid between 3000 and 3999; "
                + "delete from additionaldata where pcid between 3000 and 3999; delete from users where coduser between 3000 and 3999; "
                + "delete from agrupationuser where userid between 3000 and 3999; delete from routers where name like 'profiles-%'; "
                + "delete from software where name like 'profiles-%'; delete from fieldconfiguration where source between 3000 and 3999; "
                + "delete from catalog where name = 'LEVEL_PERMITS' and id between 3000 and 3999; delete from levelpermitsprofile where levelpermitsid between 3000 and 3999");
        }

        /// <summary>
        /// A station without a profile row reads as empty; Update writes the profile, which reads back by
        /// station and by alias; Delete leaves it empty again.
        /// </summary>
        [Fact]
        public void ProfileIsWrittenAndReadBack()
        {
            Assert.Equal(0, profiles.Get(3001).Levelpermitsid);
            Assert.Null(profiles.Get(3999));
            Assert.True(profiles.Update(new InfoStationProfile { Pcid = 3001, Userid = 3001, Userphone1 = "222", Countryid = 5, Levelpermitsid = 2, Comments = "desk" }));
            InfoStationProfile profile = profiles.ListStationProfile(3001).Single();
            Assert.Equal(new object[] { "PROFILES-WS1", "profiles-ws1", 3001, "222", 5, 2, "desk" },
                new object[] { profile.Pcname, profile.Pcaliasname, profile.Userid, profile.Userphone1, profile.Countryid, profile.Levelpermitsid, profile.Comments });
            Assert.Equal(3001, profiles.ListStationProfileByAliasName("PROFILES-ws1").Single().Pcid);
            Assert.Equal(0, profiles.Add(profile));
            Assert.True(profiles.Delete(3001));
            Assert.Equal(0, profiles.Get(3001).Countryid);
            Assert.Equal(3001, profiles.Add(profile));
        }

        /// <summary>
        /// The stations of a comma list (blanks and text ignored) with their first address.
        /// </summary>
        [Fact]
        public void StationsForRemoteAdministrationComeFromTheList()
        {
            List<InfoStationRA> stations = profiles.ListStationsRA(" 3001,x,,3002");
            Assert.Equal(new[] { 3001, 3002 }, stations.Select(s => s.Pcid));
            Assert.Equal(new[] { "PROFILES-WS1", "127.0.0.31", "00:11:22:33:44:55", "255.0.0.0" },
                new[] { stations[0].Pcname, stations[0].Ipaddress, stations[0].Macaddress, stations[0].Netmask });
            Assert.Null(stations[1].Ipaddress);
        }

        /// <summary>
        /// Stations.Delete puts the station in the group -3 alone.
        /// </summary>
        [Fact]
        public void DeletedStationIsPutForRemoval()
        {
            Assert.True(new Stations().Delete(3001));
            Assert.Equal(-3, db.Scalar("select levelfilter from stationgroup where pcid = 3001"));
            Assert.False(new Stations().Delete(3999));
        }

        /// <summary>
        /// UpdateUser writes what the profile page edits, UpdateUserComplete what the survey asks for.
        /// </summary>
        [Fact]
        public void ProfileUserIsUpdated()
        {
            Assert.True(profiles.UpdateUser(new User { CodeUser = 3001, Uname = "Pat J", Phone1 = "333", Email = "pj@example.com" }));
            Assert.Equal("Pat J|333|pj@example.com|Main St", db.Scalar("select concat_ws('|', uname, phone1, email, address1) from users where coduser = 3001"));
            Assert.True(profiles.UpdateUserComplete(new User { CodeUser = 3001, Uname = "Pat", CodeDepto = 4, CountryId = 6, Address1 = "Elm St", UserBirthDate = new DateTime(1980, 2, 3) }));
            Assert.Equal("Pat|4|6|Elm St|1980-02-03 00:00:00", db.Scalar("select concat_ws('|', uname, coddepto, countryid, phone1, address1, userbirthdate) from users where coduser = 3001"));
        }

        /// <summary>
        /// Additional data: a field left null keeps its value; lists by station and by a group the user sees.
        /// </summary>
        [Fact]
        public void AdditionalDataKeepsFieldsNotGiven()
        {
            Assert.True(profiles.UpdateAdditionalData(new InfoAdditionalData { Pcid = 3001, Field1 = "a", Field60 = "60" }));
            Assert.True(profiles.UpdateAdditionalData(new InfoAdditionalData { Pcid = 3001, Field2 = "b" }));
            InfoAdditionalData data = profiles.ListAdditionalDatabyStation(3001).Single();
            Assert.Equal(new[] { "a", "b", "60", "PROFILES-WS1" }, new[] { data.Field1, data.Field2, data.Field60, data.Pcname });
            db.Execute("insert into agrupationuser (userid, groupid) values (3001, -2)");
            Assert.Equal(-1, profiles.ListAdditionalDatabyGroup(-1, 3001).Single(d => d.Pcid == 3001).Levelfilter);
            Assert.Empty(profiles.ListAdditionalDatabyGroup(-1, 3002));
        }

        /// <summary>
        /// The wizard's field configuration names the additional fields; it is found by number and deleted by source.
        /// </summary>
        [Fact]
        public void FieldConfigurationNamesAdditionalFields()
        {
            InfoFieldConfiguration field = new InfoFieldConfiguration { Name = "Asset tag", Number = "FIELD7", Source = 3001, TypeData = 1, Visible = 1 };
            field.Id = profiles.InsertAdditionalFieldConfiguration(field);
            field.Name = "Tag";
            Assert.True(profiles.UpdateAdditionalFieldConfiguration(field));
            Assert.Equal("Tag", profiles.ListAdditionalFieldConfigurationByFieldNumber("7").Single(f => f.Source == 3001).Name);
            Assert.Equal("Tag", profiles.ListAdditionalDataField().Field7);
            Assert.True(profiles.DeleteAdditionalFieldConfigurationByFieldSource(3001));
            Assert.DoesNotContain(profiles.ListAdditionalFieldConfigurationByFieldNumber("FIELD7"), f => f.Source == 3001);
        }

        /// <summary>
        /// Routers, network users, search fields and the stations of a software.
        /// </summary>
        [Fact]
        public void ListsComeFromTheirTables()
        {
            db.Execute("insert into routers (name, ipaddress, ipport) values ('profiles-r1', '127.0.0.2', 5900)");
            Assert.Equal(5900, profiles.ListRouterConfiguration().Single(r => r.Name == "profiles-r1").IpPort);
            Assert.Contains(profiles.ListNetUsers(), u => u.Name == "pjones" && u.Domain == "CORP");
            Assert.Contains(profiles.ListNetUsers(), u => u.Name == "pjones" && u.Domain == null);
            Assert.Equal("WORKSTATIONPROFILE.LEVELPERMITSID", profiles.GetSearchMapping().Fields.Last().FieldName);
            int software = (int)db.Scalar("insert into software (name) values ('profiles-editor') returning swid");
            db.Execute("insert into softwarelist (pcid, swid, uninstallstring, customuninstall) values (3002, @p0, 'rm ed', 'rm -f ed')", software);
            InfoStationProfile station = profiles.ListStationBySoftwareId(software).Single();
            Assert.Equal(new[] { "profiles-ws2", "rm ed", "rm -f ed" }, new[] { station.Pcaliasname, station.UninstallString, station.CustomUninstall });
        }

        /// <summary>
        /// Remote control by level: a station with no LEVEL_PERMITS level, or a level listing no profile, is
        /// open to all, asking its user; a level is open to the profiles it lists, asking or not as listed.
        /// </summary>
        [Fact]
        public void RemoteControlIsAllowedByLevel()
        {
            db.Execute("insert into catalog (name, id, value, additional) values ('LEVEL_PERMITS', 3001, '3001', 'Restricted'), ('LEVEL_PERMITS', 3002, '3002', 'Open')");
            db.Execute("insert into levelpermitsprofile values (3001, 3001, 0), (3001, 3002, 1)");
            bool notAuthorized;
            Assert.Equal(new[] { true, true }, new[] { profiles.HasPermissionRemoteControl(3003, 0, out notAuthorized), notAuthorized });
            Assert.Equal(new[] { true, true }, new[] { profiles.HasPermissionRemoteControl(3003, 3002, out notAuthorized), notAuthorized });
            Assert.Equal(new[] { true, false }, new[] { profiles.HasPermissionRemoteControl(3001, 3001, out notAuthorized), notAuthorized });
            Assert.Equal(new[] { true, true }, new[] { profiles.HasPermissionRemoteControl(3002, 3001, out notAuthorized), notAuthorized });
            Assert.False(profiles.HasPermissionRemoteControl(3003, 3001, out notAuthorized));
        }
    }
}
