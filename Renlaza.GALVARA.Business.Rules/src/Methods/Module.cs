using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// A rules module: runs its SQL against the database of its object factory entry.
    /// </summary>
    public abstract class Module
    {
        protected readonly Database db;

        protected Module(Database db)
        {
            this.db = db;
        }
    }
}
