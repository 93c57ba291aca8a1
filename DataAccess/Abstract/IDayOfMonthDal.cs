using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// DayOfMonth contract; the base repository covers every call.
    /// </summary>
    public interface IDayOfMonthDal : IRepository<DayOfMonth>
    {
    }
}
