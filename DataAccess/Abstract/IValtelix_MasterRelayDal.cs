using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_MasterRelay contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_MasterRelayDal : IRepository<Valtelix_MasterRelay>
    {
    }
}
