using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_PlanWeekly contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_PlanWeeklyDal : IRepository<Valtelix_PlanWeekly>
    {
    }
}
