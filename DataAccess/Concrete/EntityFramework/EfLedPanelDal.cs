/*
 * Gives LedPanel entities the generic EF repository over Mw305Context and adds no members of its
 * own.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;
using System.Linq.Expressions;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfLedPanelDal : EfRepository<LedPanel,Mw305Context>,ILedPanelDal
    {
    }
}
