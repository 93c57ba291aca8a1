/*
 * Repository for Valtelix_PlanWeeklyDayOfWeek rows on Mw305Context, with only the members
 * inherited from EfRepository.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_PlanWeeklyDayOfWeekDal : EfRepository<Valtelix_PlanWeeklyDayOfWeek, Mw305Context>
        , IValtelix_PlanWeeklyDayOfWeekDal
    {
    }
}
