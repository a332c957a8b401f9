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
    /// Rules of the Setting module (ISetting) over the database.
    /// </summary>
    public class Setting : ISetting
    {
        private readonly Database db;

        public Setting(Database db)
        {
            this.db = db;
        }

        #region ISetting
        public SettingInfo Get(int id)
        {
            throw new NotImplementedException();
        }

        public bool Update(SettingInfo item)
        {
            throw new NotImplementedException();
        }

        public SettingInfo GetTcp(int id)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
