using System;
using System.Collections.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Interfaces;
using Renlaza.GALVARA.Common.Objects.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Software module (ISoftware) over the database.
    /// </summary>
    public class Software : ISoftware
    {
        private readonly Database db;

        public Software(Database db)
        {
            this.db = db;
        }

        #region ISoftware
        public List<InfoOS> ListOS()
        {
            throw new NotImplementedException();
        }

        public List<InfoOS> ListOSbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoOS> ListOSbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoServices> ListServices()
        {
            throw new NotImplementedException();
        }

        public List<InfoServices> ListServicesbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoServices> ListServicesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareList()
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareListbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareListbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareDetached()
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareSummary1> ListSoftwaresummary1()
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareSummary1> ListSoftwaresummary1byGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareSummary2> ListSoftwaresummary2()
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareSummary2> ListSoftwaresummary2byGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareName()
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareNamebyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareListCustomize(string filterStations, string filterSoftware)
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareListPrograms()
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareListProgramsbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareListProgramsbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareListUpdates()
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareListUpdatesbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareListUpdatesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoRegisteredSoftware> ListRegisteredSoftware()
        {
            throw new NotImplementedException();
        }

        public List<InfoRegisteredSoftware> ListRegisteredSoftwarebyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoRegisteredSoftware> ListRegisteredSoftwarebyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListMusicFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListMusicFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListMusicFilesbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1MusicFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1MusicFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2MusicFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2MusicFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListMultiMediaFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListMultiMediaFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListMultiMediaFilesbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1MultiMediaFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1MultiMediaFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2MultiMediaFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2MultiMediaFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListGraphicFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListGraphicFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListGraphicFilesbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1GraphicFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1GraphicFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2GraphicFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2GraphicFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListDocumentFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListDocumentFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListDocumentFilesbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1DocumentFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1DocumentFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2DocumentFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2DocumentFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListSystemFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListSystemFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListSystemFilesbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1SystemFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1SystemFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2SystemFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2SystemFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListOtherFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListOtherFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListOtherFilesbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1OtherFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1OtherFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2OtherFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2OtherFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListSourceFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListSourceFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoFiles> ListSourceFilesbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1SourceFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary1SourceFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2SourceFiles()
        {
            throw new NotImplementedException();
        }

        public List<InfoSummaryFiles> ListSummary2SourceFilesbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoUnitMapping> ListUnitMapping()
        {
            throw new NotImplementedException();
        }

        public List<InfoUnitMapping> ListUnitMappingbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoUnitMapping> ListUnitMappingbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSharedResource> ListSharedResource()
        {
            throw new NotImplementedException();
        }

        public List<InfoSharedResource> ListSharedResourcebyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSharedResource> ListSharedResourcebyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoPermitSharedResource> ListPermitBySharedResource(int stationId, string resourceName)
        {
            throw new NotImplementedException();
        }

        public List<InfoRunCommands> ListRunCommands()
        {
            throw new NotImplementedException();
        }

        public List<InfoRunCommands> ListRunCommandsbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoRunCommands> ListRunCommandsbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public bool DeleteSoftware(int softwareId)
        {
            throw new NotImplementedException();
        }

        public bool UpdateCustomSoftware(int softwareId, int pcId, string uninstallString)
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftware()
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareListbyGroupUpdate(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareUpdate()
        {
            throw new NotImplementedException();
        }

        public List<InfoSoftwareList> ListSoftwareListbyGroupUser(int groupId, int userId)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
