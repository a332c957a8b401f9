using System.Collections.Generic;

namespace Renlaza.GALVARA.Common.Objects.Interfaces
{
    /// <summary>
    /// Association of stations with a group.
    /// </summary>
    public interface IAssociateGroup
    {
        bool Update(List<int> stationIds, int groupId);
    }
}
