/*
 * Declares one filtered lookup and one filter-based range delete for
 * Valtelix_GlobalZoneDeviceSetting records.
 */
using System;
using System.Linq.Expressions;
using Entities.Concrete;

namespace Business.Abstract
{
    public interface IValtelix_GlobalZoneDeviceSettingService
    {
        Valtelix_GlobalZoneDeviceSetting Get(Expression<Func<Valtelix_GlobalZoneDeviceSetting, bool>> filter);
        void DeleteRange(Expression<Func<Valtelix_GlobalZoneDeviceSetting, bool>> filter);
    }
}
