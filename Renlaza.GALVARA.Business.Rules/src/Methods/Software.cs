using System.Collections.Generic;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Software module (ISoftware) over the database.
    /// </summary>
    public class Software : Module, ISoftware
    {
        /// <summary>
        /// Known software of a type (@p0: 1 programs, 2 updates).
        /// </summary>
        private const string Catalog = "select swid as id, name, version, publisher, uninstaller from software where type = @p0 order by name";

        /// <summary>
        /// Each software installed on the listed stations once, by name.
        /// </summary>
        private const string Installed = "select * from (select distinct on (id) id, name, version, publisher, uninstaller from (" + Inventory.Software + ") r order by id) d order by name";

        /// <summary>
        /// Each software name installed on the listed stations once.
        /// </summary>
        private const string Names = "select min(id) as id, name from (" + Inventory.Software + ") r group by name order by name";

        /// <summary>
        /// Files: how many and how large, by station.
        /// </summary>
        private static readonly string FilesByStation = "select pcid, pcname, count(*) as total, sum(size) as size from (" + Inventory.Of("files") + ") r group by pcid, pcname order by pcid";

        /// <summary>
        /// Files: how many and how large, by extension.
        /// </summary>
        private static readonly string FilesByExtension = "select extension, count(*) as total, sum(size) as size from (" + Inventory.Of("files") + ") r group by extension order by extension";

        public Software(Database db) : base(db)
        {
        }

        #region ISoftware
        public List<InfoOS> ListOS()
        {
            return db.Rows<InfoOS>(Inventory.Of("so"), "true");
        }

        public List<InfoOS> ListOSbyStation(int stationId)
        {
            return db.Rows<InfoOS>(Inventory.Of("so"), Inventory.ByStation, stationId);
        }

        public List<InfoOS> ListOSbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoOS>(Inventory.Of("so"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoServices> ListServices()
        {
            return db.Rows<InfoServices>(Inventory.Of("services"), "true");
        }

        public List<InfoServices> ListServicesbyStation(int stationId)
        {
            return db.Rows<InfoServices>(Inventory.Of("services"), Inventory.ByStation, stationId);
        }

        public List<InfoServices> ListServicesbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoServices>(Inventory.Of("services"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSoftwareList> ListSoftwareList()
        {
            return db.Rows<InfoSoftwareList>(Inventory.Software, "true");
        }

        public List<InfoSoftwareList> ListSoftwareListbyStation(int stationId)
        {
            return db.Rows<InfoSoftwareList>(Inventory.Software, Inventory.ByStation, stationId);
        }

        public List<InfoSoftwareList> ListSoftwareListbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoSoftwareList>(Inventory.Software, Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSoftwareList> ListSoftwareDetached()
        {
            return db.Rows<InfoSoftwareList>(Inventory.SoftwareDetached, "true");
        }

        public List<InfoSoftwareSummary1> ListSoftwaresummary1()
        {
            return db.Rows<InfoSoftwareSummary1>(Inventory.SoftwareByStation, "true");
        }

        public List<InfoSoftwareSummary1> ListSoftwaresummary1byGroup(int groupId, int userId)
        {
            return db.Rows<InfoSoftwareSummary1>(Inventory.SoftwareByStation, Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSoftwareSummary2> ListSoftwaresummary2()
        {
            return db.Rows<InfoSoftwareSummary2>(Inventory.SoftwareByName, "true");
        }

        public List<InfoSoftwareSummary2> ListSoftwaresummary2byGroup(int groupId, int userId)
        {
            return db.Rows<InfoSoftwareSummary2>(Inventory.SoftwareByName, Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSoftwareList> ListSoftwareName()
        {
            return db.Rows<InfoSoftwareList>(Names, "true");
        }

        public List<InfoSoftwareList> ListSoftwareNamebyGroup(int groupId, int userId)
        {
            return db.Rows<InfoSoftwareList>(Names, Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSoftwareList> ListSoftwareListCustomize(string filterStations, string filterSoftware)
        {
            return db.Rows<InfoSoftwareList>(Inventory.Software, Inventory.InStations + " and (@p1 = '' or swid = any(string_to_array(@p1, ',')::int[]))", filterStations ?? "", filterSoftware ?? "");
        }

        public List<InfoSoftwareList> ListSoftwareListPrograms()
        {
            return db.Rows<InfoSoftwareList>(Inventory.Software, "type = 1");
        }

        public List<InfoSoftwareList> ListSoftwareListProgramsbyStation(int stationId)
        {
            return db.Rows<InfoSoftwareList>(Inventory.Software, "type = 1 and " + Inventory.ByStation, stationId);
        }

        public List<InfoSoftwareList> ListSoftwareListProgramsbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoSoftwareList>(Inventory.Software, "type = 1 and " + Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSoftwareList> ListSoftwareListUpdates()
        {
            return db.Rows<InfoSoftwareList>(Inventory.Software, "type = 2");
        }

        public List<InfoSoftwareList> ListSoftwareListUpdatesbyStation(int stationId)
        {
            return db.Rows<InfoSoftwareList>(Inventory.Software, "type = 2 and " + Inventory.ByStation, stationId);
        }

        public List<InfoSoftwareList> ListSoftwareListUpdatesbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoSoftwareList>(Inventory.Software, "type = 2 and " + Inventory.ByGroup, groupId, userId);
        }

        public List<InfoRegisteredSoftware> ListRegisteredSoftware()
        {
            return db.Rows<InfoRegisteredSoftware>(Inventory.Of("registeredsoftware"), "true");
        }

        public List<InfoRegisteredSoftware> ListRegisteredSoftwarebyStation(int stationId)
        {
            return db.Rows<InfoRegisteredSoftware>(Inventory.Of("registeredsoftware"), Inventory.ByStation, stationId);
        }

        public List<InfoRegisteredSoftware> ListRegisteredSoftwarebyGroup(int groupId, int userId)
        {
            return db.Rows<InfoRegisteredSoftware>(Inventory.Of("registeredsoftware"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListMusicFiles()
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Music");
        }

        public List<InfoFiles> ListMusicFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Music", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListMusicFilesbyStation(int stationId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Music", Inventory.ByStation, stationId);
        }

        public List<InfoSummaryFiles> ListSummary1MusicFiles()
        {
            return Files<InfoSummaryFiles>(FilesByStation, "Music");
        }

        public List<InfoSummaryFiles> ListSummary1MusicFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByStation, "Music", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSummaryFiles> ListSummary2MusicFiles()
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "Music");
        }

        public List<InfoSummaryFiles> ListSummary2MusicFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "Music", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListMultiMediaFiles()
        {
            return Files<InfoFiles>(Inventory.Of("files"), "MultiMedia");
        }

        public List<InfoFiles> ListMultiMediaFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "MultiMedia", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListMultiMediaFilesbyStation(int stationId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "MultiMedia", Inventory.ByStation, stationId);
        }

        public List<InfoSummaryFiles> ListSummary1MultiMediaFiles()
        {
            return Files<InfoSummaryFiles>(FilesByStation, "MultiMedia");
        }

        public List<InfoSummaryFiles> ListSummary1MultiMediaFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByStation, "MultiMedia", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSummaryFiles> ListSummary2MultiMediaFiles()
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "MultiMedia");
        }

        public List<InfoSummaryFiles> ListSummary2MultiMediaFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "MultiMedia", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListGraphicFiles()
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Graphic");
        }

        public List<InfoFiles> ListGraphicFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Graphic", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListGraphicFilesbyStation(int stationId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Graphic", Inventory.ByStation, stationId);
        }

        public List<InfoSummaryFiles> ListSummary1GraphicFiles()
        {
            return Files<InfoSummaryFiles>(FilesByStation, "Graphic");
        }

        public List<InfoSummaryFiles> ListSummary1GraphicFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByStation, "Graphic", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSummaryFiles> ListSummary2GraphicFiles()
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "Graphic");
        }

        public List<InfoSummaryFiles> ListSummary2GraphicFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "Graphic", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListDocumentFiles()
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Document");
        }

        public List<InfoFiles> ListDocumentFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Document", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListDocumentFilesbyStation(int stationId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Document", Inventory.ByStation, stationId);
        }

        public List<InfoSummaryFiles> ListSummary1DocumentFiles()
        {
            return Files<InfoSummaryFiles>(FilesByStation, "Document");
        }

        public List<InfoSummaryFiles> ListSummary1DocumentFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByStation, "Document", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSummaryFiles> ListSummary2DocumentFiles()
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "Document");
        }

        public List<InfoSummaryFiles> ListSummary2DocumentFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "Document", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListSystemFiles()
        {
            return Files<InfoFiles>(Inventory.Of("files"), "System");
        }

        public List<InfoFiles> ListSystemFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "System", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListSystemFilesbyStation(int stationId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "System", Inventory.ByStation, stationId);
        }

        public List<InfoSummaryFiles> ListSummary1SystemFiles()
        {
            return Files<InfoSummaryFiles>(FilesByStation, "System");
        }

        public List<InfoSummaryFiles> ListSummary1SystemFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByStation, "System", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSummaryFiles> ListSummary2SystemFiles()
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "System");
        }

        public List<InfoSummaryFiles> ListSummary2SystemFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "System", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListOtherFiles()
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Other");
        }

        public List<InfoFiles> ListOtherFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Other", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListOtherFilesbyStation(int stationId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Other", Inventory.ByStation, stationId);
        }

        public List<InfoSummaryFiles> ListSummary1OtherFiles()
        {
            return Files<InfoSummaryFiles>(FilesByStation, "Other");
        }

        public List<InfoSummaryFiles> ListSummary1OtherFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByStation, "Other", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSummaryFiles> ListSummary2OtherFiles()
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "Other");
        }

        public List<InfoSummaryFiles> ListSummary2OtherFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "Other", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListSourceFiles()
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Source");
        }

        public List<InfoFiles> ListSourceFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Source", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoFiles> ListSourceFilesbyStation(int stationId)
        {
            return Files<InfoFiles>(Inventory.Of("files"), "Source", Inventory.ByStation, stationId);
        }

        public List<InfoSummaryFiles> ListSummary1SourceFiles()
        {
            return Files<InfoSummaryFiles>(FilesByStation, "Source");
        }

        public List<InfoSummaryFiles> ListSummary1SourceFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByStation, "Source", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSummaryFiles> ListSummary2SourceFiles()
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "Source");
        }

        public List<InfoSummaryFiles> ListSummary2SourceFilesbyGroup(int groupId, int userId)
        {
            return Files<InfoSummaryFiles>(FilesByExtension, "Source", Inventory.ByGroup, groupId, userId);
        }

        public List<InfoUnitMapping> ListUnitMapping()
        {
            return db.Rows<InfoUnitMapping>(Inventory.Of("unitmapping"), "true");
        }

        public List<InfoUnitMapping> ListUnitMappingbyStation(int stationId)
        {
            return db.Rows<InfoUnitMapping>(Inventory.Of("unitmapping"), Inventory.ByStation, stationId);
        }

        public List<InfoUnitMapping> ListUnitMappingbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoUnitMapping>(Inventory.Of("unitmapping"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSharedResource> ListSharedResource()
        {
            return db.Rows<InfoSharedResource>(Inventory.Of("sharedresource"), "true");
        }

        public List<InfoSharedResource> ListSharedResourcebyStation(int stationId)
        {
            return db.Rows<InfoSharedResource>(Inventory.Of("sharedresource"), Inventory.ByStation, stationId);
        }

        public List<InfoSharedResource> ListSharedResourcebyGroup(int groupId, int userId)
        {
            return db.Rows<InfoSharedResource>(Inventory.Of("sharedresource"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoPermitSharedResource> ListPermitBySharedResource(int stationId, string resourceName)
        {
            return db.List<InfoPermitSharedResource>("select pcid, name, account, permission from permitsharedresource where pcid = @p0 and name = @p1 order by id", stationId, resourceName);
        }

        public List<InfoRunCommands> ListRunCommands()
        {
            return db.Rows<InfoRunCommands>(Inventory.Of("runcommands"), "true");
        }

        public List<InfoRunCommands> ListRunCommandsbyStation(int stationId)
        {
            return db.Rows<InfoRunCommands>(Inventory.Of("runcommands"), Inventory.ByStation, stationId);
        }

        public List<InfoRunCommands> ListRunCommandsbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoRunCommands>(Inventory.Of("runcommands"), Inventory.ByGroup, groupId, userId);
        }

        public bool DeleteSoftware(int softwareId)
        {
            return db.Execute("delete from software where swid = @p0", softwareId) > 0;
        }

        public bool UpdateCustomSoftware(int softwareId, int pcId, string uninstallString)
        {
            return db.Execute("update softwarelist set customuninstall = @p2 where swid = @p0 and pcid = @p1", softwareId, pcId, uninstallString) > 0;
        }

        public List<InfoSoftwareList> ListSoftware()
        {
            return db.List<InfoSoftwareList>(Catalog, 1);
        }

        public List<InfoSoftwareList> ListSoftwareListbyGroupUpdate(int groupId, int userId)
        {
            return db.Rows<InfoSoftwareList>(Installed, "type = 2 and " + Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSoftwareList> ListSoftwareUpdate()
        {
            return db.List<InfoSoftwareList>(Catalog, 2);
        }

        public List<InfoSoftwareList> ListSoftwareListbyGroupUser(int groupId, int userId)
        {
            return db.Rows<InfoSoftwareList>(Installed, "type = 1 and " + Inventory.ByGroup, groupId, userId);
        }
        #endregion

        /// <summary>
        /// Rows of files of one category under a condition (values @p0 …).
        /// </summary>
        private List<T> Files<T>(string rows, string category, string condition = "true", params object[] values) where T : new()
        {
            var all = new List<object>(values) { category };
            return db.Rows<T>(rows, "category = @p" + values.Length + " and " + condition, all.ToArray());
        }
    }
}
