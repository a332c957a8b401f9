using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Concurrency module (IConcurrency) over the database.
    /// </summary>
    public class Concurrency : Module, IConcurrency
    {
        public Concurrency(Database db) : base(db)
        {
        }

        #region IConcurrency
        /// <summary>
        /// Locks the record for the session: true when it was free, lapsed or already the session's.
        /// A lock lapses when not renewed for 20 minutes (a web session's default lifetime).
        /// </summary>
        public bool Block(int applicationId, string sessionId, int userId, string tableName, string primaryKey)
        {
            return db.Execute("insert into record_lock (applicationid, sessionid, coduser, tablename, primarykey) "
                + "values (@p0, @p1, @p2, @p3, @p4) on conflict (applicationid, tablename, primarykey) do update "
                + "set sessionid = excluded.sessionid, coduser = excluded.coduser, renewed = now() "
                + "where record_lock.sessionid = excluded.sessionid or record_lock.renewed < now() - interval '20 minutes'",
                applicationId, sessionId, userId, tableName, primaryKey) > 0;
        }

        /// <summary>
        /// Keeps the session's lock on the record; false when the session does not hold it.
        /// </summary>
        public bool Renew(int applicationId, string sessionId, int userId, string tableName, string primaryKey)
        {
            return db.Execute("update record_lock set renewed = now(), coduser = @p2 "
                + "where applicationid = @p0 and sessionid = @p1 and tablename = @p3 and primarykey = @p4",
                applicationId, sessionId, userId, tableName, primaryKey) > 0;
        }

        public void Free(int applicationId, string sessionId, string tableName, string primaryKey)
        {
            db.Execute("delete from record_lock where applicationid = @p0 and sessionid = @p1 and tablename = @p2 and primarykey = @p3",
                applicationId, sessionId, tableName, primaryKey);
        }

        public void FreeAll(int applicationId, string sessionId)
        {
            db.Execute("delete from record_lock where applicationid = @p0 and sessionid = @p1", applicationId, sessionId);
        }
        #endregion
    }
}
