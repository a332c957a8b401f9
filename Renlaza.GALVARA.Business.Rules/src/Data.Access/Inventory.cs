using System.Collections.Generic;

namespace Renlaza.GALVARA.Data.Access
{
    /// <summary>
    /// The rows of the inventory sections. A section's rows are an SQL template whose {0} takes the
    /// condition on its row (pcid, levelfilter, pcname and the entity's columns); a station listed
    /// under several groups gives each of its rows once.
    /// </summary>
    internal static class Inventory
    {
        /// <summary>
        /// Condition: the rows of station @p0.
        /// </summary>
        public const string ByStation = "pcid = @p0";

        /// <summary>
        /// Condition: the rows listed under group @p0 (-2: all), when user @p1 may see that group.
        /// </summary>
        public const string ByGroup = "(levelfilter = @p0 or @p0 = -2) and @p0 in (select id from useragrupation where userid = @p1)";

        /// <summary>
        /// Condition: the rows of the stations listed in @p0 (pcids separated by commas; empty: all).
        /// </summary>
        public const string InStations = "(@p0 = '' or pcid = any(string_to_array(@p0, ',')::int[]))";

        /// <summary>
        /// Software installed on the stations.
        /// </summary>
        public const string Software = "select distinct on (rowid) l.id as rowid, pcid, pcname, levelfilter, system.pcaliasname, swid as id, name, version, publisher, uninstaller, type "
            + "from softwarelist l join software using (swid) join stationgroup using (pcid) join system using (pcid) where {0} order by rowid";

        /// <summary>
        /// Software that no station has.
        /// </summary>
        public const string SoftwareDetached = "select swid as rowid, 0 as pcid, '' as pcname, swid as id, name, version, publisher, uninstaller from software w "
            + "where not exists (select 1 from softwarelist l where l.swid = w.swid) and {0} order by rowid";

        /// <summary>
        /// How many software each station has.
        /// </summary>
        public const string SoftwareByStation = "select pcid, pcname, pcaliasname, count(*) as total from (" + Software + ") r group by pcid, pcname, pcaliasname order by pcid";

        /// <summary>
        /// How many stations have each software.
        /// </summary>
        public const string SoftwareByName = "select name as swname, publisher, count(distinct pcid) as total from (" + Software + ") r group by name, publisher order by swname";

        /// <summary>
        /// The rows of a section table, ordered by its key.
        /// </summary>
        public static string Of(string table, string key = "id")
        {
            return "select distinct on (rowid) t." + key + " as rowid, * from " + table + " t join stationgroup using (pcid) where {0} order by rowid";
        }

        /// <summary>
        /// Rows of a section under a condition (values @p0 …).
        /// </summary>
        public static List<T> Rows<T>(this Database db, string rows, string condition, params object[] values) where T : new()
        {
            return db.List<T>(string.Format(rows, "(" + condition + ")"), values);
        }
    }
}
