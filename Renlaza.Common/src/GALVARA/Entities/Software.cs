using System;

namespace Renlaza.GALVARA.Common.Entities
{
    /// <summary>
    /// A station's operating system.
    /// </summary>
    [Serializable]
    public class InfoOS : InfoStationRow
    {
        public string Opname { get; set; }
        public string Type { get; set; }
        public string Version { get; set; }
        public string Servicepack { get; set; }
    }

    /// <summary>
    /// A service installed on a station.
    /// </summary>
    [Serializable]
    public class InfoServices : InfoStationRow
    {
        /// <summary>
        /// The service's name (the one start and stop take).
        /// </summary>
        public string Name { get; set; }
        public string Displayname { get; set; }
        public string State { get; set; }
        public string Starttype { get; set; }
    }

    /// <summary>
    /// A software (installed on a station, or unassociated).
    /// </summary>
    [Serializable]
    public class InfoSoftwareList : InfoStationRow
    {
        /// <summary>
        /// The software's id (swid).
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string Publisher { get; set; }

        /// <summary>
        /// 1 when the software has an uninstaller.
        /// </summary>
        public int Uninstaller { get; set; }
    }

    /// <summary>
    /// How many software a station has.
    /// </summary>
    [Serializable]
    public class InfoSoftwareSummary1 : InfoStationRow
    {
        public string Pcaliasname { get; set; }
        public int Total { get; set; }
    }

    /// <summary>
    /// How many stations have a software.
    /// </summary>
    [Serializable]
    public class InfoSoftwareSummary2
    {
        public string Swname { get; set; }
        public string Publisher { get; set; }
        public int Total { get; set; }
    }

    /// <summary>
    /// A registered software (serial) of a station.
    /// </summary>
    [Serializable]
    public class InfoRegisteredSoftware : InfoStationRow
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string Serialnumber { get; set; }
    }

    /// <summary>
    /// A file found on a station.
    /// </summary>
    [Serializable]
    public class InfoFiles : InfoStationRow
    {
        public string Name { get; set; }
        public string Extension { get; set; }
        public string Path { get; set; }
        public long Size { get; set; }
        public DateTime Date { get; set; }
    }

    /// <summary>
    /// A count of files of one kind, by station or by extension.
    /// </summary>
    [Serializable]
    public class InfoSummaryFiles : InfoStationRow
    {
        public string Extension { get; set; }
        public int Total { get; set; }
        public long Size { get; set; }
    }

    /// <summary>
    /// A mapped drive of a station.
    /// </summary>
    [Serializable]
    public class InfoUnitMapping : InfoStationRow
    {
        public string Drive { get; set; }
        public string Remotepath { get; set; }
        public string Username { get; set; }
    }

    /// <summary>
    /// A shared resource of a station.
    /// </summary>
    [Serializable]
    public class InfoSharedResource : InfoStationRow
    {
        /// <summary>
        /// The share's name (the one unsharing takes).
        /// </summary>
        public string Name { get; set; }
        public string Path { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// A permission of a shared resource.
    /// </summary>
    [Serializable]
    public class InfoPermitSharedResource
    {
        public int Pcid { get; set; }
        public string Name { get; set; }
        public string Account { get; set; }
        public string Permission { get; set; }
    }

    /// <summary>
    /// A start-up command of a station.
    /// </summary>
    [Serializable]
    public class InfoRunCommands : InfoStationRow
    {
        public string Name { get; set; }
        public string Command { get; set; }
        public string Location { get; set; }
        public string Username { get; set; }
    }
}
