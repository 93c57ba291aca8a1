/*
 * Builds live-tracking data from the Mw305Context: a device list with up to four reader slots per
 * device, and one access event record for an instant pass message. GetDetail maps the panel serial
 * and reader number to a stored reader, finds the person by card and then by user number, and for
 * a blocked pass rechecks the access group, reader setting, time zone plan, capacity and daily
 * entry count to choose a more specific event code. Each method opens and disposes its own context
 * per call, and neither writes anything back.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Concrete.Contexts;
using DataAccess.Abstract;
using Entities.Concrete;
using Core.DataAccess;
using Microsoft.EntityFrameworkCore;
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Services.Responses;
using Core.Tools;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_LiveTrackings;

namespace DataAccess.Concrete.EntityFramework;

public class EfValtelix_LiveTrackingDal : EfRepository<Valtelix_AccessEventData, Mw305Context>, IValtelix_LiveTrackingDal
{
    /// <summary>
    /// Returns one row per device that has a name or a serial number; the live status fields in
    /// each row are fixed values, not read from any query.
    /// </summary>
    public List<Valtelix_LiveTrackingGetListDetailDto> GetListLiveTrackingDevice()
    {
        using (Mw305Context context = new())
        {
            List<Valtelix_LiveTrackingGetListDetailDto> resultList = new();

            // Include loads each device's readers in the same query. The filter keeps a device if
            // either Name or SerialNumber is non-empty, so a device with only a serial still
            // appears.
            List<Valtelix_DeviceSetting> deviceSettings = context.Valtelix_DeviceSettings.Include(x => x.Valtelix_Readers)
                                                                                 .Where(x => !string.IsNullOrEmpty(x.Name) || !string.IsNullOrEmpty(x.SerialNumber))
                                                                                 .ToList();
            foreach (var deviceSetting in deviceSettings)
            {
                // Ordering by Id fixes which reader fills which slot; readers after the fourth are
                // dropped. For example, with three readers, slot 4 stays empty.
                List<Valtelix_Reader> readers = deviceSetting.Valtelix_Readers.OrderBy(x => x.Id).ToList();
                // A missing reader leaves its slot inactive with an empty name, as the
                // null-conditional defaults below show.
                Valtelix_Reader reader1 = readers.Count > 0 ? readers[0] : null;
                Valtelix_Reader reader2 = readers.Count > 1 ? readers[1] : null;
                Valtelix_Reader reader3 = readers.Count > 2 ? readers[2] : null;
                Valtelix_Reader reader4 = readers.Count > 3 ? readers[3] : null;

                // The device and alarm flags, connection statuses and MagneticDoorSensor values
                // are constants here; only the device id and name and each reader's IsActive and
                // Name come from the database.
                Valtelix_LiveTrackingGetListDetailDto result = new()
                {
                    DeviceID = deviceSetting.Id,
                    DeviceName = deviceSetting.Name,
                    IsActiveDevice = false,
                    DoorAlarmStatus = false,
                    FireAlarmStatus = false,
                    ThiefAlarmStatus = false,

                    IsActiveReader1 = reader1?.IsActive ?? false,
                    ReaderName1 = reader1?.Name ?? "",
                    ConnectionStatus1 = false,
                    MagneticDoorSensor1 = 1,

                    IsActiveReader2 = reader2?.IsActive ?? false,
                    ReaderName2 = reader2?.Name ?? "",
                    ConnectionStatus2 = false,
                    MagneticDoorSensor2 = 1,

                    IsActiveReader3 = reader3?.IsActive ?? false,
                    ReaderName3 = reader3?.Name ?? "",
                    ConnectionStatus3 = false,
                    MagneticDoorSensor3 = 1,

                    IsActiveReader4 = reader4?.IsActive ?? false,
                    ReaderName4 = reader4?.Name ?? "",
                    ConnectionStatus4 = false,
                    MagneticDoorSensor4 = 1,
                };

                resultList.Add(result);
            }

            return resultList;
        }
    }

    /// <summary>
    /// Returns null when the reader cannot be resolved. Otherwise it returns a new, unsaved
    /// Valtelix_AccessEventData filled from the message and, when a person matches, from that
    /// person's records.
    /// </summary>
    public Valtelix_AccessEventData? GetDetail(InstantPassDataResponse instantPassData)
    {
        using (Mw305Context context = new())
        {
            // Starting values come straight from the message. PassType is true only when
            // DoorPassType is 1, and EventCode is the raw TransitionResult converted by
            // TypeConvert.ToByte.
            Valtelix_AccessEventData result = new()
            {
                EventCode = TypeConvert.ToByte(instantPassData.TransitionResult),
                EventTime = instantPassData.Time,
                TagId = instantPassData.CardID.ToString(),
                PassType = instantPassData.DoorPassType == 1,
                ReaderNo = instantPassData.ReaderNo,
            };

            // eventCodeName stays empty for any TransitionResult not listed below. A later check
            // can replace it for blocked passes.
            string eventCodeName = "";
            switch (instantPassData.TransitionResult)
            {
                case (int)EventCodes.Engellenen: eventCodeName = "Engellenen"; break;
                case (int)EventCodes.NormalGecis: eventCodeName = "Normal Geçiş"; break;
                case (int)EventCodes.AntipassbackIhlal: eventCodeName = "Antipassback İhlali"; break;
                case (int)EventCodes.TanimsizKart: eventCodeName = "Tanımsız"; break;
                default: break;
            }

            // Read-only query for the readers of the panel whose device SerialNumber equals
            // PanelSerialNo. They are ordered by Id, the same order GetListLiveTrackingDevice uses
            // for its slots.
            List<Valtelix_Reader> readers = context.Valtelix_Readers.AsNoTracking().Where(x => x.Valtelix_DeviceSetting.SerialNumber == instantPassData.PanelSerialNo)
                                                                              .OrderBy(x => x.Id).ToList();
            // ReaderNo is 1-based. With three readers, ReaderNo 2 picks readers[1]; ReaderNo 0 or
            // 4 falls outside the range and gives null instead of an index error.
            Valtelix_Reader? reader = instantPassData.ReaderNo >= 1 && instantPassData.ReaderNo <= readers.Count ? readers[instantPassData.ReaderNo - 1] : null;
            if (reader is null)
            {
                // Without a matching reader no record is built, so an unknown panel serial or
                // reader number yields null.
                return null;
            }

            // Persons store TagId as text, so the card number is compared in its string form.
            var searchTagId = instantPassData.CardID.ToString();

            Person? person = context.Persons
                                    .AsNoTracking()
                                    .Include(x => x.PersonCompany)
                                    .Include(x => x.PersonDepartment)
                                    .Include(x => x.PersonBlock)
                                    .Include(x => x.Valtelix_PersonSetting)
                                    .FirstOrDefault(x => x.TagId == searchTagId);

            // Falls back to a lookup by UserNo only when the card lookup failed, the panel did not
            // report TanimsizKart, and UserNo is positive.
            if (person is null && instantPassData.TransitionResult != (int)EventCodes.TanimsizKart && instantPassData.UserNo > 0)
            {
                person = context.Persons
                                .AsNoTracking()
                                .Include(x => x.PersonCompany)
                                .Include(x => x.PersonDepartment)
                                .Include(x => x.PersonBlock)
                                .Include(x => x.Valtelix_PersonSetting)
                                .FirstOrDefault(x => x.Valtelix_PersonSetting.UserNo == instantPassData.UserNo);
            }

            if (person is not null)
            {
                // Only Engellenen results are re-examined. Every other result keeps the panel's
                // code and the name chosen above.
                if (instantPassData.TransitionResult == (int)EventCodes.Engellenen)
                {
                    // Each check sets one flag. The block after the checks turns the flags into a
                    // code in a fixed priority order.
                    bool timeZoneIssue = false, carCountIssue = false, authorizedIssue = false, accessCountIssue = false;

                    // The person's access group. If none is found, authorizedIssue is set further
                    // down and no other check runs.
                    Valtelix_AccessGroup? accessGroup = context.Valtelix_AccessGroups
                                                            .AsNoTracking()
                                                            .FirstOrDefault(x => x.Id == person.Valtelix_PersonSetting.AccessGroupId);
                    if (accessGroup is not null)
                    {
                        // The group must have a setting for this exact device and reader, and that
                        // setting must have ReaderActive set; otherwise the pass counts as
                        // unauthorized.
                        Valtelix_AccessGroupSetting? accessGroupSetting = context.Valtelix_AccessGroupSettings
                                                                              .AsNoTracking()
                                                                              .FirstOrDefault(x => x.AccessGroupID == accessGroup.Id
                                                                                                && x.DeviceSettingID == reader.DeviceSettingID
                                                                                                && x.ReaderID == reader.Id);
                        if (accessGroupSetting is not null && accessGroupSetting.ReaderActive)
                        {
                            // All plan navigations are loaded up front so every Plan branch below
                            // can read its plan directly. Only plans 2 and 3 make an extra query
                            // for their day lists.
                            Valtelix_TimeZone? timeZone = context.Valtelix_TimeZones
                                                              .AsNoTracking()
                                                              .Include(x => x.Valtelix_PlanWeeklyAndDailyHour)
                                                              .Include(x => x.Valtelix_PlanWeekly)
                                                              .Include(x => x.Valtelix_PlanMonthly)
                                                              .Include(x => x.Valtelix_PlanTwoDate)
                                                              .Include(x => x.Valtelix_PlanTwoTime)
                                                              .Include(x => x.Valtelix_PlanMultiHour)
                                                              .Include(x => x.Valtelix_PlanSixHourAccess)
                                                              .FirstOrDefault(x => x.Id == accessGroupSetting.TimeZoneID);

                            if (timeZone is not null)
                            {
                                // An inactive time zone fails the time check whatever its plan.
                                if (!timeZone.AccessActive)
                                {
                                    timeZoneIssue = true;
                                }
                                else
                                {
                                    // The swipe time from the message is used for these checks,
                                    // not the server clock.
                                    TimeSpan currentTime = instantPassData.Time.TimeOfDay;
                                    DateTime currentDate = instantPassData.Time.Date;

                                    // Plan 1 places no time limit.
                                    if (timeZone.Plan == 1)
                                    {
                                        timeZoneIssue = false;
                                    }
                                    else if (timeZone.Plan == 8 && timeZone.Valtelix_PlanWeeklyAndDailyHour is not null)
                                    {
                                        Valtelix_PlanWeeklyAndDailyHour plan = timeZone.Valtelix_PlanWeeklyAndDailyHour;
                                        // DayOfWeek counts Sunday as 0, which is why the Sunday
                                        // slot below tests 0 against DayActive7.
                                        int dayOfWeek = (int)instantPassData.Time.DayOfWeek;

                                        bool inRange = false;
                                        // Only the slot of the swipe's weekday counts (1 Monday to
                                        // 7 Sunday); its window includes its start and end times.
                                        if (dayOfWeek == 1 && plan.DayActive1 && currentTime >= plan.DayStartTime1 && currentTime <= plan.DayEndTime1)
                                            inRange = true;
                                        if (dayOfWeek == 2 && plan.DayActive2 && currentTime >= plan.DayStartTime2 && currentTime <= plan.DayEndTime2)
                                            inRange = true;
                                        if (dayOfWeek == 3 && plan.DayActive3 && currentTime >= plan.DayStartTime3 && currentTime <= plan.DayEndTime3)
                                            inRange = true;
                                        if (dayOfWeek == 4 && plan.DayActive4 && currentTime >= plan.DayStartTime4 && currentTime <= plan.DayEndTime4)
                                            inRange = true;
                                        if (dayOfWeek == 5 && plan.DayActive5 && currentTime >= plan.DayStartTime5 && currentTime <= plan.DayEndTime5)
                                            inRange = true;
                                        if (dayOfWeek == 6 && plan.DayActive6 && currentTime >= plan.DayStartTime6 && currentTime <= plan.DayEndTime6)
                                            inRange = true;
                                        if (dayOfWeek == 0 && plan.DayActive7 && currentTime >= plan.DayStartTime7 && currentTime <= plan.DayEndTime7)
                                            inRange = true;

                                        // A weekday whose slot is inactive, or a time outside that
                                        // slot, fails the check.
                                        if (!inRange)
                                            timeZoneIssue = true;
                                    }
                                    else if (timeZone.Plan == 2 && timeZone.Valtelix_PlanWeekly is not null)
                                    {
                                        Valtelix_PlanWeekly plan = timeZone.Valtelix_PlanWeekly;
                                        int dayOfWeek = (int)instantPassData.Time.DayOfWeek;
                                        // Converts to the 1-to-7 numbering of the stored day ids.
                                        // A Sunday swipe has DayOfWeek 0 and is looked up as 7.
                                        int convertedDay = dayOfWeek == 0 ? 7 : dayOfWeek;

                                        // Only active day rows of this weekly plan count as
                                        // allowed days.
                                        var allowedDays = context.Valtelix_PlanWeeklyDayOfWeeks.Where(x => x.PlanWeeklyID == plan.Id && x.IsActive)
                                                                                            .Select(x => x.DayOfWeekID)
                                                                                            .ToList();

                                        // The day must be allowed, and the time must fall inside a
                                        // single StartTime–EndTime window that applies to every
                                        // allowed day, with both ends included.
                                        if (!allowedDays.Contains(convertedDay) ||
                                             currentTime < plan.StartTime ||
                                             currentTime > plan.EndTime)
                                        {
                                            timeZoneIssue = true;
                                        }
                                    }
                                    else if (timeZone.Plan == 3 && timeZone.Valtelix_PlanMonthly is not null)
                                    {
                                        Valtelix_PlanMonthly plan = timeZone.Valtelix_PlanMonthly;
                                        // Day of month from 1 to 31. A swipe on the 31st passes
                                        // only if a row with DayOfMonthID 31 is active.
                                        int day = instantPassData.Time.Day;

                                        var activeDays = context.Valtelix_PlanMonthlyDayOfMonths.Where(x => x.PlanMonthlyID == plan.Id && x.IsActive)
                                                                                             .Select(x => x.DayOfMonthID)
                                                                                             .ToList();

                                        if (!activeDays.Contains(day))
                                            timeZoneIssue = true;
                                    }
                                    else if (timeZone.Plan == 4 && timeZone.Valtelix_PlanTwoDate is not null)
                                    {
                                        Valtelix_PlanTwoDate plan = timeZone.Valtelix_PlanTwoDate;
                                        // Only dates are compared, so the whole of EndDate counts.
                                        // A plan from the 1st to the 10th accepts any time on the
                                        // 10th.
                                        if (currentDate < plan.StartDate.Date || currentDate > plan.EndDate.Date)
                                            timeZoneIssue = true;
                                    }
                                    else if (timeZone.Plan == 5 && timeZone.Valtelix_PlanTwoTime is not null)
                                    {
                                        Valtelix_PlanTwoTime plan = timeZone.Valtelix_PlanTwoTime;
                                        // Daily window, both ends included. Nothing wraps past
                                        // midnight: with a start of 22:00 and an end of 06:00, no
                                        // time satisfies both bounds.
                                        if (currentTime < plan.StartTime || currentTime > plan.EndTime)
                                            timeZoneIssue = true;
                                    }
                                    else if (timeZone.Plan == 6 && timeZone.Valtelix_PlanMultiHour is not null)
                                    {
                                        Valtelix_PlanMultiHour plan = timeZone.Valtelix_PlanMultiHour;
                                        bool inRange = false;

                                        // Each window lasts AdditionalHour hours from its start.
                                        // For example, FirstStartHour 08:00 with AdditionalHour 2
                                        // accepts 08:00 through 10:00.
                                        TimeSpan firstEndHour = plan.FirstStartHour.Add(TimeSpan.FromHours(plan.AdditionalHour));
                                        TimeSpan secondEndHour = plan.SecondStartHour.Add(TimeSpan.FromHours(plan.AdditionalHour));
                                        TimeSpan thirdEndHour = plan.ThirdStartHour.Add(TimeSpan.FromHours(plan.AdditionalHour));

                                        // Matching any one of the three windows is enough.
                                        if (currentTime >= plan.FirstStartHour && currentTime <= firstEndHour) inRange = true;
                                        if (currentTime >= plan.SecondStartHour && currentTime <= secondEndHour) inRange = true;
                                        if (currentTime >= plan.ThirdStartHour && currentTime <= thirdEndHour) inRange = true;

                                        if (!inRange)
                                            timeZoneIssue = true;
                                    }
                                    else if (timeZone.Plan == 7 && timeZone.Valtelix_PlanSixHourAccess is not null)
                                    {
                                        Valtelix_PlanSixHourAccess plan = timeZone.Valtelix_PlanSixHourAccess;
                                        bool inRange = false;

                                        // Six fixed periods, each including both ends; matching
                                        // any one of them is enough.
                                        if (currentTime >= plan.TimePeriodStartTime1 && currentTime <= plan.TimePeriodEndTime1) inRange = true;
                                        if (currentTime >= plan.TimePeriodStartTime2 && currentTime <= plan.TimePeriodEndTime2) inRange = true;
                                        if (currentTime >= plan.TimePeriodStartTime3 && currentTime <= plan.TimePeriodEndTime3) inRange = true;
                                        if (currentTime >= plan.TimePeriodStartTime4 && currentTime <= plan.TimePeriodEndTime4) inRange = true;
                                        if (currentTime >= plan.TimePeriodStartTime5 && currentTime <= plan.TimePeriodEndTime5) inRange = true;
                                        if (currentTime >= plan.TimePeriodStartTime6 && currentTime <= plan.TimePeriodEndTime6) inRange = true;

                                        if (!inRange)
                                            timeZoneIssue = true;
                                    }
                                    else
                                    {
                                        // An unknown Plan value, or a known plan whose plan record
                                        // failed to load, is treated as outside the allowed time.
                                        timeZoneIssue = true;
                                    }
                                }
                            }
                            else
                            {
                                // The reader setting points to a TimeZoneID that has no time zone.
                                timeZoneIssue = true;
                            }
                        }
                        else
                        {
                            authorizedIssue = true;
                        }

                        // Capacity and daily count checks run only if the time and authorization
                        // checks passed, and only for entries, meaning PassType is true.
                        if (!timeZoneIssue && !authorizedIssue)
                        {
                            if (result.PassType)
                            {
                                if (accessGroup.LocalCapacityControlForAccessGroup)
                                {
                                    int maxPeopleInside = accessGroup.MaxNumberOfPeopleInsideForAccessGroup;
                                    // Occupancy is the number of person settings in this group
                                    // currently marked IsInside.
                                    int currentPeopleInside = context.Valtelix_PersonSettings
                                                                     .AsNoTracking()
                                                                     .Count(x => x.AccessGroupId == accessGroup.Id
                                                                              && x.IsInside == true);

                                    // The limit is reached at equality. With a maximum of 10 and
                                    // 10 people inside, the next entry is flagged.
                                    if (currentPeopleInside >= maxPeopleInside)
                                    {
                                        carCountIssue = true;
                                    }
                                }

                                // An AccessCount of zero or less means no daily limit. The count
                                // check is also skipped once capacity has already failed.
                                if (!carCountIssue && accessGroup.AccessCount > 0)
                                {
                                    DateTime todayStart = instantPassData.Time.Date;
                                    // The day runs from midnight of the swipe date to one tick
                                    // before the next midnight, so every time on that date falls
                                    // inside.
                                    DateTime todayEnd = todayStart.AddDays(1).AddTicks(-1);

                                    // Counts stored NormalGecis entries for this UserNo on that
                                    // day. The current swipe is not stored yet, so with
                                    // AccessCount 3 and three earlier entries the fourth is
                                    // flagged.
                                    int todayEntryCount = context.Valtelix_AccessEventDatas
                                                                 .AsNoTracking()
                                                                 .Count(x => x.UserNo == instantPassData.UserNo
                                                                          && x.PassType == true
                                                                          && x.EventCode == (byte)EventCodes.NormalGecis
                                                                          && x.EventTime >= todayStart
                                                                          && x.EventTime <= todayEnd);

                                    if (todayEntryCount >= accessGroup.AccessCount)
                                    {
                                        accessCountIssue = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        authorizedIssue = true;
                    }

                    // Priority order is time, then capacity, then daily count, then authorization.
                    // If no flag is set, the record keeps the Engellenen code and name.
                    if (timeZoneIssue)
                    {
                        result.EventCode = 5;
                        eventCodeName = "Geçiş Saati Değil";
                    }
                    else if (carCountIssue)
                    {
                        result.EventCode = 7;
                        eventCodeName = "Otopark Dolu";
                    }
                    else if (accessCountIssue)
                    {
                        result.EventCode = 8;
                        eventCodeName = "Geçiş Hakkı Doldu";
                    }
                    else if (authorizedIssue)
                    {
                        result.EventCode = 6;
                        eventCodeName = "Yetkisiz Geçiş";
                    }
                }

                // Person fields are filled only on this branch. BlockName is null when the person
                // has no block.
                result.ReaderName = reader.Name;
                result.DeviceNo = instantPassData.PanelNo;
                result.EventTime = instantPassData.Time;
                result.SerialNumber = instantPassData.PanelSerialNo;
                result.UserNo = instantPassData.UserNo;
                result.ReaderNo = instantPassData.ReaderNo;
                result.PassType = instantPassData.DoorPassType == 1;
                result.EventCodeName = eventCodeName;
                result.BlockName = person.PersonBlock?.Name;
                result.TagId = instantPassData.CardID.ToString();
                result.CompanyName = person.PersonCompany.Name;
                result.DepartmentName = person.PersonDepartment.Name;
                result.FirstName = person.FirstName;
                result.LastName = person.LastName;
                result.PersonID = person.Id;
                result.Plate = person.Plate;
            }
            else
            {
                // With no matching person, the name, company, department, block and plate fields
                // are empty strings, PersonID is null, and the event code and name are left as set
                // above.
                result.ReaderName = reader?.Name ?? string.Empty;
                result.DeviceNo = instantPassData.PanelNo;
                result.EventTime = instantPassData.Time;
                result.SerialNumber = instantPassData.PanelSerialNo;
                result.UserNo = instantPassData.UserNo;
                result.ReaderNo = instantPassData.ReaderNo;
                result.PassType = instantPassData.DoorPassType == 1;
                result.EventCodeName = eventCodeName;
                result.BlockName = string.Empty;
                result.TagId = instantPassData.CardID.ToString();
                result.CompanyName = string.Empty;
                result.DepartmentName = string.Empty;
                result.FirstName = string.Empty;
                result.LastName = string.Empty;
                result.Plate = string.Empty;
                result.PersonID = null;
            }

            // The record is returned without being added to the context, so the caller decides
            // whether to store it.
            return result;
        }
    }
}
