using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_GlobalZone contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_GlobalZoneDal : IRepository<Valtelix_GlobalZone>
    {
    }
}
