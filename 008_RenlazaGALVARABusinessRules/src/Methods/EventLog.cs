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
    /// Rules of the EventLog module (IEventLog) over the database.
    /// </summary>
    public class EventLog : IEventLog
    {
        private readonly Database db;

        public EventLog(Database db)
        {
            this.db = db;
        }

        #region IEventLog
        #endregion
    }
}
