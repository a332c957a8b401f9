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
    /// Rules of the Hardware module (IHardware) over the database.
    /// </summary>
    public class Hardware : IHardware
    {
        private readonly Database db;

        public Hardware(Database db)
        {
            this.db = db;
        }

        #region IHardware
        public List<InfoBios> ListBios()
        {
            throw new NotImplementedException();
        }

        public List<InfoBios> ListBiosbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoBios> ListBiosbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoMemory> ListMemory()
        {
            throw new NotImplementedException();
        }

        public List<InfoMemory> ListMemorybyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoMemory> ListMemorybyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoBoardSlots> ListBoardSlots()
        {
            throw new NotImplementedException();
        }

        public List<InfoBoardSlots> ListBoardSlotsbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoBoardSlots> ListBoardSlotsbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoMemorySlots> ListMemorySlots()
        {
            throw new NotImplementedException();
        }

        public List<InfoMemorySlots> ListMemorySlotsbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoMemorySlots> ListMemorySlotsbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoProcessor> ListProcessor()
        {
            throw new NotImplementedException();
        }

        public List<InfoProcessor> ListProcessorbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoProcessor> ListProcessorbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public InfoProcessor GetProcessorbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoVideo> ListVideo()
        {
            throw new NotImplementedException();
        }

        public List<InfoVideo> ListVideobyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoVideo> ListVideobyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoPhysicalDisks> ListPhysicalDisks()
        {
            throw new NotImplementedException();
        }

        public List<InfoPhysicalDisks> ListPhysicalDisksbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoPhysicalDisks> ListPhysicalDisksbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoLogicalDisks> ListLogicalDisks()
        {
            throw new NotImplementedException();
        }

        public List<InfoLogicalDisks> ListLogicalDisksbyStation(int stationId, int id_disk)
        {
            throw new NotImplementedException();
        }

        public List<InfoLogicalDisks> ListLogicalDisksbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoMonitor> ListMonitor()
        {
            throw new NotImplementedException();
        }

        public List<InfoMonitor> ListMonitorbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoMonitor> ListMonitorbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoNetwork> ListNetwork()
        {
            throw new NotImplementedException();
        }

        public List<InfoNetwork> ListNetworkbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoNetwork> ListNetworkbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoHardwareList> ListHardwareList()
        {
            throw new NotImplementedException();
        }

        public List<InfoHardwareList> ListHardwareListbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoHardwareList> ListHardwareListbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoHardwareList> ListHardwareDetached()
        {
            throw new NotImplementedException();
        }

        public List<InfoHardwareList> ListHardwareType()
        {
            throw new NotImplementedException();
        }

        public List<InfoHardwareList> ListHardwareTypebyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoHardwareList> ListHardwareListCustomize(string filterStations, string filterType)
        {
            throw new NotImplementedException();
        }

        public List<InfoNetworkPrinters> ListNetworkPrinters()
        {
            throw new NotImplementedException();
        }

        public List<InfoNetworkPrinters> ListNetworkPrintersbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoNetworkPrinters> ListNetworkPrintersbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoKeyboard> ListKeyboard()
        {
            throw new NotImplementedException();
        }

        public List<InfoKeyboard> ListKeyboardbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoKeyboard> ListKeyboardbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSetupInformation> ListSetupInformation()
        {
            throw new NotImplementedException();
        }

        public List<InfoSetupInformation> ListSetupInformationbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoSetupInformation> ListSetupInformationbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public bool DeleteHardware(int hardwareId)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
