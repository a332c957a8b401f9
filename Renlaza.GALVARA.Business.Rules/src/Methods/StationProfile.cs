using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the StationProfile module (IStationProfile) over the database. A station of SYSTEM
    /// without a WORKSTATIONPROFILE row has an empty profile (ids 0); Update adds the row.
    /// </summary>
    public class StationProfile : Module, IStationProfile
    {
        #region SQL
        private const string Profiles = "select s.pcid, s.computername as pcname, s.pcaliasname, w.comments, "
            + "w.detailsstatusid as detailstatusid, w.levelpermitsid, w.departamentid as departmentid, w.numberdepid, w.countryid, "
            + "w.cityid, w.siteid, w.buildingid, w.floorid, w.companyid, w.userid, w.userphone1, w.userphone2, w.userphone3, "
            + "w.userext, w.useremail from system s left join workstationprofile w on w.pcid = s.pcid ";

        private const string ProfileColumns = "departamentid, numberdepid, countryid, cityid, siteid, buildingid, floorid, "
            + "companyid, detailsstatusid, levelpermitsid, userid, userphone1, userphone2, userphone3, userext, useremail, comments";

        private const string FieldConfigurations = "select id, name, number, source, typedata, visible from fieldconfiguration ";

        private static readonly PropertyInfo[] Fields = Enumerable.Range(1, 60).Select(n => typeof(InfoAdditionalData).GetProperty("Field" + n)).ToArray();

        /// <summary>
        /// Adds or replaces the additional data of a station; a field left null keeps its value.
        /// </summary>
        private static readonly string UpsertAdditionalData = "insert into additionaldata (pcid, "
            + string.Join(", ", Fields.Select(f => f.Name)) + ") values (@p0, "
            + string.Join(", ", Fields.Select((f, i) => "@p" + (i + 1))) + ") on conflict (pcid) do update set "
            + string.Join(", ", Fields.Select(f => f.Name + " = coalesce(excluded." + f.Name + ", additionaldata." + f.Name + ")"));
        #endregion

        public StationProfile(Database db) : base(db)
        {
        }

        #region IStationProfile
        /// <summary>
        /// The station's profile, or null when SYSTEM has no such station.
        /// </summary>
        public InfoStationProfile Get(int stationId)
        {
            return db.Get<InfoStationProfile>(Profiles + "where s.pcid = @p0", stationId);
        }

        /// <summary>
        /// Adds the profile of a station that has none: its pcid, or 0 when it has one already.
        /// </summary>
        public int Add(InfoStationProfile item)
        {
            return Save(item, " on conflict (pcid) do nothing") > 0 ? item.Pcid : 0;
        }

        /// <summary>
        /// Writes the profile (the row is added when missing).
        /// </summary>
        public bool Update(InfoStationProfile item)
        {
            return Save(item, " on conflict (pcid) do update set (" + ProfileColumns + ") = (excluded."
                + ProfileColumns.Replace(", ", ", excluded.") + ")") > 0;
        }

        public bool Delete(int stationId)
        {
            return db.Execute("delete from workstationprofile where pcid = @p0", stationId) > 0;
        }

        /// <summary>
        /// Marks the station for removal: it leaves its groups for the group -3.
        /// </summary>
        public bool PutStationForRemoval(int stationId)
        {
            return db.Execute("delete from filtertree where pcid = @p0; insert into filtertree (ftr_index, pcid) select -3, pcid from system "
                + "where pcid = @p0", stationId) > 0;
        }

        public List<InfoStationProfile> ListStationProfile(int stationId)
        {
            return db.List<InfoStationProfile>(Profiles + "where s.pcid = @p0", stationId);
        }

        public List<InfoAdditionalData> ListAdditionalData()
        {
            return db.Rows<InfoAdditionalData>(Inventory.Of("additionaldata", "pcid"), "true");
        }

        public List<InfoAdditionalData> ListAdditionalDatabyStation(int stationId)
        {
            return db.Rows<InfoAdditionalData>(Inventory.Of("additionaldata", "pcid"), Inventory.ByStation, stationId);
        }

        /// <summary>
        /// The additional data of the stations listed under a group (-2: all) that the user may see.
        /// </summary>
        public List<InfoAdditionalData> ListAdditionalDatabyGroup(int groupId, int userId)
        {
            return db.Rows<InfoAdditionalData>(Inventory.Of("additionaldata", "pcid"), Inventory.ByGroup, groupId, userId);
        }

        /// <summary>
        /// The stations whose alias is this one (case aside).
        /// </summary>
        public List<InfoStationProfile> ListStationProfileByAliasName(string pcAliasName)
        {
            return db.List<InfoStationProfile>(Profiles + "where lower(s.pcaliasname) = lower(@p0) order by s.pcid", pcAliasName);
        }

        /// <summary>
        /// The names of the additional fields: FieldN holds the configured name of FIELDn, or null.
        /// </summary>
        public InfoAdditionalData ListAdditionalDataField()
        {
            InfoAdditionalData names = new InfoAdditionalData();
            foreach (InfoFieldConfiguration field in db.List<InfoFieldConfiguration>(FieldConfigurations + "order by id"))
            {
                PropertyInfo property = Array.Find(Fields, f => f.Name.Equals(field.Number, StringComparison.OrdinalIgnoreCase));
                if (property != null)
                {
                    property.SetValue(names, field.Name, null);
                }
            }
            return names;
        }

        public bool UpdateAdditionalData(InfoAdditionalData item)
        {
            return db.Execute(UpsertAdditionalData, new object[] { item.Pcid }.Concat(Fields.Select(f => f.GetValue(item, null))).ToArray()) > 0;
        }

        /// <summary>
        /// The profile's user as the station profile page edits it: name, phones, extension and e-mail.
        /// </summary>
        public bool UpdateUser(User item)
        {
            return db.Execute("update users set uname = @p1, phone1 = @p2, phone2 = @p3, phone3 = @p4, ext = @p5, email = @p6 where coduser = @p0",
                item.CodeUser, item.Uname, item.Phone1, item.Phone2, item.Phone3, item.Ext, item.Email) > 0;
        }

        /// <summary>
        /// The profile's user as the survey asks for it: name, place, charge, addresses, phones, mail, birth date.
        /// </summary>
        public bool UpdateUserComplete(User item)
        {
            return db.Execute("update users set uname = @p1, coddepto = @p2, cha_id = @p3, numberdepid = @p4, countryid = @p5, cityid = @p6, "
                + "siteid = @p7, buildingid = @p8, floorid = @p9, companyid = @p10, address1 = @p11, address2 = @p12, address3 = @p13, "
                + "phone1 = @p14, phone2 = @p15, phone3 = @p16, ext = @p17, fax = @p18, mobil = @p19, email = @p20, userbirthdate = @p21 "
                + "where coduser = @p0", item.CodeUser, item.Uname, item.CodeDepto, item.ChargeId, item.NumberDepartmentId, item.CountryId,
                item.CityId, item.SiteId, item.BuildingId, item.FloorId, item.CompanyId, item.Address1, item.Address2, item.Address3,
                item.Phone1, item.Phone2, item.Phone3, item.Ext, item.Fax, item.Mobil, item.Email, item.UserBirthDate) > 0;
        }

        /// <summary>
        /// The configurations of a field, by its number ("FIELDn" or n).
        /// </summary>
        public List<InfoFieldConfiguration> ListAdditionalFieldConfigurationByFieldNumber(string fieldNumber)
        {
            return db.List<InfoFieldConfiguration>(FieldConfigurations + "where upper(number) in (upper(@p0), 'FIELD' || @p0) order by id", fieldNumber);
        }

        public int InsertAdditionalFieldConfiguration(InfoFieldConfiguration infoFieldConfiguration)
        {
            return (int)db.Scalar("insert into fieldconfiguration (name, number, source, typedata, visible) values (@p0, @p1, @p2, @p3, @p4) returning id",
                infoFieldConfiguration.Name, infoFieldConfiguration.Number, infoFieldConfiguration.Source, infoFieldConfiguration.TypeData, infoFieldConfiguration.Visible);
        }

        public bool UpdateAdditionalFieldConfiguration(InfoFieldConfiguration infoFieldConfiguration)
        {
            return db.Execute("update fieldconfiguration set name = @p1, number = @p2, source = @p3, typedata = @p4, visible = @p5 where id = @p0",
                infoFieldConfiguration.Id, infoFieldConfiguration.Name, infoFieldConfiguration.Number, infoFieldConfiguration.Source,
                infoFieldConfiguration.TypeData, infoFieldConfiguration.Visible) > 0;
        }

        public bool DeleteAdditionalFieldConfigurationByFieldSource(int fieldSource)
        {
            return db.Execute("delete from fieldconfiguration where source = @p0", fieldSource) > 0;
        }

        /// <summary>
        /// Name and first address of the stations of a comma-separated pcid list.
        /// </summary>
        public List<InfoStationRA> ListStationsRA(string filterStations)
        {
            int id = 0;
            int[] ids = (filterStations ?? "").Split(',').Where(s => int.TryParse(s.Trim(), out id)).Select(s => id).ToArray();
            return db.List<InfoStationRA>("select distinct on (s.pcid) s.pcid, s.computername as pcname, i.ipaddress, i.macaddress, i.netmask "
                + "from system s left join ipmacaddress i on i.pcid = s.pcid where s.pcid = any(@p0) order by s.pcid, i.ipaddress", ids);
        }

        /// <summary>
        /// The users signed in on the stations (SYSTEM.USERNAME, "domain\name" or "name").
        /// </summary>
        public List<InfoNetworkUser> ListNetUsers()
        {
            return db.List<InfoNetworkUser>(@"select distinct case when strpos(username, '\') > 0 then split_part(username, '\', 2) else username end as name, "
                + @"case when strpos(username, '\') > 0 then split_part(username, '\', 1) end as domain from system where username <> '' order by 1, 2");
        }

        public TableMapping GetSearchMapping()
        {
            return new TableMapping { Fields = db.List<FieldMapping>("select propertyname, fieldname from stationsearchfield order by position") };
        }

        public List<InfoRouterConfiguration> ListRouterConfiguration()
        {
            return db.List<InfoRouterConfiguration>("select id, name, ipaddress, ipport from routers order by name");
        }

        /// <summary>
        /// A station whose level is no LEVEL_PERMITS value (none set), or a level that lists no profile in
        /// levelpermitsprofile, is open to every profile, asking the station's user first (IsNotAuthorized).
        /// A level that lists profiles is open to those alone, asking or not as listed.
        /// </summary>
        public bool HasPermissionRemoteControl(int profileUser, int profileStation, out bool IsNotAuthorized)
        {
            object request = db.Scalar("select case when not exists (select 1 from catalog where name = 'LEVEL_PERMITS' and value = @p0) "
                + "or not exists (select 1 from levelpermitsprofile where levelpermitsid = @p1) then 1 "
                + "else (select requestpermission from levelpermitsprofile where levelpermitsid = @p1 and profileid = @p2) end",
                profileStation.ToString(), profileStation, profileUser);
            IsNotAuthorized = request == null || (int)request != 0;
            return request != null;
        }

        /// <summary>
        /// The stations that have a software (software.swid), with its uninstall commands there.
        /// </summary>
        public List<InfoStationProfile> ListStationBySoftwareId(int softwareId)
        {
            return db.List<InfoStationProfile>("select s.pcid, s.computername as pcname, s.pcaliasname, l.uninstallstring, l.customuninstall "
                + "from softwarelist l join system s on s.pcid = l.pcid where l.swid = @p0 order by s.pcaliasname, s.pcid", softwareId);
        }
        #endregion

        /// <summary>
        /// Inserts the profile with the given conflict clause; the rows written.
        /// </summary>
        private int Save(InfoStationProfile item, string onConflict)
        {
            return db.Execute("insert into workstationprofile (pcid, " + ProfileColumns + ") values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, "
                + "@p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17)" + onConflict, item.Pcid, item.Departmentid, item.Numberdepid,
                item.Countryid, item.Cityid, item.Siteid, item.Buildingid, item.Floorid, item.Companyid, item.Detailstatusid, item.Levelpermitsid,
                item.Userid, item.Userphone1, item.Userphone2, item.Userphone3, item.Userext, item.Useremail, item.Comments);
        }
    }
}
