/*
 * Binds Valtelix_AccessGroupCalendar entities to Mw305Context through the generic EF repository
 * and adds nothing further.
 */
using Core.DataAccess.EntityFramework;
using Entities.Concrete;
using DataAccess.Concrete.Contexts;
using DataAccess.Abstract;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_AccessGroupCalendarDal : EfRepository<Valtelix_AccessGroupCalendar, Mw305Context>, IValtelix_AccessGroupCalendarDal
    {
    }
}
