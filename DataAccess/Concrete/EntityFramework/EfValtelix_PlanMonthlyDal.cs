/*
 * Repository for Valtelix_PlanMonthly on Mw305Context, with only the members inherited from
 * EfRepository.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_PlanMonthlyDal : EfRepository<Valtelix_PlanMonthly, Mw305Context>
        , IValtelix_PlanMonthlyDal
    {
    }
}
