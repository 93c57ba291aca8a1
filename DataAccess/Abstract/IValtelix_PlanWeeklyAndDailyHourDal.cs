using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_PlanWeeklyAndDailyHour contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_PlanWeeklyAndDailyHourDal : IRepository<Valtelix_PlanWeeklyAndDailyHour>
    {
    }
}
