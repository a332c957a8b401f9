using System.Collections.Generic;
using Renlaza.GALVARA.Common.Objects.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the AssociateGroup module (IAssociateGroup) over the database.
    /// </summary>
    public class AssociateGroup : Module, IAssociateGroup
    {
        public AssociateGroup(Database db) : base(db)
        {
        }

        #region IAssociateGroup
        public bool Update(List<int> stationIds, int groupId)
        {
            db.Execute("insert into filtertree (ftr_index, pcid) select @p0, unnest(@p1) on conflict do nothing", groupId, stationIds.ToArray());
            return true;
        }
        #endregion
    }
}
