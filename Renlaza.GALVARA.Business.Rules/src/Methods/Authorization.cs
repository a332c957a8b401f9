using System;
using System.Collections.Generic;
using Renlaza.Common;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Authorization module (IAuthorization) over the database.
    /// </summary>
    public class Authorization : Module, IAuthorization
    {
        public Authorization(Database db) : base(db)
        {
        }

        #region IAuthorization
        /// <summary>
        /// The actions that the user's profile allows in the application.
        /// </summary>
        public List<ActionInfo> GetUserActions(int applicationId, int userId)
        {
            return db.List<ActionInfo>("select a.id, a.name from action a "
                + "join profile_action pa on pa.applicationid = a.applicationid and pa.actionid = a.id "
                + "join user_profile up on up.profileid = pa.profileid where a.applicationid = @p0 and up.coduser = @p1 order by a.id",
                applicationId, userId);
        }

        public List<ProfileInfo> ListProfiles()
        {
            return db.List<ProfileInfo>("select id, name from profile order by name");
        }

        public ProfileInfo GetProfile(int profileId)
        {
            return db.Get<ProfileInfo>("select id, name from profile where id = @p0", profileId);
        }

        /// <summary>
        /// Profiles whose name holds the text, regardless of case.
        /// </summary>
        public List<ProfileInfo> SearchProfile(string search)
        {
            return db.List<ProfileInfo>("select id, name from profile where strpos(upper(name), upper(@p0)) > 0 order by name", search ?? "");
        }

        public void AuditAction(int applicationId, int userId, int actionId)
        {
            Log(false, applicationId, userId, new EventLogInfo { ActionID = actionId }, null);
        }

        public void AuditAction(int applicationId, int userId, int actionId, string hostName)
        {
            Log(false, applicationId, userId, new EventLogInfo { ActionID = actionId }, hostName);
        }

        /// <summary>
        /// Writes the entry for the console (AppInformation.RenlazaGALVARA) and returns its id.
        /// </summary>
        public int AuditAction(EventLogInfo eventLog, int userId)
        {
            return Log(false, (int)AppInformation.RenlazaGALVARA, userId, eventLog, null);
        }

        /// <summary>
        /// Closes an entry: its end date, and the description of how it ended.
        /// </summary>
        public void UpdateAction(int ActionId, DateTime EndDate, string Description)
        {
            db.Execute("update event_log set enddate = @p1, auxiliary = @p2 where id = @p0", ActionId, EndDate, Description);
        }

        public List<ApplicationInfo> ListApplications()
        {
            return db.List<ApplicationInfo>("select id, name from application order by id");
        }

        public void ReviewAction(int applicationId, int userId, int actionId)
        {
            Log(true, applicationId, userId, new EventLogInfo { ActionID = actionId }, null);
        }

        public void ReviewAction(int applicationId, int userId, int actionId, string hostName)
        {
            Log(true, applicationId, userId, new EventLogInfo { ActionID = actionId }, hostName);
        }

        public void ReviewAction(int applicationId, int userId, int actionId, string hostName, string additional)
        {
            Log(true, applicationId, userId, new EventLogInfo { ActionID = actionId, Adicional = additional }, hostName);
        }
        #endregion

        /// <summary>
        /// Writes an event log entry (an audited action, or a review: a visit) and returns its id.
        /// Dates left unset are now.
        /// </summary>
        private int Log(bool review, int applicationId, int userId, EventLogInfo item, string hostName)
        {
            return (int)db.Scalar("insert into event_log (applicationid, coduser, actionid, review, startdate, enddate, hostname, "
                + "additional, ipdestination, computerdestination, auxiliary) values "
                + "(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10) returning id",
                applicationId, userId, item.ActionID, review, Date(item.FechaInicio), Date(item.FechaFin), hostName,
                item.Adicional, item.IpDestino, item.ComputerDestino, item.Auxiliar);
        }

        private static DateTime Date(DateTime date)
        {
            return date == default(DateTime) ? DateTime.Now : date;
        }
    }
}
