using System.Collections.Generic;
using Renlaza.GALVARA.Common.Entities;

namespace Renlaza.GALVARA.Common.Interfaces
{
    /// <summary>
    /// Hardware inventory: all stations, one station or the stations of a group that a user may see.
    /// </summary>
    public interface IHardware
    {
        List<InfoBios> ListBios();

        List<InfoBios> ListBiosbyStation(int stationId);

        List<InfoBios> ListBiosbyGroup(int groupId, int userId);

        List<InfoMemory> ListMemory();

        List<InfoMemory> ListMemorybyStation(int stationId);

        List<InfoMemory> ListMemorybyGroup(int groupId, int userId);

        List<InfoBoardSlots> ListBoardSlots();

        List<InfoBoardSlots> ListBoardSlotsbyStation(int stationId);

        List<InfoBoardSlots> ListBoardSlotsbyGroup(int groupId, int userId);

        List<InfoMemorySlots> ListMemorySlots();

        List<InfoMemorySlots> ListMemorySlotsbyStation(int stationId);

        List<InfoMemorySlots> ListMemorySlotsbyGroup(int groupId, int userId);

        List<InfoProcessor> ListProcessor();

        List<InfoProcessor> ListProcessorbyStation(int stationId);

        List<InfoProcessor> ListProcessorbyGroup(int groupId, int userId);

        InfoProcessor GetProcessorbyStation(int stationId);

        List<InfoVideo> ListVideo();

        List<InfoVideo> ListVideobyStation(int stationId);

        List<InfoVideo> ListVideobyGroup(int groupId, int userId);

        List<InfoPhysicalDisks> ListPhysicalDisks();

        List<InfoPhysicalDisks> ListPhysicalDisksbyStation(int stationId);

        List<InfoPhysicalDisks> ListPhysicalDisksbyGroup(int groupId, int userId);

        List<InfoLogicalDisks> ListLogicalDisks();

        List<InfoLogicalDisks> ListLogicalDisksbyStation(int stationId, int id_disk);

        List<InfoLogicalDisks> ListLogicalDisksbyGroup(int groupId, int userId);

        List<InfoMonitor> ListMonitor();

        List<InfoMonitor> ListMonitorbyStation(int stationId);

        List<InfoMonitor> ListMonitorbyGroup(int groupId, int userId);

        List<InfoNetwork> ListNetwork();

        List<InfoNetwork> ListNetworkbyStation(int stationId);

        List<InfoNetwork> ListNetworkbyGroup(int groupId, int userId);

        List<InfoHardwareList> ListHardwareList();

        List<InfoHardwareList> ListHardwareListbyStation(int stationId);

        List<InfoHardwareList> ListHardwareListbyGroup(int groupId, int userId);

        List<InfoHardwareList> ListHardwareDetached();

        List<InfoHardwareList> ListHardwareType();

        List<InfoHardwareList> ListHardwareTypebyGroup(int groupId, int userId);

        List<InfoHardwareList> ListHardwareListCustomize(string filterStations, string filterType);

        List<InfoNetworkPrinters> ListNetworkPrinters();

        List<InfoNetworkPrinters> ListNetworkPrintersbyStation(int stationId);

        List<InfoNetworkPrinters> ListNetworkPrintersbyGroup(int groupId, int userId);

        List<InfoKeyboard> ListKeyboard();

        List<InfoKeyboard> ListKeyboardbyStation(int stationId);

        List<InfoKeyboard> ListKeyboardbyGroup(int groupId, int userId);

        List<InfoSetupInformation> ListSetupInformation();

        List<InfoSetupInformation> ListSetupInformationbyStation(int stationId);

        List<InfoSetupInformation> ListSetupInformationbyGroup(int groupId, int userId);

        bool DeleteHardware(int hardwareId);
    }
}
