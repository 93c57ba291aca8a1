using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_PlanMultiHour contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_PlanMultiHourDal : IRepository<Valtelix_PlanMultiHour>
    {
    }
}
