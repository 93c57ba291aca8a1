using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_PlanMonthly contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_PlanMonthlyDal : IRepository<Valtelix_PlanMonthly>
    {
    }
}
