using System;

namespace Renlaza.GALVARA.Common.Entities
{
    /// <summary>
    /// A station's BIOS.
    /// </summary>
    [Serializable]
    public class InfoBios : InfoStationRow
    {
        public string Manufacturer { get; set; }
        public string Version { get; set; }
        public string Serialnumber { get; set; }
        public string Releasedate { get; set; }
    }

    /// <summary>
    /// A station's memory (MB).
    /// </summary>
    [Serializable]
    public class InfoMemory : InfoStationRow
    {
        public int Totalmemory { get; set; }
        public int Availablememory { get; set; }
        public int Virtualmemory { get; set; }
    }

    /// <summary>
    /// A slot of a station's main board.
    /// </summary>
    [Serializable]
    public class InfoBoardSlots : InfoStationRow
    {
        public string Slotname { get; set; }
        public string Slottype { get; set; }
        public string Status { get; set; }
    }

    /// <summary>
    /// A memory slot of a station.
    /// </summary>
    [Serializable]
    public class InfoMemorySlots : InfoStationRow
    {
        public string Slotname { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// MB.
        /// </summary>
        public int Capacity { get; set; }
    }

    /// <summary>
    /// A processor of a station.
    /// </summary>
    [Serializable]
    public class InfoProcessor : InfoStationRow
    {
        public string Name { get; set; }
        public string Manufacturer { get; set; }

        /// <summary>
        /// MHz.
        /// </summary>
        public int Speed { get; set; }
        public int Cores { get; set; }
    }

    /// <summary>
    /// A video adapter of a station.
    /// </summary>
    [Serializable]
    public class InfoVideo : InfoStationRow
    {
        public string Name { get; set; }

        /// <summary>
        /// MB.
        /// </summary>
        public int Memory { get; set; }
        public string Resolution { get; set; }
        public string Driverversion { get; set; }
    }

    /// <summary>
    /// A physical disk of a station.
    /// </summary>
    [Serializable]
    public class InfoPhysicalDisks : InfoStationRow
    {
        /// <summary>
        /// The disk's id (logical disks refer to it).
        /// </summary>
        public int Id { get; set; }
        public string Model { get; set; }
        public string Interfacetype { get; set; }
        public string Serialnumber { get; set; }

        /// <summary>
        /// GB.
        /// </summary>
        public int Size { get; set; }
    }

    /// <summary>
    /// A logical disk of a station.
    /// </summary>
    [Serializable]
    public class InfoLogicalDisks : InfoStationRow
    {
        /// <summary>
        /// The physical disk it is on.
        /// </summary>
        public int Iddisk { get; set; }
        public string Drive { get; set; }
        public string Filesystem { get; set; }

        /// <summary>
        /// MB.
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// MB.
        /// </summary>
        public int Freespace { get; set; }
    }

    /// <summary>
    /// A monitor of a station.
    /// </summary>
    [Serializable]
    public class InfoMonitor : InfoStationRow
    {
        public string Name { get; set; }
        public string Manufacturer { get; set; }
        public string Serialnumber { get; set; }
    }

    /// <summary>
    /// A network adapter of a station.
    /// </summary>
    [Serializable]
    public class InfoNetwork : InfoStationRow
    {
        public string Description { get; set; }
        public string Ipaddress { get; set; }
        public string Netmask { get; set; }
        public string Gateway { get; set; }
        public string Macaddress { get; set; }
    }

    /// <summary>
    /// A hardware item of a station.
    /// </summary>
    [Serializable]
    public class InfoHardwareList : InfoStationRow
    {
        /// <summary>
        /// The hardware item's id.
        /// </summary>
        public int Id { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public string Manufacturer { get; set; }
    }

    /// <summary>
    /// A printer of a station.
    /// </summary>
    [Serializable]
    public class InfoNetworkPrinters : InfoStationRow
    {
        public string Name { get; set; }
        public string Port { get; set; }
        public string Driver { get; set; }
    }

    /// <summary>
    /// A keyboard of a station.
    /// </summary>
    [Serializable]
    public class InfoKeyboard : InfoStationRow
    {
        public string Name { get; set; }
        public string Layout { get; set; }
    }

    /// <summary>
    /// A station's system (set-up) information.
    /// </summary>
    [Serializable]
    public class InfoSetupInformation : InfoStationRow
    {
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string Serialnumber { get; set; }
        public string Systemtype { get; set; }
    }
}
