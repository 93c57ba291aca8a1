/*
 * Repository for Valtelix_PlanTwoDate on Mw305Context, with only the members inherited from
 * EfRepository.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_PlanTwoDateDal : EfRepository<Valtelix_PlanTwoDate, Mw305Context>
        , IValtelix_PlanTwoDateDal
    {
    }
}
