/*
 * Declares device-setting operations: detail listing, filtered queries, add and update returning
 * the entity, and delete returning IResult. Device-facing members take a deviceId to read or set
 * the device clock or to clear panel alarm statuses. The asynchronous send may also take a
 * targetIp and an overrideSettings entity, both null by default.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Business.Abstract
{
    public interface IValtelix_DeviceSettingService
    {
        List<DeviceGetListDetail> GetListDetail();
        List<Valtelix_DeviceSetting> GetList(Expression<Func<Valtelix_DeviceSetting, bool>> filter = null);
        Valtelix_DeviceSetting Get(Expression<Func<Valtelix_DeviceSetting, bool>> filter);
        Valtelix_DeviceSetting Add(Valtelix_DeviceSetting entity);
        Valtelix_DeviceSetting Update(Valtelix_DeviceSetting entity);
        IResult Delete(int id);
        bool Any(Expression<Func<Valtelix_DeviceSetting, bool>> filter);
        Task FindAndSaveAsync();
        IDataResult<DateTime> ReadDateTime(int deviceId);
        IResult UpdateDateTime(int deviceId, DateTime date);
        Task<IResult> SendDeviceSettingsAsync(int deviceId, string targetIp = null, Valtelix_DeviceSetting overrideSettings = null);
        IResult DeletePanelThiefAlarmAndFireAlarmStatuses(int deviceId);
    }
}
