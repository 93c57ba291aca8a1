/*
 * Repository for Valtelix_RelayCalendarSetting rows over Mw305Context, adding nothing to the
 * inherited EfRepository operations it exposes.
 */
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Core.DataAccess.EntityFramework;
using Entities.Concrete;
namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_RelayCalendarSettingDal : EfRepository<Valtelix_RelayCalendarSetting, Mw305Context>, IValtelix_RelayCalendarSettingDal
    {
    }
}
