using System.Collections.Generic;
using Renlaza.Common.Entities;

namespace Renlaza.Common.Interfaces
{
    /// <summary>
    /// Settings by id.
    /// </summary>
    public interface ISetting
    {
        SettingInfo Get(int id);

        bool Update(SettingInfo item);

        /// <summary>
        /// A TCP port setting; its Value holds the port number.
        /// </summary>
        SettingInfo GetTcp(int id);
    }

    /// <summary>
    /// Catalogs (value lists) by table name.
    /// </summary>
    public interface ICatalogs
    {
        CatalogInfo GetObject(string description, string id);

        List<CatalogInfo> List(string description);

        int Add(string description, CatalogInfo item);

        bool Delete(string description, string value);

        bool Update(string description, CatalogInfo item);
    }
}
