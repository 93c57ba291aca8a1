/*
 * Repository for Valtelix_PlanWeekly on Mw305Context, with only the members inherited from
 * EfRepository.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_PlanWeeklyDal : EfRepository<Valtelix_PlanWeekly, Mw305Context>
        , IValtelix_PlanWeeklyDal
    {
    }
}
