/*
 * Binds DayOfMonth entities to Mw305Context through the generic EF repository and adds no members
 * of its own.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfDayOfMonthDal : EfRepository<DayOfMonth,Mw305Context>,IDayOfMonthDal
    {
    }
}
