using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_PlanWeeklyDayOfWeek contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_PlanWeeklyDayOfWeekDal : IRepository<Valtelix_PlanWeeklyDayOfWeek>
    {
    }
}
