using System;
using System.Collections.Generic;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Change module (IChange) over the database.
    /// </summary>
    public class Change : Module, IChange
    {
        /// <summary>
        /// Alarm reports: by station, by category, newest first.
        /// </summary>
        private static readonly string ByStation = Report("pcname, date desc"), ByCategory = Report("category, date desc"), ByDate = Report("date desc");

        /// <summary>
        /// The newest alarm of each category.
        /// </summary>
        private static readonly string LastByCategory = "select distinct on (category) * from (" + Inventory.Of("alarms") + ") r order by category, date desc";

        public Change(Database db) : base(db)
        {
        }

        #region IChange
        public List<InfoAlarms> ListAlarms()
        {
            return db.Rows<InfoAlarms>(Inventory.Of("alarms"), "true");
        }

        public List<InfoAlarms> ListAlarmsbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoAlarms>(Inventory.Of("alarms"), Inventory.ByGroup, groupId, userId);
        }

        public List<InfoAlarms> ListStationAlarmGenerated()
        {
            return db.Rows<InfoAlarms>(ByStation, "true");
        }

        public List<InfoAlarms> ListStationAlarmGeneratedbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoAlarms>(ByStation, Inventory.ByGroup, groupId, userId);
        }

        public List<InfoAlarms> ListCategoryAlarmGenerated()
        {
            return db.Rows<InfoAlarms>(ByCategory, "true");
        }

        public List<InfoAlarms> ListCategoryAlarmGeneratedbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoAlarms>(ByCategory, Inventory.ByGroup, groupId, userId);
        }

        public List<InfoAlarms> ListAlarmGenerated()
        {
            return db.Rows<InfoAlarms>(ByDate, "true");
        }

        public List<InfoAlarms> ListAlarmGeneratedbyGroup(int groupId, int userId)
        {
            return db.Rows<InfoAlarms>(ByDate, Inventory.ByGroup, groupId, userId);
        }

        public List<InfoAlarms> ListAlarmGeneratedbyStation(int stationId)
        {
            return db.Rows<InfoAlarms>(ByDate, Inventory.ByStation, stationId);
        }

        public List<InfoAlarms> ListAlarmSummarybyStation(int stationId)
        {
            return db.Rows<InfoAlarms>(LastByCategory, Inventory.ByStation, stationId);
        }

        public List<InfoAlarms> ListAlarmsbyId(int changeId)
        {
            return db.Rows<InfoAlarms>(Inventory.Of("alarms"), "id = @p0", changeId);
        }

        public bool UpdateAlarmComment(int changeId, string comments)
        {
            return db.Execute("update alarms set comments = @p1 where id = @p0", changeId, comments) > 0;
        }

        public bool UpdateAlarmMark(int changeId, int changeMark)
        {
            return db.Execute("update alarms set mark = @p1 where id = @p0", changeId, changeMark) > 0;
        }

        public bool UpdateAlarmRead(int changeId, int changeRead)
        {
            return db.Execute("update alarms set read = @p1 where id = @p0", changeId, changeRead) > 0;
        }

        public bool Delete()
        {
            return db.Execute("delete from alarms where mark = 0") > 0;
        }

        public bool DeletebyId(int changeId)
        {
            return db.Execute("delete from alarms where id = @p0", changeId) > 0;
        }

        public bool DeleteAlarmbyStation(int stationId)
        {
            return db.Execute("delete from alarms where pcid = @p0", stationId) > 0;
        }

        public bool DeleteAlarmbyCategory(string category)
        {
            return db.Execute("delete from alarms where category = @p0", category) > 0;
        }

        public bool DeleteAlarmDate(DateTime dateInitial, DateTime dateEnd)
        {
            return db.Execute("delete from alarms where date between @p0 and @p1", dateInitial, dateEnd) > 0;
        }
        #endregion

        private static string Report(string order)
        {
            return "select * from (" + Inventory.Of("alarms") + ") r order by " + order;
        }
    }
}
