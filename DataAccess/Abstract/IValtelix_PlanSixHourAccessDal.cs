using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_PlanSixHourAccess contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_PlanSixHourAccessDal : IRepository<Valtelix_PlanSixHourAccess>
    {
    }
}
