using System;
using System.Collections.Generic;
using Renlaza.GALVARA.Common.Entities;

namespace Renlaza.GALVARA.Common.Interfaces
{
    /// <summary>
    /// Inventory changes (alarms).
    /// </summary>
    public interface IChange
    {
        List<InfoAlarms> ListAlarms();

        List<InfoAlarms> ListAlarmsbyGroup(int groupId, int userId);

        List<InfoAlarms> ListStationAlarmGenerated();

        List<InfoAlarms> ListStationAlarmGeneratedbyGroup(int groupId, int userId);

        List<InfoAlarms> ListCategoryAlarmGenerated();

        List<InfoAlarms> ListCategoryAlarmGeneratedbyGroup(int groupId, int userId);

        List<InfoAlarms> ListAlarmGenerated();

        List<InfoAlarms> ListAlarmGeneratedbyGroup(int groupId, int userId);

        List<InfoAlarms> ListAlarmGeneratedbyStation(int stationId);

        List<InfoAlarms> ListAlarmSummarybyStation(int stationId);

        List<InfoAlarms> ListAlarmsbyId(int changeId);

        bool UpdateAlarmComment(int changeId, string comments);

        bool UpdateAlarmMark(int changeId, int changeMark);

        bool UpdateAlarmRead(int changeId, int changeRead);

        bool Delete();

        bool DeletebyId(int changeId);

        bool DeleteAlarmbyStation(int stationId);

        bool DeleteAlarmbyCategory(string category);

        bool DeleteAlarmDate(DateTime dateInitial, DateTime dateEnd);
    }
}
