using System.Collections.Generic;
using Renlaza.GALVARA.Common.Entities;

namespace Renlaza.GALVARA.Common.Interfaces
{
    /// <summary>
    /// Software inventory: all stations, one station or the stations of a group that a user may see.
    /// </summary>
    public interface ISoftware
    {
        List<InfoOS> ListOS();

        List<InfoOS> ListOSbyStation(int stationId);

        List<InfoOS> ListOSbyGroup(int groupId, int userId);

        List<InfoServices> ListServices();

        List<InfoServices> ListServicesbyStation(int stationId);

        List<InfoServices> ListServicesbyGroup(int groupId, int userId);

        List<InfoSoftwareList> ListSoftwareList();

        List<InfoSoftwareList> ListSoftwareListbyStation(int stationId);

        List<InfoSoftwareList> ListSoftwareListbyGroup(int groupId, int userId);

        List<InfoSoftwareList> ListSoftwareDetached();

        List<InfoSoftwareSummary1> ListSoftwaresummary1();

        List<InfoSoftwareSummary1> ListSoftwaresummary1byGroup(int groupId, int userId);

        List<InfoSoftwareSummary2> ListSoftwaresummary2();

        List<InfoSoftwareSummary2> ListSoftwaresummary2byGroup(int groupId, int userId);

        List<InfoSoftwareList> ListSoftwareName();

        List<InfoSoftwareList> ListSoftwareNamebyGroup(int groupId, int userId);

        List<InfoSoftwareList> ListSoftwareListCustomize(string filterStations, string filterSoftware);

        List<InfoSoftwareList> ListSoftwareListPrograms();

        List<InfoSoftwareList> ListSoftwareListProgramsbyStation(int stationId);

        List<InfoSoftwareList> ListSoftwareListProgramsbyGroup(int groupId, int userId);

        List<InfoSoftwareList> ListSoftwareListUpdates();

        List<InfoSoftwareList> ListSoftwareListUpdatesbyStation(int stationId);

        List<InfoSoftwareList> ListSoftwareListUpdatesbyGroup(int groupId, int userId);

        List<InfoRegisteredSoftware> ListRegisteredSoftware();

        List<InfoRegisteredSoftware> ListRegisteredSoftwarebyStation(int stationId);

        List<InfoRegisteredSoftware> ListRegisteredSoftwarebyGroup(int groupId, int userId);

        List<InfoFiles> ListMusicFiles();

        List<InfoFiles> ListMusicFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListMusicFilesbyStation(int stationId);

        List<InfoSummaryFiles> ListSummary1MusicFiles();

        List<InfoSummaryFiles> ListSummary1MusicFilesbyGroup(int groupId, int userId);

        List<InfoSummaryFiles> ListSummary2MusicFiles();

        List<InfoSummaryFiles> ListSummary2MusicFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListMultiMediaFiles();

        List<InfoFiles> ListMultiMediaFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListMultiMediaFilesbyStation(int stationId);

        List<InfoSummaryFiles> ListSummary1MultiMediaFiles();

        List<InfoSummaryFiles> ListSummary1MultiMediaFilesbyGroup(int groupId, int userId);

        List<InfoSummaryFiles> ListSummary2MultiMediaFiles();

        List<InfoSummaryFiles> ListSummary2MultiMediaFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListGraphicFiles();

        List<InfoFiles> ListGraphicFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListGraphicFilesbyStation(int stationId);

        List<InfoSummaryFiles> ListSummary1GraphicFiles();

        List<InfoSummaryFiles> ListSummary1GraphicFilesbyGroup(int groupId, int userId);

        List<InfoSummaryFiles> ListSummary2GraphicFiles();

        List<InfoSummaryFiles> ListSummary2GraphicFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListDocumentFiles();

        List<InfoFiles> ListDocumentFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListDocumentFilesbyStation(int stationId);

        List<InfoSummaryFiles> ListSummary1DocumentFiles();

        List<InfoSummaryFiles> ListSummary1DocumentFilesbyGroup(int groupId, int userId);

        List<InfoSummaryFiles> ListSummary2DocumentFiles();

        List<InfoSummaryFiles> ListSummary2DocumentFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListSystemFiles();

        List<InfoFiles> ListSystemFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListSystemFilesbyStation(int stationId);

        List<InfoSummaryFiles> ListSummary1SystemFiles();

        List<InfoSummaryFiles> ListSummary1SystemFilesbyGroup(int groupId, int userId);

        List<InfoSummaryFiles> ListSummary2SystemFiles();

        List<InfoSummaryFiles> ListSummary2SystemFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListOtherFiles();

        List<InfoFiles> ListOtherFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListOtherFilesbyStation(int stationId);

        List<InfoSummaryFiles> ListSummary1OtherFiles();

        List<InfoSummaryFiles> ListSummary1OtherFilesbyGroup(int groupId, int userId);

        List<InfoSummaryFiles> ListSummary2OtherFiles();

        List<InfoSummaryFiles> ListSummary2OtherFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListSourceFiles();

        List<InfoFiles> ListSourceFilesbyGroup(int groupId, int userId);

        List<InfoFiles> ListSourceFilesbyStation(int stationId);

        List<InfoSummaryFiles> ListSummary1SourceFiles();

        List<InfoSummaryFiles> ListSummary1SourceFilesbyGroup(int groupId, int userId);

        List<InfoSummaryFiles> ListSummary2SourceFiles();

        List<InfoSummaryFiles> ListSummary2SourceFilesbyGroup(int groupId, int userId);

        List<InfoUnitMapping> ListUnitMapping();

        List<InfoUnitMapping> ListUnitMappingbyStation(int stationId);

        List<InfoUnitMapping> ListUnitMappingbyGroup(int groupId, int userId);

        List<InfoSharedResource> ListSharedResource();

        List<InfoSharedResource> ListSharedResourcebyStation(int stationId);

        List<InfoSharedResource> ListSharedResourcebyGroup(int groupId, int userId);

        List<InfoPermitSharedResource> ListPermitBySharedResource(int stationId, string resourceName);

        List<InfoRunCommands> ListRunCommands();

        List<InfoRunCommands> ListRunCommandsbyStation(int stationId);

        List<InfoRunCommands> ListRunCommandsbyGroup(int groupId, int userId);

        bool DeleteSoftware(int softwareId);

        bool UpdateCustomSoftware(int softwareId, int pcId, string uninstallString);

        List<InfoSoftwareList> ListSoftware();

        List<InfoSoftwareList> ListSoftwareListbyGroupUpdate(int groupId, int userId);

        List<InfoSoftwareList> ListSoftwareUpdate();

        List<InfoSoftwareList> ListSoftwareListbyGroupUser(int groupId, int userId);
    }
}
