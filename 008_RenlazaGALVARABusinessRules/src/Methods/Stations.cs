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
    /// Rules of the Stations module (IStations) over the database.
    /// </summary>
    public class Stations : IStations
    {
        private readonly Database db;

        public Stations(Database db)
        {
            this.db = db;
        }

        #region IStations
        public List<StationInfo> List()
        {
            throw new NotImplementedException();
        }

        public List<StationInfo> Search(string condition)
        {
            throw new NotImplementedException();
        }

        public List<StationInfo> Search(string condition, int userid)
        {
            throw new NotImplementedException();
        }

        public List<StationInfo> ListbyAgrupation(int agrupationId)
        {
            throw new NotImplementedException();
        }

        public StationInfo Get(int systemId)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
