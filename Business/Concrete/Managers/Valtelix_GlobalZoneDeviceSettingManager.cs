/*
 * Wraps the global zone device setting data access. It reads one setting together with its global
 * zone, and it deletes every setting that matches a filter by loading the matches first and then
 * removing them as a range. The global zone manager calls this delete path through the service
 * interface before it saves a zone.
 */
using Business.Abstract;
using Business.BusinessAspects;
using Core.Aspects.Autofac.Caching;
using DataAccess.Abstract;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_GlobalZoneDtos;
using Entities.Concrete;
using System;
using System.Linq.Expressions;

namespace Business.Concrete.Managers
{
    public class Valtelix_GlobalZoneDeviceSettingManager : IValtelix_GlobalZoneDeviceSettingService
    {
        private readonly IValtelix_GlobalZoneDeviceSettingDal _globalZoneDeviceSettingDal;

        public Valtelix_GlobalZoneDeviceSettingManager(IValtelix_GlobalZoneDeviceSettingDal globalZoneDeviceSettingDal)
        {
            _globalZoneDeviceSettingDal = globalZoneDeviceSettingDal;
        }

        public Valtelix_GlobalZoneDeviceSetting Get(Expression<Func<Valtelix_GlobalZoneDeviceSetting, bool>> filter)
        {
            // The Valtelix_GlobalZone navigation is loaded along with the setting, so callers can
            // read the parent zone from the result.
            return _globalZoneDeviceSettingDal.GetWithDetails(filter, x => x.Valtelix_GlobalZone);
        }

        public void DeleteRange(Expression<Func<Valtelix_GlobalZoneDeviceSetting, bool>> filter)
        {
            // GetList evaluates the filter first, and DeleteRange then removes the resulting list,
            // which may be empty.
            _globalZoneDeviceSettingDal.DeleteRange(_globalZoneDeviceSettingDal.GetList(filter));
        }
    }
}
