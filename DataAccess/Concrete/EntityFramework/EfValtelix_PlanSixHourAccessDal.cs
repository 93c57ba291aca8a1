/*
 * Repository for Valtelix_PlanSixHourAccess rows on Mw305Context, with only the members inherited
 * from EfRepository.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_PlanSixHourAccessDal : EfRepository<Valtelix_PlanSixHourAccess, Mw305Context>
        , IValtelix_PlanSixHourAccessDal
    {
    }
}
