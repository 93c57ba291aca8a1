/*
 * Repository for Valtelix_MasterRelay entities on Mw305Context, using only the base repository's
 * operations.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Concrete.Contexts;
using DataAccess.Abstract;
using Entities.Concrete;

namespace DataAccess.Concrete.EntityFramework;

public class EfValtelix_MasterRelayDal : EfRepository<Valtelix_MasterRelay, Mw305Context>, IValtelix_MasterRelayDal
{
}
