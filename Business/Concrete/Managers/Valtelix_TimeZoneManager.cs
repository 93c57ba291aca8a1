/*
 * Manages access time zones and sends them to the configured devices. Each zone has a unique Name
 * and a slot number No between 1 and 255. Add picks the lowest free No through GetTimeZoneNo,
 * while Update copies the stored No back. SendTimeZonesAsync starts one task per device. Each task
 * reloads every requested zone with all its plan details through Get, builds a TimeZoneRequest
 * according to tz.Plan and sends it, stopping at that device's first failure. Failures are
 * collected in the shared allMessages field and returned as the result text.
 */
using Business.Abstract;
using Business.BusinessAspects;
using Business.ValidationRules.FluentValidation;
using Core.Aspects.Autofac.Caching;
using Core.Aspects.Autofac.Transaction;
using Core.CrossCuttingConcerns.Validation;
using Core.CrossCuttingConcerns.Validation.FluentValidation;
using Core.Utilities.Results;
using DataAccess.Abstract;
using Entities.ComplexTypes;
using Entities.Concrete;
using Entities.Tools;
using FluentValidation;
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System.Linq.Expressions;

namespace Business.Concrete.Managers
{
    public class Valtelix_TimeZoneManager : IValtelix_TimeZoneService
    {
        private readonly IValtelix_TimeZoneDal _valtelix_TimeZoneDal;
        private readonly ITimeZoneService _timeZoneService;
        private readonly IValtelix_DeviceSettingService _valtelix_DeviceSettingService;

        /// <summary>
        /// Failure text from the device tasks of SendTimeZonesAsync: cleared at the start of each
        /// call, appended under lock(tasks), read after all tasks finish.
        /// </summary>
        private string allMessages = "";
        public Valtelix_TimeZoneManager(IValtelix_TimeZoneDal valtelix_TimeZoneDal, ITimeZoneService timeZoneService, IValtelix_DeviceSettingService mw305DeviceSettingService)
        {
            this._valtelix_TimeZoneDal = valtelix_TimeZoneDal;
            _timeZoneService = timeZoneService;
            _valtelix_DeviceSettingService = mw305DeviceSettingService;
        }

        public List<Valtelix_TimeZone> GetList()
        {
            return this._valtelix_TimeZoneDal.GetList();
        }

        public List<Valtelix_TimeZoneGetListDetailDto> GetListDetail()
        {
            return _valtelix_TimeZoneDal.GetListDetail();
        }
        /// <summary>
        /// Loads every plan navigation, including the weekly and monthly day lists, because
        /// SendTimeZonesAsync reads whichever plan object matches tz.Plan.
        /// </summary>
        public Valtelix_TimeZone Get(Expression<Func<Valtelix_TimeZone, bool>> filter)
        {
            return this._valtelix_TimeZoneDal.GetWithDetails(filter,
                x => x.Valtelix_PlanMonthly.Valtelix_PlanMonthlyDayOfMonths,
                x => x.Valtelix_PlanMultiHour,
                x => x.Valtelix_PlanSixHourAccess,
                x => x.Valtelix_PlanTwoDate,
                x => x.Valtelix_PlanTwoTime,
                x => x.Valtelix_PlanWeekly.Valtelix_PlanWeeklyDayOfWeeks,
                x => x.Valtelix_PlanWeeklyAndDailyHour);
        }

        /// <summary>
        /// Rejects a duplicate name, gives the zone the lowest free slot number and stores it.
        /// </summary>
        [SecuredOperation("valtelix_timezone.add")]
        [ValidationAspect(typeof(Valtelix_TimeZoneValidator), Priority = 1)]
        [CacheRemoveAspect("IValtelix_TimeZoneService.Get")]
        [CacheRemoveProductCountAspect("IValtelix_TimeZoneService.Get")]
        [TransactionScopeAspectAsync]
        public IResult Add(Valtelix_TimeZone timeZone)
        {
            // No interceptor runs the aspect above, so the validator is called here, as the
            // person managers do.
            ValidationTool.Validate(new Valtelix_TimeZoneValidator(), timeZone);
            // The name must be unique across all zones, so a duplicate fails before a slot number
            // is worked out.
            var timeZoneIsThere = _valtelix_TimeZoneDal.Any(x => x.Name == timeZone.Name);

            if (timeZoneIsThere)
            {
                return new ErrorResult(Messages.AlreadyExists);
            }

            // For example, with zones using No 1, 2 and 4 this yields 3. When all 255 are taken,
            // its error message is passed on to the caller.
            var timeZoneNoResult = GetTimeZoneNo();

            if (!timeZoneNoResult.Success)
            {
                return new ErrorResult(timeZoneNoResult.Message);
            }

            // Any No sent by the caller is overwritten here, so slot numbers are only ever chosen
            // by GetTimeZoneNo.
            timeZone.No = timeZoneNoResult.Data;

            this._valtelix_TimeZoneDal.Add(timeZone);

            return new SuccessResult(Messages.OperationAddedSuccess);
        }

        /// <summary>
        /// Saves the edited zone under its existing slot number after checking the name is not used
        /// by another zone.
        /// </summary>
        [SecuredOperation("valtelix_timezone.edit")]
        [ValidationAspect(typeof(Valtelix_TimeZoneValidator), Priority = 1)]
        [CacheRemoveAspect("IValtelix_TimeZoneService.Get")]
        [TransactionScopeAspectAsync]
        public IResult Update(Valtelix_TimeZone timeZone)
        {
            ValidationTool.Validate(new Valtelix_TimeZoneValidator(), timeZone);
            // The match excludes the zone's own Id, so saving without renaming does not count as a
            // duplicate.
            var result = _valtelix_TimeZoneDal.Any(t => t.Name == timeZone.Name && t.Id != timeZone.Id);
            if (result)
            {
                return new ErrorResult(Messages.AlreadyExists);
            }


            // The stored record is read only to keep its No. A missing Id returns NoRecordsFound
            // instead of updating.
            Valtelix_TimeZone storedTimeZone = this._valtelix_TimeZoneDal.Get(x => x.Id == timeZone.Id);
            if (storedTimeZone == null)
            {
                return new ErrorResult(Messages.NoRecordsFound);
            }

            // The slot number cannot be changed through Update; the client's value is replaced by
            // the stored one.
            timeZone.No = storedTimeZone.No;

            this._valtelix_TimeZoneDal.Update(timeZone);

            return new SuccessResult(Messages.OperationUpdatedSuccess);
        }

        [SecuredOperation("valtelix_timezone.delete")]
        [CacheRemoveAspect("IValtelix_TimeZoneService.Get")]
        [CacheRemoveProductCountAspect("IValtelix_TimeZoneService.Get")]
        public IResult Delete(int id)
        {
            // Id 1 is protected and returns an error saying data added by the system cannot be
            // deleted; every other id goes to the data access layer.
            if (id == 1)
            {
                return new ErrorResult("Sistem tarafından eklenen veri silinemez.");
            }

            this._valtelix_TimeZoneDal.Delete(id);

            return new SuccessResult();
        }

        /// <summary>
        /// Deletes all zones whose Id is in ids, leaving Id 1 in place.
        /// </summary>
        [SecuredOperation("valtelix_timezone.delete")]
        [CacheRemoveAspect("IValtelix_TimeZoneService.Get")]
        [CacheRemoveProductCountAspect("IValtelix_TimeZoneService.Get")]
        [TransactionScopeAspectAsync]
        public void DeleteRange(List<int> ids)
        {
            // Id 1 is skipped and ids with no record are ignored, without any error. For example,
            // [1, 5, 9] deletes only 5 and 9, if they exist.
            this._valtelix_TimeZoneDal.DeleteRange(this._valtelix_TimeZoneDal.GetList(x => ids.Contains(x.Id) && x.Id != 1));
        }

        /// <summary>
        /// Always returns a SuccessResult: failed devices show up only in the message text, so
        /// callers must read Message to find out about them.
        /// </summary>
        public async Task<IResult> SendTimeZonesAsync(List<int> timeZoneIds)
        {
            // The task list is also the lock object that guards allMessages.
            List<Task> tasks = new List<Task>();
            allMessages = "";

            // One task per device returned by the device setting service, so devices receive zones
            // in parallel; within one device, zones are sent in the order of timeZoneIds.
            foreach (Valtelix_DeviceSetting device in _valtelix_DeviceSettingService.GetList())
            {

                Task t = Task.Run(async () =>
                {
                    foreach (int itemTimeZoneID in timeZoneIds)
                    {
                        // Each device task reloads the zone through Get, with all plan details,
                        // instead of sharing one copy.
                        Valtelix_TimeZone tz = Get(x => x.Id == itemTimeZoneID);

                        // PanelModel is set for every plan. For a Plan value not handled below,
                        // only this field and the defaults are sent.
                        TimeZoneRequest request = new TimeZoneRequest()
                        {
                            PanelModel = device.DeviceModel
                        };

                        // Plan selects both the limitation type and which plan object's fields are
                        // copied; the device addressing fields are set the same way in each case.
                        switch (tz.Plan)
                        {
                            case 1:
                                {
                                    // Serial number, panel number, IP address and TCP port
                                    // identify the target device; they come from the device
                                    // setting, not from the zone.
                                    request.PanelSerialNo = device.MacAddress;
                                    request.PanelNo = device.No;
                                    request.LocalIpAddress = device.IPAddress;
                                    request.LocalTcpPort = device.Port;
                                    // AccessActive picks SinirlamaYok when true and SurekliYasak
                                    // when false; no times or days are sent for this plan.
                                    request.AccessGroupTimeLimitationTypeID = (byte)(tz.AccessActive ? AccessGroupTimeLimitationTypes.SinirlamaYok : AccessGroupTimeLimitationTypes.SurekliYasak);
                                    // Convert.ToByte throws OverflowException outside 0–255;
                                    // GetTimeZoneNo keeps assigned numbers within 1–255.
                                    request.TimeZoneNo = Convert.ToByte(tz.No);
                                    // AdditionalHour is 0 in every plan except 6, which copies it
                                    // from the plan, and 7, which sends 1.
                                    request.AdditionalHour = 0;
                                }
                                break;
                            case 2:
                                {
                                    request.PanelSerialNo = device.MacAddress;
                                    request.PanelNo = device.No;
                                    request.LocalIpAddress = device.IPAddress;
                                    request.LocalTcpPort = device.Port;
                                    // The weekly plan always uses HaftalikPlan, whatever the value
                                    // of AccessActive.
                                    request.AccessGroupTimeLimitationTypeID = (byte)AccessGroupTimeLimitationTypes.HaftalikPlan;
                                    request.TimeZoneNo = Convert.ToByte(tz.No);
                                    // StartHour and EndHour are the same request fields that plan
                                    // 5 fills from its own start and end times.
                                    request.StartHour = tz.Valtelix_PlanWeekly.StartTime;
                                    request.EndHour = tz.Valtelix_PlanWeekly.EndTime;
                                    // The flag is sent as the two-character string "01" for true
                                    // and "00" for false.
                                    request.NoAdditionalTwoHoursControl = tz.Valtelix_PlanWeekly.AdditionalHour ? "01" : "00";
                                    request.AdditionalHour = 0;

                                    // Each day row sets one weekday flag: DayOfWeekID 1 is Monday
                                    // and 7 is Sunday. Other ids are ignored, a weekday with no
                                    // row keeps the request's default, and with duplicate ids the
                                    // last row wins.
                                    foreach (var day in tz.Valtelix_PlanWeekly.Valtelix_PlanWeeklyDayOfWeeks.ToList())
                                    {
                                        switch (day.DayOfWeekID)
                                        {
                                            case 1:
                                                request.Monday = day.IsActive;
                                                break;
                                            case 2:
                                                request.Tuesday = day.IsActive;
                                                break;
                                            case 3:
                                                request.Wednesday = day.IsActive;
                                                break;
                                            case 4:
                                                request.Thursday = day.IsActive;
                                                break;
                                            case 5:
                                                request.Friday = day.IsActive;
                                                break;
                                            case 6:
                                                request.Saturday = day.IsActive;
                                                break;
                                            case 7:
                                                request.Sunday = day.IsActive;
                                                break;
                                            default:
                                                break;
                                        }
                                    }

                                }
                                break;
                            case 3:
                                {
                                    request.PanelSerialNo = device.MacAddress;
                                    request.PanelNo = device.No;
                                    request.LocalIpAddress = device.IPAddress;
                                    request.LocalTcpPort = device.Port;
                                    // The monthly plan always uses AylikPlan, whatever the value
                                    // of AccessActive.
                                    request.AccessGroupTimeLimitationTypeID = (byte)AccessGroupTimeLimitationTypes.AylikPlan;
                                    request.TimeZoneNo = Convert.ToByte(tz.No);
                                    request.AdditionalHour = 0;

                                    // DayOfMonthID n sets request.Dayn for n from 1 to 31. Ids
                                    // outside that range are ignored, and days with no row keep
                                    // their defaults.
                                    foreach (var day in tz.Valtelix_PlanMonthly.Valtelix_PlanMonthlyDayOfMonths.ToList())
                                    {
                                        switch (day.DayOfMonthID)
                                        {
                                            case 1:
                                                request.Day1 = day.IsActive;
                                                break;
                                            case 2:
                                                request.Day2 = day.IsActive;
                                                break;
                                            case 3:
                                                request.Day3 = day.IsActive;
                                                break;
                                            case 4:
                                                request.Day4 = day.IsActive;
                                                break;
                                            case 5:
                                                request.Day5 = day.IsActive;
                                                break;
                                            case 6:
                                                request.Day6 = day.IsActive;
                                                break;
                                            case 7:
                                                request.Day7 = day.IsActive;
                                                break;
                                            case 8:
                                                request.Day8 = day.IsActive;
                                                break;
                                            case 9:
                                                request.Day9 = day.IsActive;
                                                break;
                                            case 10:
                                                request.Day10 = day.IsActive;
                                                break;
                                            case 11:
                                                request.Day11 = day.IsActive;
                                                break;
                                            case 12:
                                                request.Day12 = day.IsActive;
                                                break;
                                            case 13:
                                                request.Day13 = day.IsActive;
                                                break;
                                            case 14:
                                                request.Day14 = day.IsActive;
                                                break;
                                            case 15:
                                                request.Day15 = day.IsActive;
                                                break;
                                            case 16:
                                                request.Day16 = day.IsActive;
                                                break;
                                            case 17:
                                                request.Day17 = day.IsActive;
                                                break;
                                            case 18:
                                                request.Day18 = day.IsActive;
                                                break;
                                            case 19:
                                                request.Day19 = day.IsActive;
                                                break;
                                            case 20:
                                                request.Day20 = day.IsActive;
                                                break;
                                            case 21:
                                                request.Day21 = day.IsActive;
                                                break;
                                            case 22:
                                                request.Day22 = day.IsActive;
                                                break;
                                            case 23:
                                                request.Day23 = day.IsActive;
                                                break;
                                            case 24:
                                                request.Day24 = day.IsActive;
                                                break;
                                            case 25:
                                                request.Day25 = day.IsActive;
                                                break;
                                            case 26:
                                                request.Day26 = day.IsActive;
                                                break;
                                            case 27:
                                                request.Day27 = day.IsActive;
                                                break;
                                            case 28:
                                                request.Day28 = day.IsActive;
                                                break;
                                            case 29:
                                                request.Day29 = day.IsActive;
                                                break;
                                            case 30:
                                                request.Day30 = day.IsActive;
                                                break;
                                            case 31:
                                                request.Day31 = day.IsActive;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                break;
                            case 8:
                                {
                                    request.PanelSerialNo = device.MacAddress;
                                    request.PanelNo = device.No;
                                    request.LocalIpAddress = device.IPAddress;
                                    request.LocalTcpPort = device.Port;
                                    // Per-day fields numbered 1 to 7 map to Monday through Sunday.
                                    // Each day sends its own active flag and its own start and end
                                    // time.
                                    request.AccessGroupTimeLimitationTypeID = (byte)AccessGroupTimeLimitationTypes.HaftalikPlanVeGunlukSaatSiniri;
                                    request.TimeZoneNo = Convert.ToByte(tz.No);
                                    request.Monday = tz.Valtelix_PlanWeeklyAndDailyHour.DayActive1;
                                    request.MondayStartTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayStartTime1;
                                    request.MondayEndTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayEndTime1;
                                    request.Tuesday = tz.Valtelix_PlanWeeklyAndDailyHour.DayActive2;
                                    request.TuesdayStartTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayStartTime2;
                                    request.TuesdayEndTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayEndTime2;
                                    request.Wednesday = tz.Valtelix_PlanWeeklyAndDailyHour.DayActive3;
                                    request.WednesdayStartTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayStartTime3;
                                    request.WednesdayEndTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayEndTime3;
                                    request.Thursday = tz.Valtelix_PlanWeeklyAndDailyHour.DayActive4;
                                    request.ThursdayStartTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayStartTime4;
                                    request.ThursdayEndTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayEndTime4;
                                    request.Friday = tz.Valtelix_PlanWeeklyAndDailyHour.DayActive5;
                                    request.FridayStartTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayStartTime5;
                                    request.FridayEndTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayEndTime5;
                                    request.Saturday = tz.Valtelix_PlanWeeklyAndDailyHour.DayActive6;
                                    request.SaturdayStartTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayStartTime6;
                                    request.SaturdayEndTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayEndTime6;
                                    request.Sunday = tz.Valtelix_PlanWeeklyAndDailyHour.DayActive7;
                                    request.SundayStartTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayStartTime7;
                                    request.SundayEndTime = tz.Valtelix_PlanWeeklyAndDailyHour.DayEndTime7;
                                    request.AdditionalHour = 0;
                                }
                                break;
                            case 4:
                                {
                                    request.PanelSerialNo = device.MacAddress;
                                    request.PanelNo = device.No;
                                    request.LocalIpAddress = device.IPAddress;
                                    request.LocalTcpPort = device.Port;
                                    // Date-range plan: AccessActive picks IkiTarihArasiGecis or
                                    // IkiTarihArasiYasak, and the plan's StartDate and EndDate are
                                    // copied over.
                                    request.AccessGroupTimeLimitationTypeID = (byte)(tz.AccessActive ? AccessGroupTimeLimitationTypes.IkiTarihArasiGecis : AccessGroupTimeLimitationTypes.IkiTarihArasiYasak);
                                    request.TimeZoneNo = Convert.ToByte(tz.No);
                                    request.StartDate = tz.Valtelix_PlanTwoDate.StartDate;
                                    request.EndDate = tz.Valtelix_PlanTwoDate.EndDate;
                                    request.AdditionalHour = 0;
                                }
                                break;
                            case 5:
                                {
                                    request.PanelSerialNo = device.MacAddress;
                                    request.PanelNo = device.No;
                                    request.LocalIpAddress = device.IPAddress;
                                    request.LocalTcpPort = device.Port;
                                    // Time-range plan: AccessActive picks IkiSaatArasiGecis or
                                    // IkiSaatArasiYasak, and the plan's times go into StartHour
                                    // and EndHour.
                                    request.AccessGroupTimeLimitationTypeID = (byte)(tz.AccessActive ? AccessGroupTimeLimitationTypes.IkiSaatArasiGecis : AccessGroupTimeLimitationTypes.IkiSaatArasiYasak);
                                    request.TimeZoneNo = Convert.ToByte(tz.No);
                                    request.StartHour = tz.Valtelix_PlanTwoTime.StartTime;
                                    request.EndHour = tz.Valtelix_PlanTwoTime.EndTime;
                                    request.AdditionalHour = 0;
                                }
                                break;
                            case 6:
                                {
                                    request.PanelSerialNo = device.MacAddress;
                                    request.PanelNo = device.No;
                                    request.LocalIpAddress = device.IPAddress;
                                    request.LocalTcpPort = device.Port;
                                    // Multi-hour plan: AccessActive picks CokluSaatGecis or
                                    // CokluSaatYasak, and three start hours are sent.
                                    request.AccessGroupTimeLimitationTypeID = (byte)(tz.AccessActive ? AccessGroupTimeLimitationTypes.CokluSaatGecis : AccessGroupTimeLimitationTypes.CokluSaatYasak);
                                    request.TimeZoneNo = Convert.ToByte(tz.No);
                                    request.FirstStartHour = tz.Valtelix_PlanMultiHour.FirstStartHour;
                                    request.SecondStartHour = tz.Valtelix_PlanMultiHour.SecondStartHour;
                                    request.ThirdStartHour = tz.Valtelix_PlanMultiHour.ThirdStartHour;
                                    // This is the only plan whose AdditionalHour comes from stored
                                    // data and not from a constant.
                                    request.AdditionalHour = tz.Valtelix_PlanMultiHour.AdditionalHour;
                                }
                                break;
                            case 7:
                                {
                                    request.PanelSerialNo = device.MacAddress;
                                    request.PanelNo = device.No;
                                    request.LocalIpAddress = device.IPAddress;
                                    request.LocalTcpPort = device.Port;
                                    // Six-period plan: AccessActive picks AltiliSaatGecis or
                                    // AltiliSaatYasak, and six start and end pairs are copied in
                                    // order.
                                    request.AccessGroupTimeLimitationTypeID = (byte)(tz.AccessActive ? AccessGroupTimeLimitationTypes.AltiliSaatGecis : AccessGroupTimeLimitationTypes.AltiliSaatYasak);
                                    request.TimeZoneNo = Convert.ToByte(tz.No);
                                    request.StartTime1 = tz.Valtelix_PlanSixHourAccess.TimePeriodStartTime1;
                                    request.EndTime1 = tz.Valtelix_PlanSixHourAccess.TimePeriodEndTime1;
                                    request.StartTime2 = tz.Valtelix_PlanSixHourAccess.TimePeriodStartTime2;
                                    request.EndTime2 = tz.Valtelix_PlanSixHourAccess.TimePeriodEndTime2;
                                    request.StartTime3 = tz.Valtelix_PlanSixHourAccess.TimePeriodStartTime3;
                                    request.EndTime3 = tz.Valtelix_PlanSixHourAccess.TimePeriodEndTime3;
                                    request.StartTime4 = tz.Valtelix_PlanSixHourAccess.TimePeriodStartTime4;
                                    request.EndTime4 = tz.Valtelix_PlanSixHourAccess.TimePeriodEndTime4;
                                    request.StartTime5 = tz.Valtelix_PlanSixHourAccess.TimePeriodStartTime5;
                                    request.EndTime5 = tz.Valtelix_PlanSixHourAccess.TimePeriodEndTime5;
                                    request.StartTime6 = tz.Valtelix_PlanSixHourAccess.TimePeriodStartTime6;
                                    request.EndTime6 = tz.Valtelix_PlanSixHourAccess.TimePeriodEndTime6;
                                    // Fixed at 1 for this plan, unlike the 0 sent by the other
                                    // constant cases.
                                    request.AdditionalHour = 1;

                                }
                                break;
                            default:
                                break;
                        }

                        // The synchronous service call runs on the thread pool and is awaited, so
                        // each device task waits for one reply before sending its next zone.
                        var response = await Task.Run(() => _timeZoneService.SendTimeZone(request));

                        // At a device's first failed send, one line naming its SerialNumber is
                        // added, saying the settings could not be sent to that device. The return
                        // then ends that device's task, so its remaining zones are not sent; other
                        // devices carry on.
                        if (!response.Status)
                        {
                            // Several device tasks can append at the same time and string
                            // concatenation is not atomic, hence the lock.
                            lock (tasks) allMessages += "-" + device.SerialNumber + " nolu cihaza ayarlar gönderilemedi!\n";
                            return;
                        }
                    }
                });
                tasks.Add(t);
            }

            // An exception thrown inside a device task, such as a byte overflow, is rethrown here
            // instead of being turned into a message.
            await Task.WhenAll(tasks);

            // An empty allMessages means every device accepted every zone, and the standard
            // success caption is returned; otherwise the collected failure lines become the
            // message.
            return new SuccessResult(string.IsNullOrEmpty(allMessages) ? Messages.OperationSuccessCaption : allMessages);
        }

        /// <summary>
        /// Returns the lowest No from 1 to 255 not used by any zone, making one Any query per
        /// candidate. When all are used, it returns an error with Data 0 saying the limit for time
        /// zones has been reached.
        /// </summary>
        public IDataResult<int> GetTimeZoneNo()
        {
            for (int i = 1; i <= 255; i++)
            {
                if (!_valtelix_TimeZoneDal.Any(x => x.No == i))
                {
                    return new SuccessDataResult<int>(i);
                }
            }

            return new ErrorDataResult<int>(0, "Zaman bölgeleri için maksimum sınıra ulaşıldı");
        }

        /// <summary>
        /// Reduces the service response to its Status flag.
        /// </summary>
        private bool SendTimeZone(TimeZoneRequest timeZoneRequest)
        {
            if (this._timeZoneService.SendTimeZone(timeZoneRequest).Status)
            {
                return true;
            }

            return false;
        }
    }
}
