using System;

namespace Renlaza.Common.Entities
{
    /// <summary>
    /// A station as the station search lists it.
    /// </summary>
    [Serializable]
    public class StationInfo
    {
        /// <summary>
        /// The station's id (pcid).
        /// </summary>
        public int Id { get; set; }
        public string Computername { get; set; }
        public string Pcaliasname { get; set; }
        public string Username { get; set; }
        public string Ipaddress { get; set; }

        /// <summary>
        /// When the station was first loaded.
        /// </summary>
        public DateTime LoadingDate { get; set; }

        /// <summary>
        /// The date of its last inventory.
        /// </summary>
        public DateTime AssetDate { get; set; }
    }

    /// <summary>
    /// A group of stations (a node of the group tree).
    /// </summary>
    [Serializable]
    public class AgrupationInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// The parent group's id (0 for a root group).
        /// </summary>
        public int ParentId { get; set; }
    }
}
