using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_AccessGroupCalendar contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_AccessGroupCalendarDal : IRepository<Valtelix_AccessGroupCalendar>
    {
    }
}
