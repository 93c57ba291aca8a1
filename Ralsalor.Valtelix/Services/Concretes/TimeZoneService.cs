/*
 * Builds fixed-width ASCII command frames for panel time zones and exchanges them through
 * IPanelService.GetPanelData. SendTimeZone writes a header, then a body chosen by
 * AccessGroupTimeLimitationTypeID, then the additional hour and the "**\r" terminator. GetTimeZone
 * sends a short read frame and slices its fields from fixed reply positions. Both methods check
 * the local IP first and skip the panel call when that check reports an error. Both also run the
 * call on a new thread that is joined at once, so the caller blocks until GetPanelData returns.
 */
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Infrastructure;
using Ralsalor.Valtelix.Infrastructure.Parsing;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Concretes
{
    public class TimeZoneService : ITimeZoneService
    {
        #region Inject
        /// <summary>
        /// Carries each frame to the panel and returns its answer; it is the only dependency and is
        /// shared by both methods.
        /// </summary>
        private readonly IPanelService _panelService;
        #endregion
        #region Constructor
        public TimeZoneService(IPanelService panelService)
        {
            _panelService = panelService;
        }
        #endregion
        /// <summary>
        /// Every field is zero-padded decimal text at a fixed width, because the reply and the
        /// panel are read by position: "%NG", serial 4, panel 3, time zone 4, type 2, body,
        /// additional hour, "**\r". PadLeft never truncates, so a serial longer than four
        /// characters, or a value wider than its field, shifts every later field. Each body branch
        /// ends with zero filler after its data. When the type ID matches none of the listed types,
        /// no body is appended at all.
        /// </summary>
        public BaseResponse SendTimeZone(TimeZoneRequest request)
        {
            var response = new BaseResponse();
            // Only the ErrorMessage of this result is consulted, and only after the frame is
            // built; the frame itself does not depend on it.
            var ipverify = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);
            var sendData = "%NG";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += request.TimeZoneNo.ToString().PadLeft(4, '0');
            sendData += request.AccessGroupTimeLimitationTypeID.ToString().PadLeft(2, '0');

            // These two types carry no times, so the body is zeros only.
            if (request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.SinirlamaYok || request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.SurekliYasak)
            {
                sendData += "000000000000000000000000000000000000000000000000000000000000";
            }
            if (request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.IkiTarihArasiGecis || request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.IkiTarihArasiYasak)
            {
                // Appends the start and end dates as DDMMYY each, so 5 March 2024 to 31 December
                // 2024 gives "050324311224". Year.ToString().Substring(2, 2) keeps the last two
                // digits of a four-digit year.
                sendData += request.StartDate.Day.ToString().PadLeft(2, '0');
                sendData += request.StartDate.Month.ToString().PadLeft(2, '0');
                sendData += request.StartDate.Year.ToString().Substring(2, 2);
                sendData += request.EndDate.Day.ToString().PadLeft(2, '0');
                sendData += request.EndDate.Month.ToString().PadLeft(2, '0');
                sendData += request.EndDate.Year.ToString().Substring(2, 2);
                sendData += "000000000000000000000000000000000000000000000000";
            }
            if (request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.IkiSaatArasiGecis || request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.IkiSaatArasiYasak)
            {
                // Appends the start and end as HHMMSS each, built from the TimeSpan parts, so
                // 08:30:00 to 17:45:15 gives "083000174515". TimeSpan.Hours is the hour within a
                // day, so a span of a day or more loses its whole days here.
                sendData += request.StartHour.Hours.ToString().PadLeft(2, '0');
                sendData += request.StartHour.Minutes.ToString().PadLeft(2, '0');
                sendData += request.StartHour.Seconds.ToString().PadLeft(2, '0');
                sendData += request.EndHour.Hours.ToString().PadLeft(2, '0');
                sendData += request.EndHour.Minutes.ToString().PadLeft(2, '0');
                sendData += request.EndHour.Seconds.ToString().PadLeft(2, '0');
                sendData += "000000000000000000000000000000000000000000000000";
            }
            if (request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.HaftalikPlan)
            {
                // Builds an 8-bit mask with the highest bit first: a fixed 0, then Saturday down
                // to Sunday, so Sunday is bit 0 and Saturday is bit 6. Selecting only Monday and
                // Friday gives "00100010", which is sent as "22".
                string days = "0";
                if (request.PanelModel == 4)
                {
                    days += request.Saturday ? "1" : "0";
                    days += request.Friday ? "1" : "0";
                    days += request.Thursday ? "1" : "0";
                    days += request.Wednesday ? "1" : "0";
                    days += request.Tuesday ? "1" : "0";
                    days += request.Monday ? "1" : "0";
                    days += request.Sunday ? "1" : "0";
                }
                else
                {
                    days += request.Saturday ? "1" : "0";
                    days += request.Friday ? "1" : "0";
                    days += request.Thursday ? "1" : "0";
                    days += request.Wednesday ? "1" : "0";
                    days += request.Tuesday ? "1" : "0";
                    days += request.Monday ? "1" : "0";
                    days += request.Sunday ? "1" : "0";
                }
                //Haftanın hangi günleri aktif olduğu bilgisi
                sendData += ConversionTools.BinaryStringToHexString(days).PadLeft(2, '0');

                //No Additional Two Hours Control
                sendData += request.NoAdditionalTwoHoursControl.PadLeft(2,'0');
                //Start Hours And Minute
                sendData += request.StartHour.Hours.ToString().PadLeft(2, '0');
                sendData += request.StartHour.Minutes.ToString().PadLeft(2, '0');
                //End Hours And Minute
                sendData += request.EndHour.Hours.ToString().PadLeft(2, '0');
                sendData += request.EndHour.Minutes.ToString().PadLeft(2, '0');

                sendData += "000000000000000000000000000000000000000000000000";
            }

            if (request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.AylikPlan)
            {
                // Four mask bytes cover days 1 to 31, and within each byte the highest day comes
                // first, so the lowest day of the group is bit 0. Selecting only days 1 and 8
                // gives "10000001", sent as "81". A month with no days selected sends "00" four
                // times.
                var days1To8 = "";
                days1To8 += request.Day8 ? "1" : "0";
                days1To8 += request.Day7 ? "1" : "0";
                days1To8 += request.Day6 ? "1" : "0";
                days1To8 += request.Day5 ? "1" : "0";
                days1To8 += request.Day4 ? "1" : "0" ;
                days1To8 += request.Day3 ? "1" : "0" ;
                days1To8 += request.Day2 ? "1" : "0";
                days1To8 += request.Day1 ? "1" : "0" ;
                sendData += Infrastructure.ConversionTools.BinaryStringToHexString(days1To8).PadLeft(2,'0');

                var days9To16 = "";
                days9To16 += request.Day16 ? "1" : "0";
                days9To16 += request.Day15 ? "1" : "0";
                days9To16 += request.Day14 ? "1" : "0";
                days9To16 += request.Day13 ? "1" : "0";
                days9To16 += request.Day12 ? "1" : "0" ;
                days9To16 += request.Day11 ? "1" : "0" ;
                days9To16 += request.Day10 ? "1" : "0";
                days9To16 += request.Day9 ? "1" : "0" ;
                sendData += Infrastructure.ConversionTools.BinaryStringToHexString(days9To16).PadLeft(2,'0');

                var days17To24 = "";
                days17To24 += request.Day24 ? "1" : "0";
                days17To24 += request.Day23 ? "1" : "0";
                days17To24 += request.Day22 ? "1" : "0";
                days17To24 += request.Day21 ? "1" : "0";
                days17To24 += request.Day20 ? "1" : "0" ;
                days17To24 += request.Day19 ? "1" : "0" ;
                days17To24 += request.Day18 ? "1" : "0";
                days17To24 += request.Day17 ? "1" : "0" ;
                sendData += Infrastructure.ConversionTools.BinaryStringToHexString(days17To24).PadLeft(2,'0');

                // Only seven days remain, so a leading 0 keeps this group at eight bits; day 25 is
                // bit 0 and day 31 is bit 6.
                var days25To31 = "0";
                days25To31 += request.Day31 ? "1" : "0";
                days25To31 += request.Day30 ? "1" : "0";
                days25To31 += request.Day29 ? "1" : "0";
                days25To31 += request.Day28 ? "1" : "0";
                days25To31 += request.Day27 ? "1" : "0" ;
                days25To31 += request.Day26 ? "1" : "0" ;
                days25To31 += request.Day25 ? "1" : "0" ;
                sendData += Infrastructure.ConversionTools.BinaryStringToHexString(days25To31).PadLeft(2,'0');

                // Zeros fill the rest of the body after the 8 mask characters.
                sendData += "0000000000000000000000000000000000000000000000000000";
            }

            if (request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.CokluSaatGecis || request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.CokluSaatYasak || request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.CokluSaatGecisYemekhane)
            {
                // Appends three start times as HHMM each, with no end times, so 07:00, 12:30 and
                // 18:00 give "070012301800".
                sendData += request.FirstStartHour.Hours.ToString().PadLeft(2, '0');
                sendData += request.FirstStartHour.Minutes.ToString().PadLeft(2, '0');
                sendData += request.SecondStartHour.Hours.ToString().PadLeft(2, '0');
                sendData += request.SecondStartHour.Minutes.ToString().PadLeft(2, '0');
                sendData += request.ThirdStartHour.Hours.ToString().PadLeft(2, '0');
                sendData += request.ThirdStartHour.Minutes.ToString().PadLeft(2, '0');
                sendData += "000000000000000000000000000000000000000000000000";
            }
            if (request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.AltiliSaatGecis || request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.AltiliSaatYasak)
            {
                // Only the hour of each of the six times is sent, as two digits each; minutes and
                // seconds are dropped, so 07:45 goes out as "07".
                sendData += request.StartTime1.Hours.ToString().PadLeft(2, '0');
                sendData += request.StartTime2.Hours.ToString().PadLeft(2, '0');
                sendData += request.StartTime3.Hours.ToString().PadLeft(2, '0');
                sendData += request.StartTime4.Hours.ToString().PadLeft(2, '0');
                sendData += request.StartTime5.Hours.ToString().PadLeft(2, '0');
                sendData += request.StartTime6.Hours.ToString().PadLeft(2, '0');
                sendData += "000000000000000000000000000000000000000000000000";
            }

            if (request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.HaftalikPlanVeGunlukSaatSiniri || request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.IkiliSaatGecisHaftalikPlanHerGunAyri || request.AccessGroupTimeLimitationTypeID == (byte)AccessGroupTimeLimitationTypes.IkiliSaatYasakHaftalikPlanHerGunAyri)
            {
                // Uses the same Saturday-to-Sunday mask as the weekly plan, followed by a separate
                // start and end time for each day.
                string days = "0";
                if (request.PanelModel == 4)
                {
                    days += request.Saturday ? "1" : "0";
                    days += request.Friday ? "1" : "0";
                    days += request.Thursday ? "1" : "0";
                    days += request.Wednesday ? "1" : "0";
                    days += request.Tuesday ? "1" : "0";
                    days += request.Monday ? "1" : "0";
                    days += request.Sunday ? "1" : "0";
                }
                else
                {
                    days += request.Saturday ? "1" : "0";
                    days += request.Friday ? "1" : "0";
                    days += request.Thursday ? "1" : "0";
                    days += request.Wednesday ? "1" : "0";
                    days += request.Tuesday ? "1" : "0";
                    days += request.Monday ? "1" : "0";
                    days += request.Sunday ? "1" : "0";
                }
                //Haftanın hangi günleri aktif olduğu bilgisi
                sendData += ConversionTools.BinaryStringToHexString(days).PadLeft(2, '0');

                //Times
                sendData += request.MondayStartTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.MondayStartTime.Minutes.ToString().PadLeft(2, '0');
                sendData += request.MondayEndTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.MondayEndTime.Minutes.ToString().PadLeft(2, '0');

                sendData += request.TuesdayStartTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.TuesdayStartTime.Minutes.ToString().PadLeft(2, '0');
                sendData += request.TuesdayEndTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.TuesdayEndTime.Minutes.ToString().PadLeft(2, '0');

                sendData += request.WednesdayStartTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.WednesdayStartTime.Minutes.ToString().PadLeft(2, '0');
                sendData += request.WednesdayEndTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.WednesdayEndTime.Minutes.ToString().PadLeft(2, '0');

                sendData += request.ThursdayStartTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.ThursdayStartTime.Minutes.ToString().PadLeft(2, '0');
                sendData += request.ThursdayEndTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.ThursdayEndTime.Minutes.ToString().PadLeft(2, '0');

                sendData += request.FridayStartTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.FridayStartTime.Minutes.ToString().PadLeft(2, '0');
                sendData += request.FridayEndTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.FridayEndTime.Minutes.ToString().PadLeft(2, '0');

                sendData += request.SaturdayStartTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.SaturdayStartTime.Minutes.ToString().PadLeft(2, '0');
                sendData += request.SaturdayEndTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.SaturdayEndTime.Minutes.ToString().PadLeft(2, '0');

                sendData += request.SundayStartTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.SundayStartTime.Minutes.ToString().PadLeft(2, '0');
                sendData += request.SundayEndTime.Hours.ToString().PadLeft(2, '0');
                sendData += request.SundayEndTime.Minutes.ToString().PadLeft(2, '0');
                // Two zeros close the body after the 56 time characters.
                sendData += "00";
            }
            // This is one character when AdditionalHour is below 10; PadLeft(1) adds nothing to a
            // non-empty string, so a larger value lengthens the frame.
            sendData += request.AdditionalHour.ToString().PadLeft(1, '0');
            // Every frame ends with "**\r".
            sendData += "**\r";
            GetPanelDataResponse getPanelDataResponse = new GetPanelDataResponse();
            if (String.IsNullOrEmpty(ipverify.ErrorMessage))
            {
                // The thread runs GetPanelData and Join waits for it, so this method blocks just
                // as a direct call would. The lambda writes the captured getPanelDataResponse, and
                // Join makes that write visible before the reads below.
                var work = new Thread(
                                () => { getPanelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
                work.Start();
                work.Join();
                // When the panel call reports an error, its message is returned; otherwise the
                // character at index 10 of the reply is the operation code.
                if (String.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
                {
                    response.OperationCode = getPanelDataResponse.Answer.Substring(10, 1);
                    // Success holds only when the code equals the name of OperationCodes.O. The
                    // serial (index 3, 4 characters) and the panel number (index 7, 3 digits) are
                    // then read back from the reply. Any other code gives the fixed failure text.
                    if (response.OperationCode == OperationCodes.O.ToString())
                    {
                        response.PanelSerialNo = getPanelDataResponse.Answer.Substring(3, 4);
                        // Convert.ToByte throws for panel numbers above 255 or for non-digit text.
                        response.PanelNo = Convert.ToByte(getPanelDataResponse.Answer.Substring(7, 3));
                        response.SuccessMessage = "İşlem Başarılı !";
                        response.Status = true;
                        return response;
                    }
                    response.ErrorMessage = "İşlem Başarısız !";
                    response.Status = false;
                    return response;
                }
                response.ErrorMessage = getPanelDataResponse.ErrorMessage;
                response.Status = false;
                return response;
            }
            // The IP check failed, so no frame is sent.
            response.ErrorMessage = ipverify.ErrorMessage;
            response.Status = false;
            return response;
        }

        /// <summary>
        /// Frame: "%NR" + serial(4) + panel(3) + time zone(4) + "**\r". The library names no read
        /// command for time zones; "%NR" follows the W/R pairs of the other writes (%LW/%LR,
        /// %IW/%IR, %ZW/%ZR, %GW/%GR) on "%NG". The reply repeats the "%NG" frame under "$NR":
        /// time zone at 10–13, type at 14–15, the 60-character body at 16–75 and the additional
        /// hour at 76.
        /// </summary>
        public GetTimeZoneResponse GetTimeZone(GetTimeZoneRequest request)
        {
            var response = new GetTimeZoneResponse();
            // Checked before sending; on failure its message is returned and the panel is not
            // contacted.
            var ipverify = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);
            var sendData = "%NR";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += request.TimeZoneNo.ToString().PadLeft(4, '0');
            // The read frame has no body: just the header plus the time zone number, then the
            // terminator.
            sendData += "**\r";
            GetPanelDataResponse getPanelDataResponse = new GetPanelDataResponse();
            if (String.IsNullOrEmpty(ipverify.ErrorMessage))
            {
                // Uses the same blocking thread-and-join pattern as SendTimeZone.
                var work = new Thread(
                                () => { getPanelDataResponse = _panelService.GetPanelData(request, sendData, 10000); });
                work.Start();
                work.Join();
                // "$NR" may appear anywhere in the answer. When it is missing but ErrorMessage is
                // empty, the failure branch returns an empty ErrorMessage with Status false.
                if (getPanelDataResponse.Answer.Contains("$NR") && String.IsNullOrEmpty(getPanelDataResponse.ErrorMessage))
                {
                    response.PanelSerialNo = getPanelDataResponse.Answer.Substring(3, 4);
                    response.PanelNo = Convert.ToByte(getPanelDataResponse.Answer.Substring(7, 3));
                    // Convert.ToByte on a 4-digit field throws OverflowException for time zone
                    // numbers above 255.
                    response.TimeZoneNo = Convert.ToByte(getPanelDataResponse.Answer.Substring(10, 4));
                    response.AccessGroupTimeLimitationTypeID = Convert.ToByte(getPanelDataResponse.Answer.Substring(14, 2));
                    // The body is kept raw. Decoding it depends on the type at 14–15 and follows
                    // the layouts that SendTimeZone writes.
                    response.TimeZoneData = getPanelDataResponse.Answer.Substring(16, 60);
                    response.AdditionalHour = Convert.ToInt32(getPanelDataResponse.Answer.Substring(76, 1));
                    response.SuccessMessage = "İşlem Başarılı !";
                    response.Status = true;
                    return response;
                }
                response.ErrorMessage = getPanelDataResponse.ErrorMessage;
                response.Status = false;
                return response;
            }
            response.ErrorMessage = ipverify.ErrorMessage;
            response.Status = false;
            return response;
        }
    }
}
