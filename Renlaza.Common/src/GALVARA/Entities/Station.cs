using System;

namespace Renlaza.GALVARA.Common.Entities
{
    /// <summary>
    /// A row of a per-station inventory section: the station and the group it is listed under.
    /// </summary>
    [Serializable]
    public abstract class InfoStationRow
    {
        public int Pcid { get; set; }
        public string Pcname { get; set; }

        /// <summary>
        /// The group the station is listed under.
        /// </summary>
        public int Levelfilter { get; set; }
    }

    /// <summary>
    /// A station as the system section lists it.
    /// </summary>
    [Serializable]
    public class InfoStation : InfoStationRow
    {
        public string Pcaliasname { get; set; }
        public string Username { get; set; }
        public string Ipaddress { get; set; }

        /// <summary>
        /// The date of its last inventory.
        /// </summary>
        public DateTime AssetDate { get; set; }
    }

    /// <summary>
    /// A station's profile: its place, permission level, status and user.
    /// </summary>
    [Serializable]
    public class InfoStationProfile
    {
        public int Pcid { get; set; }
        public string Pcname { get; set; }
        public string Pcaliasname { get; set; }
        public string Comments { get; set; }
        public int Detailstatusid { get; set; }

        /// <summary>
        /// The permission level (LEVEL_PERMITS catalog) that remote control checks.
        /// </summary>
        public int Levelpermitsid { get; set; }
        public int Departmentid { get; set; }
        public int Numberdepid { get; set; }
        public int Countryid { get; set; }
        public int Cityid { get; set; }
        public int Siteid { get; set; }
        public int Buildingid { get; set; }
        public int Floorid { get; set; }
        public int Companyid { get; set; }
        public int Userid { get; set; }
        public string Userphone1 { get; set; }
        public string Userphone2 { get; set; }
        public string Userphone3 { get; set; }
        public string Userext { get; set; }
        public string Useremail { get; set; }

        /// <summary>
        /// The uninstall command of a software on this station (station lists by software).
        /// </summary>
        public string UninstallString { get; set; }

        /// <summary>
        /// The uninstall command set by hand, which takes the place of UninstallString.
        /// </summary>
        public string CustomUninstall { get; set; }
    }

    /// <summary>
    /// What remote administration needs of a station.
    /// </summary>
    [Serializable]
    public class InfoStationRA
    {
        public int Pcid { get; set; }
        public string Pcname { get; set; }
        public string Ipaddress { get; set; }
        public string Macaddress { get; set; }
        public string Netmask { get; set; }
    }

    /// <summary>
    /// A station's additional data. The survey sets the FieldN properties by name from its form,
    /// as strings: 1 to 20 hold up to 50 characters, 21 to 54 up to 80, 55 and on numbers.
    /// </summary>
    [Serializable]
    public class InfoAdditionalData : InfoStationRow
    {
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        public string Field13 { get; set; }
        public string Field14 { get; set; }
        public string Field15 { get; set; }
        public string Field16 { get; set; }
        public string Field17 { get; set; }
        public string Field18 { get; set; }
        public string Field19 { get; set; }
        public string Field20 { get; set; }
        public string Field21 { get; set; }
        public string Field22 { get; set; }
        public string Field23 { get; set; }
        public string Field24 { get; set; }
        public string Field25 { get; set; }
        public string Field26 { get; set; }
        public string Field27 { get; set; }
        public string Field28 { get; set; }
        public string Field29 { get; set; }
        public string Field30 { get; set; }
        public string Field31 { get; set; }
        public string Field32 { get; set; }
        public string Field33 { get; set; }
        public string Field34 { get; set; }
        public string Field35 { get; set; }
        public string Field36 { get; set; }
        public string Field37 { get; set; }
        public string Field38 { get; set; }
        public string Field39 { get; set; }
        public string Field40 { get; set; }
        public string Field41 { get; set; }
        public string Field42 { get; set; }
        public string Field43 { get; set; }
        public string Field44 { get; set; }
        public string Field45 { get; set; }
        public string Field46 { get; set; }
        public string Field47 { get; set; }
        public string Field48 { get; set; }
        public string Field49 { get; set; }
        public string Field50 { get; set; }
        public string Field51 { get; set; }
        public string Field52 { get; set; }
        public string Field53 { get; set; }
        public string Field54 { get; set; }
        public string Field55 { get; set; }
        public string Field56 { get; set; }
        public string Field57 { get; set; }
        public string Field58 { get; set; }
        public string Field59 { get; set; }
        public string Field60 { get; set; }
    }

    /// <summary>
    /// The configuration of an additional-data field.
    /// </summary>
    [Serializable]
    public class InfoFieldConfiguration
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }

        /// <summary>
        /// Where the field is configured (1 the survey wizard).
        /// </summary>
        public int Source { get; set; }

        /// <summary>
        /// 1 text up to 50, 2 text up to 80, 3 number.
        /// </summary>
        public int TypeData { get; set; }

        /// <summary>
        /// 1 shown, 0 hidden.
        /// </summary>
        public int Visible { get; set; }
    }

    /// <summary>
    /// A router that remote control can go through.
    /// </summary>
    [Serializable]
    public class InfoRouterConfiguration
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string IpAddress { get; set; }
        public int IpPort { get; set; }
    }

    /// <summary>
    /// A network user.
    /// </summary>
    [Serializable]
    public class InfoNetworkUser
    {
        public string Name { get; set; }
        public string Domain { get; set; }
    }

    /// <summary>
    /// A local user or group of a station.
    /// </summary>
    [Serializable]
    public class InfoLocalUsersAndGroups : InfoStationRow
    {
        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// User or Group.
        /// </summary>
        public string Type { get; set; }
        public string Domain { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// An inventory change (alarm) of a station.
    /// </summary>
    [Serializable]
    public class InfoAlarms : InfoStationRow
    {
        public int Id { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public DateTime Date { get; set; }
        public string Comments { get; set; }
        public int Mark { get; set; }
        public int Read { get; set; }
    }

    /// <summary>
    /// An item of a value list (a catalog's code and text).
    /// </summary>
    [Serializable]
    public class Item
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
    }
}
