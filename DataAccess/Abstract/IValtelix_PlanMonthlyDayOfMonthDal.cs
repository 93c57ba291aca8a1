using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_PlanMonthlyDayOfMonth contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_PlanMonthlyDayOfMonthDal : IRepository<Valtelix_PlanMonthlyDayOfMonth>
    {
    }
}
