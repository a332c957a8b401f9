using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the EventLog module (IEventLog) over the database.
    /// </summary>
    public class EventLog : Module, IEventLog
    {
        public EventLog(Database db) : base(db)
        {
        }

        #region IEventLog
        #endregion
    }
}
