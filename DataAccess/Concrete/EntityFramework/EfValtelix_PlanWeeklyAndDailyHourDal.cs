/*
 * Repository for Valtelix_PlanWeeklyAndDailyHour rows on Mw305Context, with only the members
 * inherited from EfRepository.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_PlanWeeklyAndDailyHourDal : EfRepository<Valtelix_PlanWeeklyAndDailyHour, Mw305Context>
        , IValtelix_PlanWeeklyAndDailyHourDal
    {
    }
}
