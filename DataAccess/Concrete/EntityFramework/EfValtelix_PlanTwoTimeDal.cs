/*
 * Repository for Valtelix_PlanTwoTime on Mw305Context, with only the members inherited from
 * EfRepository.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_PlanTwoTimeDal : EfRepository<Valtelix_PlanTwoTime, Mw305Context>
        , IValtelix_PlanTwoTimeDal
    {
    }
}
