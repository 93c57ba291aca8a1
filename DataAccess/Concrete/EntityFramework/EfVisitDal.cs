/*
 * Repository for Visit rows over Mw305Context, adding nothing to inherited EfRepository
 * operations.
 */
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Core.DataAccess.EntityFramework;
using Entities.Concrete;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfVisitDal : EfRepository<Visit, Mw305Context>, IVisitDal
    {
    }
}
