using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_LocalZone contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_LocalZoneDal : IRepository<Valtelix_LocalZone>
    {
    }
}
