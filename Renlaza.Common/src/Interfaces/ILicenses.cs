using System.Collections.Generic;
using Renlaza.Common.Entities;

namespace Renlaza.Common.Interfaces
{
    /// <summary>
    /// Licence seats per session and named users.
    /// </summary>
    public interface ILicenses
    {
        bool Validate(int applicationId);

        bool Add(string sessionId, int userId, int type, int applicationId, string ipAddress, string userName);

        int GetTotalNamed(int applicationId);

        int GetVersion(int applicationId);

        bool Verify(int applicationId);

        bool Renew(string sessionId, int userId, int applicationId);

        void Free(string sessionId, int applicationId);

        bool AddNamed(int applicationId, string userName);

        void DeleteNamed(int applicationId, string userName);

        List<UserInfo> ListNamedUsers(int applicationId);

        int GetTotal(int applicationId);
    }
}
