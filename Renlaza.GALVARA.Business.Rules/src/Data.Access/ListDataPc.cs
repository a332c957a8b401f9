using System;
using System.Collections.Generic;
using System.Linq;
using Renlaza.GALVARA.Common.Entities;

namespace Renlaza.GALVARA.Data.Access
{
    /// <summary>
    /// Pages of the inventory sections of the console, and each user's column configuration.
    /// </summary>
    public class ListDataPc
    {
        private readonly Database db = new Database();

        /// <summary>
        /// The sections that are not a table's rows.
        /// </summary>
        private static readonly Dictionary<string, string> Sections = new Dictionary<string, string>
        {
            { "stations", "select distinct on (rowid) pcid as rowid, pcid, pcname, levelfilter, pcaliasname, username, assetdate, "
                + "(select min(ipaddress) from ipmacaddress i where i.pcid = system.pcid) as ipaddress from system join stationgroup using (pcid) where {0} order by rowid" },
            { "softwarelist", Inventory.Software },
            { "softwaredetached", Inventory.SoftwareDetached },
            { "softwarebystation", Inventory.SoftwareByStation },
            { "softwarebyname", Inventory.SoftwareByName },
            { "additionaldata", Inventory.Of("additionaldata", "pcid") }
        };

        /// <summary>
        /// Rows firstRow (1-based) to lastRow (exclusive) of a section (its table, or stations, softwarelist,
        /// softwaredetached, softwarebystation, softwarebyname) under an SQL condition, with a text that any of
        /// a row's text columns holds, ordered by orderField when the rows have it (else by pcid).
        /// </summary>
        public List<T> List<T>(string section, int firstRow, int lastRow, string condition, string search, string orderField, out int totalRows) where T : new()
        {
            string rows;
            return Page<T>(Sections.TryGetValue(section, out rows) ? rows : Inventory.Of(section), firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        /// <summary>
        /// As List, for the files of one category (null or empty: all).
        /// </summary>
        public List<InfoFiles> ListFiles(int firstRow, int lastRow, string condition, string search, string orderField, out int totalRows, string category)
        {
            return string.IsNullOrEmpty(category) ? List<InfoFiles>("files", firstRow, lastRow, condition, search, orderField, out totalRows)
                : Page<InfoFiles>(Inventory.Of("files"), firstRow, lastRow, "(" + condition + ") and category = @p3", search, orderField, out totalRows, category);
        }

        /// <summary>
        /// Saves a value of a user's configuration of a section's field (whether its column is shown).
        /// </summary>
        public void UpdateConfigFrontEnd(int userId, int tableId, int fieldId, int valueType, int value)
        {
            db.Execute("insert into configfrontend (userid, tableid, fieldid, valuetype, value) values (@p0, @p1, @p2, @p3, @p4) "
                + "on conflict (userid, tableid, fieldid) do update set valuetype = @p3, value = @p4", userId, tableId, fieldId, valueType, value);
        }

        /// <summary>
        /// A user's configuration of a section's fields: the value of each field id saved.
        /// </summary>
        public Dictionary<int, int> ListConfigFrontEnd(int userId, int tableId)
        {
            return db.List<FieldValue>("select fieldid, value from configfrontend where userid = @p0 and tableid = @p1", userId, tableId)
                .ToDictionary(field => field.FieldId, field => field.Value);
        }

        private List<T> Page<T>(string rows, int firstRow, int lastRow, string condition, string search, string orderField, out int totalRows, params object[] values) where T : new()
        {
            var columns = typeof(T).GetProperties();
            string order = columns.Any(p => p.Name.Equals(orderField, StringComparison.OrdinalIgnoreCase)) ? orderField : columns.Any(p => p.Name == "Pcid") ? "pcid" : "1";
            string textColumns = string.Join(", ", columns.Where(p => p.PropertyType == typeof(string)).Select(p => p.Name));
            string sql = "select * from (" + string.Format(rows, "(" + condition + ")") + ") s where strpos(lower(concat_ws(' ', " + textColumns + ")), lower(@p0)) > 0";
            var all = new List<object> { search ?? "", Math.Max(lastRow - firstRow, 0), Math.Max(firstRow - 1, 0) };
            all.AddRange(values);
            totalRows = Convert.ToInt32(db.Scalar("select count(*) from (" + sql + ") c", all.ToArray()));
            // ties ordered by the rows' first columns (their key), so that pages do not overlap
            return db.List<T>(sql + " order by " + order + ", 1, 2 limit @p1 offset @p2", all.ToArray());
        }

        private class FieldValue
        {
            public int FieldId { get; set; }
            public int Value { get; set; }
        }
    }
}
