/*
 * Gives Valtelix_GlobalZone the data access operations EfRepository provides over Mw305Context and
 * adds no members of its own.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_GlobalZoneDal : EfRepository<Valtelix_GlobalZone, Mw305Context>, IValtelix_GlobalZoneDal
    {
    }
}
