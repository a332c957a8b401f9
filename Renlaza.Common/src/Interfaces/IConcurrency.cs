namespace Renlaza.Common.Interfaces
{
    /// <summary>
    /// Record locks held by a session.
    /// </summary>
    public interface IConcurrency
    {
        bool Block(int applicationId, string sessionId, int userId, string tableName, string primaryKey);

        bool Renew(int applicationId, string sessionId, int userId, string tableName, string primaryKey);

        void Free(int applicationId, string sessionId, string tableName, string primaryKey);

        void FreeAll(int applicationId, string sessionId);
    }
}
