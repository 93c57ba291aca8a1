using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_PlanTwoTime contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_PlanTwoTimeDal : IRepository<Valtelix_PlanTwoTime>
    {
    }
}
