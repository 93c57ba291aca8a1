/*
 * Reads a device's relay calendar for one weekday in two shapes: a flat list of period rows with
 * the device's connection data, and a detail list that also unpacks the flags of relays 1 to 4 for
 * each period. Both methods open their own Mw305Context and wrap an already computed list in a
 * completed task, so awaiting them does not free the calling thread while the database is read.
 */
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
    public class EfValtelix_RelayCalendarDal : EfRepository<Valtelix_RelayCalendar, Mw305Context>, IValtelix_RelayCalendarDal
    {
        /// <summary>
        /// One row per period setting of the device's calendar for that day, with the device and
        /// period columns; the relay columns are not joined here and keep their defaults.
        /// </summary>
        public async Task<List<Valtelix_RelayCalendarGetListByDayIdAndDeviceIdDto>> GetListByDayAndDeviceAsync(int dayID, int deviceId)
        {
            using var context = new Mw305Context();
            // Relay calendars, their settings and the device settings are each read whole with
            // ToList, and DayOfWeeks is enumerated whole by the in-memory join, so the day and
            // device filter runs only after all three joins and the cost grows with table size,
            // not with the result. The joins are inner: a calendar with no settings, an unknown
            // day or a missing device yields no row. A calendar on day 3 with periods 1 and 2
            // gives two rows. Hours are formatted as 24-hour HH:mm, e.g. 14:05.
            return await Task.FromResult(context.Valtelix_RelayCalendars.ToList()
                .Join(context.Valtelix_RelayCalendarSettings.ToList(),
                    relayCalendar => relayCalendar.Id,
                    relayCalendarSetting => relayCalendarSetting.RelayCalendarID,
                    (relayCalendar, relayCalendarSetting) => new { relayCalendar, relayCalendarSetting })
                .Join(context.DayOfWeeks,
                    a => a.relayCalendar.DayID,
                    dayOfWeek => dayOfWeek.Id,
                    (a, dayOfWeek) => new { a, dayOfWeek })
                .Join(context.Valtelix_DeviceSettings.ToList(),
                    a => a.a.relayCalendar.DeviceSettingID,
                    device => device.Id,
                    (a, device) => new { a, device })
                .Where(a => a.a.a.relayCalendar.DayID == dayID && a.device.Id == deviceId)
                .Select(a=> new Valtelix_RelayCalendarGetListByDayIdAndDeviceIdDto
                {
                    DeviceNo = a.device.No.ToString(),
                    IPAddress = a.device.IPAddress,
                    Port = a.device.Port,
                    SerialNumber = a.device.SerialNumber,
                    RelayCalendarID = a.a.a.relayCalendar.Id,
                    DeviceSettingID = a.device.Id,
                    DayID = a.a.dayOfWeek.Id,
                    RelayCalendarSettingID = a.a.a.relayCalendarSetting.Id,
                    TimePeriod = a.a.a.relayCalendarSetting.TimePeriod,
                    TimePeriodActive = a.a.a.relayCalendarSetting.TimePeriodActive,
                    StartHour = a.a.a.relayCalendarSetting.StartHour.ToString("HH:mm"),
                    EndHour = a.a.a.relayCalendarSetting.EndHour.ToString("HH:mm"),
                })
                .ToList());
        }

        /// <summary>
        /// One row per time period of the device's calendar for that day, in period order. Relays
        /// 1 to 4 come from the period's status rows by RelayNo; a relay without a row leaves its
        /// columns null. RelayStatusSettingID is the Id of the relay 1 row.
        /// </summary>
        public async Task<List<Valtelix_RelayCalendarGetListDetailDto>> GetListDetailAsync(int dayID, int deviceId)
        {
            using var context = new Mw305Context();
            // The queries run before the task is returned, as in GetListByDayAndDeviceAsync.
            var day = context.DayOfWeeks.FirstOrDefault(x => x.Id == dayID);
            // Filtering and ordering run in the database, and the Includes load each setting's
            // calendar, that calendar's device and all of the setting's status rows. The per-row
            // mapping below reads them without further queries.
            var settings = context.Valtelix_RelayCalendarSettings
                .Include(x => x.Valtelix_RelayCalendar).ThenInclude(x => x.Valtelix_DeviceSetting)
                .Include(x => x.Valtelix_RelayStatusSettings)
                .Where(x => x.Valtelix_RelayCalendar.DayID == dayID && x.Valtelix_RelayCalendar.DeviceSettingID == deviceId)
                .OrderBy(x => x.TimePeriod)
                .ToList();
            return await Task.FromResult(settings.Select(setting =>
            {
                // Finds a period's status row by relay number. When two rows share a number, the
                // first one loaded wins; a number with no row gives null, which the ?. chains turn
                // into null columns.
                Func<int, Valtelix_RelayStatusSetting> relay = no => setting.Valtelix_RelayStatusSettings.FirstOrDefault(x => x.RelayNo == no);
                // Relay 1 is looked up three times, for its two flags and for its Id.
                // RelayStatusSettingID falls back to 0 when relay 1 has no row, and DeviceModelID
                // comes from the device's DeviceModel.
                return new Valtelix_RelayCalendarGetListDetailDto
                {
                    DeviceNo = setting.Valtelix_RelayCalendar.Valtelix_DeviceSetting.No.ToString(),
                    DayName = day?.Name,
                    TimePeriod = setting.TimePeriod,
                    TimePeriodActive = setting.TimePeriodActive.ToString(),
                    StartHour = setting.StartHour.ToString("HH:mm"),
                    EndHour = setting.EndHour.ToString("HH:mm"),
                    RelayActive1 = relay(1)?.RelayActive.ToString(),
                    RelayStatusActive1 = relay(1)?.RelayStatusActive.ToString(),
                    RelayActive2 = relay(2)?.RelayActive.ToString(),
                    RelayStatusActive2 = relay(2)?.RelayStatusActive.ToString(),
                    RelayActive3 = relay(3)?.RelayActive.ToString(),
                    RelayStatusActive3 = relay(3)?.RelayStatusActive.ToString(),
                    RelayActive4 = relay(4)?.RelayActive.ToString(),
                    RelayStatusActive4 = relay(4)?.RelayStatusActive.ToString(),
                    RelayCalendarID = setting.RelayCalendarID,
                    RelayCalendarSettingID = setting.Id,
                    RelayStatusSettingID = relay(1)?.Id ?? 0,
                    DayID = dayID,
                    DeviceModelID = setting.Valtelix_RelayCalendar.Valtelix_DeviceSetting.DeviceModel,
                };
            }).ToList());
        }
    }
}
