using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Core.DataAccess.EntityFramework;
using Core.Utilities.Results;
using Entities.Concrete;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayCalendarDtos;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace DataAccess.Concrete.EntityFramework
{
    /// <summary>
    /// Reads relay calendar entries for one day on one device settings row.
    /// </summary>
    public class EfValtelix_RelayCalendarDal : EfRepository<Valtelix_RelayCalendar, Mw305Context>, IValtelix_RelayCalendarDal
    {
        /// <summary>
        /// Every match yields a new, empty DTO, so callers get only the number of matches.
        /// </summary>
        public async Task<List<Valtelix_RelayCalendarGetListByDayIdAndDeviceIdDto>> GetListByDayAndDeviceAsync(int dayID, int deviceId)
        {
            using var context = new Mw305Context();
            // All four tables are fully loaded and joined in memory, and the filter runs after the
            // joins. Task.FromResult means this work is done before the task is returned.
            return await Task.FromResult(context.Valtelix_RelayCalendars.ToList()
                .Join(context.Valtelix_RelayCalendarSettings.ToList(),
                    relayCalendar => relayCalendar.Id,
                    relayCalendarSetting => relayCalendarSetting.RelayCalendarID,
                    (relayCalendar, relayCalendarSetting) => new { relayCalendar, relayCalendarSetting })
                .Join(context.DayOfWeeks,
                    a => a.relayCalendar.DayID,
                    dayOfWeeks => dayOfWeeks.Id,
                    (a, dayOfWeeks) => new { a, dayOfWeeks })
                .Join(context.Valtelix_DeviceSettings.ToList(),
                    a => a.a.relayCalendar.DeviceSettingID,
                    device => device.Id,
                    (a, device) => new { a, device })
                .Where(a => a.a.a.relayCalendar.DayID == dayID && a.device.Id == deviceId)
                .Select(a=> new Valtelix_RelayCalendarGetListByDayIdAndDeviceIdDto())
                .ToList());
        }
    }
}
