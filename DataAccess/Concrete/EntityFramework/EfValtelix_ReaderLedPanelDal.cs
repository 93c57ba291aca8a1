/*
 * Repository for Valtelix_ReaderLedPanel rows on Mw305Context, with only the members inherited
 * from EfRepository.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_ReaderLedPanelDal : EfRepository<Valtelix_ReaderLedPanel, Mw305Context>
        , IValtelix_ReaderLedPanelDal
    {
    }
}
