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
    /// Rules of the Change module (IChange) over the database.
    /// </summary>
    public class Change : IChange
    {
        private readonly Database db;

        public Change(Database db)
        {
            this.db = db;
        }

        #region IChange
        public List<InfoAlarms> ListAlarms()
        {
            throw new NotImplementedException();
        }

        public List<InfoAlarms> ListAlarmsbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoAlarms> ListStationAlarmGenerated()
        {
            throw new NotImplementedException();
        }

        public List<InfoAlarms> ListStationAlarmGeneratedbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoAlarms> ListCategoryAlarmGenerated()
        {
            throw new NotImplementedException();
        }

        public List<InfoAlarms> ListCategoryAlarmGeneratedbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoAlarms> ListAlarmGenerated()
        {
            throw new NotImplementedException();
        }

        public List<InfoAlarms> ListAlarmGeneratedbyGroup(int groupId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<InfoAlarms> ListAlarmGeneratedbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoAlarms> ListAlarmSummarybyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public List<InfoAlarms> ListAlarmsbyId(int changeId)
        {
            throw new NotImplementedException();
        }

        public bool UpdateAlarmComment(int changeId, string comments)
        {
            throw new NotImplementedException();
        }

        public bool UpdateAlarmMark(int changeId, int changeMark)
        {
            throw new NotImplementedException();
        }

        public bool UpdateAlarmRead(int changeId, int changeRead)
        {
            throw new NotImplementedException();
        }

        public bool Delete()
        {
            throw new NotImplementedException();
        }

        public bool DeletebyId(int changeId)
        {
            throw new NotImplementedException();
        }

        public bool DeleteAlarmbyStation(int stationId)
        {
            throw new NotImplementedException();
        }

        public bool DeleteAlarmbyCategory(string category)
        {
            throw new NotImplementedException();
        }

        public bool DeleteAlarmDate(DateTime dateInitial, DateTime dateEnd)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
