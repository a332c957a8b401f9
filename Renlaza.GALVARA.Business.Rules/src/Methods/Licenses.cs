using System;
using System.Collections.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Licenses module (ILicenses) over the database.
    /// </summary>
    public class Licenses : Module, ILicenses
    {
        public Licenses(Database db) : base(db)
        {
        }

        #region ILicenses
        /// <summary>
        /// True while an installed licence grants the application seats.
        /// </summary>
        public bool Validate(int applicationId)
        {
            return GetTotal(applicationId) > 0;
        }

        /// <summary>
        /// Takes a seat for the session while the seats in use are fewer than the licence grants.
        /// </summary>
        public bool Add(string sessionId, int userId, int type, int applicationId, string ipAddress, string userName)
        {
            return Count("license_session", applicationId) < GetTotal(applicationId)
                && db.Execute("insert into license_session (sessionid, coduser, type, applicationid, ipaddress, username) "
                    + "values (@p0, @p1, @p2, @p3, @p4, @p5) on conflict do nothing", sessionId, userId, type, applicationId, ipAddress, userName) > 0;
        }

        public int GetTotalNamed(int applicationId)
        {
            return Count("license_named", applicationId);
        }

        /// <summary>
        /// The version of the installed licence: none is installed (see GetTotal).
        /// </summary>
        public int GetVersion(int applicationId)
        {
            return 0;
        }

        public bool Verify(int applicationId)
        {
            return Validate(applicationId);
        }

        /// <summary>
        /// Keeps the session's seat; false when the session holds none.
        /// </summary>
        public bool Renew(string sessionId, int userId, int applicationId)
        {
            return db.Execute("update license_session set renewed = now() where sessionid = @p0 and coduser = @p1 and applicationid = @p2",
                sessionId, userId, applicationId) > 0;
        }

        public void Free(string sessionId, int applicationId)
        {
            db.Execute("delete from license_session where sessionid = @p0 and applicationid = @p1", sessionId, applicationId);
        }

        /// <summary>
        /// Names the user while the named users are fewer than the licence grants.
        /// </summary>
        public bool AddNamed(int applicationId, string userName)
        {
            return GetTotalNamed(applicationId) < GetTotal(applicationId)
                && db.Execute("insert into license_named (applicationid, username) values (@p0, @p1) on conflict do nothing", applicationId, userName) > 0;
        }

        public void DeleteNamed(int applicationId, string userName)
        {
            db.Execute("delete from license_named where applicationid = @p0 and username = @p1", applicationId, userName);
        }

        /// <summary>
        /// The named users (Login always; the rest when the login is a user's).
        /// </summary>
        public List<UserInfo> ListNamedUsers(int applicationId)
        {
            return db.List<UserInfo>("select n.username as login, u.coduser as id, u.uname as name, u.language "
                + "from license_named n left join users u on u.username = n.username where n.applicationid = @p0 order by n.username", applicationId);
        }

        /// <summary>
        /// The seats that the installed licence grants. No licence ships and none can be installed,
        /// so there are none.
        /// </summary>
        public int GetTotal(int applicationId)
        {
            return 0;
        }
        #endregion

        private int Count(string table, int applicationId)
        {
            return Convert.ToInt32(db.Scalar("select count(*) from " + table + " where applicationid = @p0", applicationId));
        }
    }
}
