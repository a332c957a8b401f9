using System;
using System.Collections.Generic;
using Renlaza.Common.Entities;

namespace Renlaza.Common.Interfaces
{
    /// <summary>
    /// Profiles, allowed actions and the audit log.
    /// </summary>
    public interface IAuthorization
    {
        List<ActionInfo> GetUserActions(int applicationId, int userId);

        List<ProfileInfo> ListProfiles();

        ProfileInfo GetProfile(int profileId);

        List<ProfileInfo> SearchProfile(string search);

        void AuditAction(int applicationId, int userId, int actionId);

        void AuditAction(int applicationId, int userId, int actionId, string hostName);

        /// <summary>
        /// Writes the event to the log and returns its id.
        /// </summary>
        int AuditAction(EventLogInfo eventLog, int userId);

        /// <summary>
        /// Closes a logged event.
        /// </summary>
        void UpdateAction(int ActionId, DateTime EndDate, string Description);

        List<ApplicationInfo> ListApplications();

        void ReviewAction(int applicationId, int userId, int actionId);

        void ReviewAction(int applicationId, int userId, int actionId, string hostName);

        void ReviewAction(int applicationId, int userId, int actionId, string hostName, string additional);
    }

    /// <summary>
    /// The event log module that the factory creates.
    /// </summary>
    public interface IEventLog
    {
    }
}
