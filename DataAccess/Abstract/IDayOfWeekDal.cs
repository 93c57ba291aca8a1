using Core.DataAccess;
using Entities.Concrete;
using DayOfWeek = Entities.Concrete.DayOfWeek;

namespace DataAccess.Abstract
{
    /// <summary>
    /// DayOfWeek contract; the base repository covers every call.
    /// </summary>
    public interface IDayOfWeekDal : IRepository<DayOfWeek>
    {
    }
}
