using System;

namespace Renlaza.Common.Entities
{
    /// <summary>
    /// An item of a catalog (value list): its code in Value and its text in Additional.
    /// </summary>
    [Serializable]
    public class CatalogInfo
    {
        public int Id { get; set; }
        public string Value { get; set; }
        public string Additional { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// A setting by id.
    /// </summary>
    [Serializable]
    public class SettingInfo
    {
        public int Id { get; set; }
        public string Value { get; set; }
    }
}
