/*
 * Repository for Valtelix_PlanMonthlyDayOfMonth rows on Mw305Context, with only the members
 * inherited from EfRepository.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_PlanMonthlyDayOfMonthDal : EfRepository<Valtelix_PlanMonthlyDayOfMonth, Mw305Context>
        , IValtelix_PlanMonthlyDayOfMonthDal
    {
    }
}
