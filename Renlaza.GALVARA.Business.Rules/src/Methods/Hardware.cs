using System.Collections.Generic;
using System.Linq;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Hardware module (IHardware) over the database.
    /// </summary>
    public class Hardware : Module, IHardware
    {
        /// <summary>
        /// The hardware types of the listed stations.
        /// </summary>
        private static readonly string Types = "select distinct type from (" + Inventory.Of("hardwarelist") + ") r order by type";

        public Hardware(Database db) : base(db)
        {
        }

        #region IHardware
        public List<InfoBios> ListBios()
        {
            return db.Rows<InfoBios>(Inventory.Of("bios"), "true");
        }

        public List<InfoBios> ListBiosbyStation(int stationId)
        {
            return db.Rows<InfoBios>(Inventory.Of("bios"), Inventory.ByStation, stationId);
        }

        public List<InfoBios> ListBiosbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoBios>(Inventory.Of("bios"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoMemory> ListMemory()
        {
            return db.Rows<InfoMemory>(Inventory.Of("memory"), "true");
        }

        public List<InfoMemory> ListMemorybyStation(int stationId)
        {
            return db.Rows<InfoMemory>(Inventory.Of("memory"), Inventory.ByStation, stationId);
        }

        public List<InfoMemory> ListMemorybyGroup(int groupId, int userId)
        {
            return db.Rows<InfoMemory>(Inventory.Of("memory"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoBoardSlots> ListBoardSlots()
        {
            return db.Rows<InfoBoardSlots>(Inventory.Of("boardslots"), "true");
        }

        public List<InfoBoardSlots> ListBoardSlotsbyStation(int stationId)
        {
            return db.Rows<InfoBoardSlots>(Inventory.Of("boardslots"), Inventory.ByStation, stationId);
        }

        public List<InfoBoardSlots> ListBoardSlotsbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoBoardSlots>(Inventory.Of("boardslots"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoMemorySlots> ListMemorySlots()
        {
            return db.Rows<InfoMemorySlots>(Inventory.Of("memoryslots"), "true");
        }

        public List<InfoMemorySlots> ListMemorySlotsbyStation(int stationId)
        {
            return db.Rows<InfoMemorySlots>(Inventory.Of("memoryslots"), Inventory.ByStation, stationId);
        }

        public List<InfoMemorySlots> ListMemorySlotsbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoMemorySlots>(Inventory.Of("memoryslots"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoProcessor> ListProcessor()
        {
            return db.Rows<InfoProcessor>(Inventory.Of("processor"), "true");
        }

        public List<InfoProcessor> ListProcessorbyStation(int stationId)
        {
            return db.Rows<InfoProcessor>(Inventory.Of("processor"), Inventory.ByStation, stationId);
        }

        public List<InfoProcessor> ListProcessorbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoProcessor>(Inventory.Of("processor"), Inventory.ByGroup, groupId, userId);
        }

        public InfoProcessor GetProcessorbyStation(int stationId)
        {
            return ListProcessorbyStation(stationId).FirstOrDefault();
        }

        public List<InfoVideo> ListVideo()
        {
            return db.Rows<InfoVideo>(Inventory.Of("video"), "true");
        }

        public List<InfoVideo> ListVideobyStation(int stationId)
        {
            return db.Rows<InfoVideo>(Inventory.Of("video"), Inventory.ByStation, stationId);
        }

        public List<InfoVideo> ListVideobyGroup(int groupId, int userId)
        {
            return db.Rows<InfoVideo>(Inventory.Of("video"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoPhysicalDisks> ListPhysicalDisks()
        {
            return db.Rows<InfoPhysicalDisks>(Inventory.Of("physicaldisks"), "true");
        }

        public List<InfoPhysicalDisks> ListPhysicalDisksbyStation(int stationId)
        {
            return db.Rows<InfoPhysicalDisks>(Inventory.Of("physicaldisks"), Inventory.ByStation, stationId);
        }

        public List<InfoPhysicalDisks> ListPhysicalDisksbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoPhysicalDisks>(Inventory.Of("physicaldisks"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoLogicalDisks> ListLogicalDisks()
        {
            return db.Rows<InfoLogicalDisks>(Inventory.Of("logicaldisks"), "true");
        }

        public List<InfoLogicalDisks> ListLogicalDisksbyStation(int stationId, int id_disk)
        {
            return db.Rows<InfoLogicalDisks>(Inventory.Of("logicaldisks"), "pcid = @p0 and (@p1 = 0 or iddisk = @p1)", stationId, id_disk);
        }

        public List<InfoLogicalDisks> ListLogicalDisksbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoLogicalDisks>(Inventory.Of("logicaldisks"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoMonitor> ListMonitor()
        {
            return db.Rows<InfoMonitor>(Inventory.Of("monitor"), "true");
        }

        public List<InfoMonitor> ListMonitorbyStation(int stationId)
        {
            return db.Rows<InfoMonitor>(Inventory.Of("monitor"), Inventory.ByStation, stationId);
        }

        public List<InfoMonitor> ListMonitorbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoMonitor>(Inventory.Of("monitor"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoNetwork> ListNetwork()
        {
            return db.Rows<InfoNetwork>(Inventory.Of("network"), "true");
        }

        public List<InfoNetwork> ListNetworkbyStation(int stationId)
        {
            return db.Rows<InfoNetwork>(Inventory.Of("network"), Inventory.ByStation, stationId);
        }

        public List<InfoNetwork> ListNetworkbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoNetwork>(Inventory.Of("network"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoHardwareList> ListHardwareList()
        {
            return db.Rows<InfoHardwareList>(Inventory.Of("hardwarelist"), "true");
        }

        public List<InfoHardwareList> ListHardwareListbyStation(int stationId)
        {
            return db.Rows<InfoHardwareList>(Inventory.Of("hardwarelist"), Inventory.ByStation, stationId);
        }

        public List<InfoHardwareList> ListHardwareListbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoHardwareList>(Inventory.Of("hardwarelist"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoHardwareList> ListHardwareDetached()
        {
            return db.List<InfoHardwareList>("select id, type, name, manufacturer from hardwarelist where pcid is null order by id");
        }

        public List<InfoHardwareList> ListHardwareType()
        {
            return db.Rows<InfoHardwareList>(Types, "true");
        }

        public List<InfoHardwareList> ListHardwareTypebyGroup(int groupId, int userId)
        {
            return db.Rows<InfoHardwareList>(Types, Inventory.ByGroup, groupId, userId);
        }

        public List<InfoHardwareList> ListHardwareListCustomize(string filterStations, string filterType)
        {
            return db.Rows<InfoHardwareList>(Inventory.Of("hardwarelist"), Inventory.InStations + " and (@p1 = '' or type = any(string_to_array(@p1, ',')))", filterStations ?? "", filterType ?? "");
        }

        public List<InfoNetworkPrinters> ListNetworkPrinters()
        {
            return db.Rows<InfoNetworkPrinters>(Inventory.Of("networkprinters"), "true");
        }

        public List<InfoNetworkPrinters> ListNetworkPrintersbyStation(int stationId)
        {
            return db.Rows<InfoNetworkPrinters>(Inventory.Of("networkprinters"), Inventory.ByStation, stationId);
        }

        public List<InfoNetworkPrinters> ListNetworkPrintersbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoNetworkPrinters>(Inventory.Of("networkprinters"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoKeyboard> ListKeyboard()
        {
            return db.Rows<InfoKeyboard>(Inventory.Of("keyboard"), "true");
        }

        public List<InfoKeyboard> ListKeyboardbyStation(int stationId)
        {
            return db.Rows<InfoKeyboard>(Inventory.Of("keyboard"), Inventory.ByStation, stationId);
        }

        public List<InfoKeyboard> ListKeyboardbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoKeyboard>(Inventory.Of("keyboard"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoSetupInformation> ListSetupInformation()
        {
            return db.Rows<InfoSetupInformation>(Inventory.Of("setupinformation"), "true");
        }

        public List<InfoSetupInformation> ListSetupInformationbyStation(int stationId)
        {
            return db.Rows<InfoSetupInformation>(Inventory.Of("setupinformation"), Inventory.ByStation, stationId);
        }

        public List<InfoSetupInformation> ListSetupInformationbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoSetupInformation>(Inventory.Of("setupinformation"), Inventory.ByGroup, groupId, userId);
        }

        public bool DeleteHardware(int hardwareId)
        {
            return db.Execute("delete from hardwarelist where id = @p0", hardwareId) > 0;
        }
        #endregion
    }
}
