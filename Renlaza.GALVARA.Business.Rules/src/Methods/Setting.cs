using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Setting module (ISetting) over the database.
    /// </summary>
    public class Setting : Module, ISetting
    {
        public Setting(Database db) : base(db)
        {
        }

        #region ISetting
        public SettingInfo Get(int id)
        {
            return db.Get<SettingInfo>("select id, value from setting where id = @p0", id);
        }

        public bool Update(SettingInfo item)
        {
            return db.Execute("update setting set value = @p1 where id = @p0", item.Id, item.Value) > 0;
        }

        /// <summary>
        /// A TCP port setting (1: the stations' agent, 4: remote control).
        /// </summary>
        public SettingInfo GetTcp(int id)
        {
            return Get(id);
        }
        #endregion
    }
}
