/*
 * Holds one day-and-period relay schedule entry as plain settable data, with the panel address
 * from BaseRequest.
 */
namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// One relay calendar period for "%ZW". The times are text, padded to two digits.
    /// </summary>
    public class Mw305RelayCalendarRequest : BaseRequest
    {
        public byte DayOfWeek { get; set; }
        /// <summary>
        /// Because this is text, the caller must pad it: period 3 is set as "03", which matches the
        /// form RelayCalendarRequest uses to read it back.
        /// </summary>
        public string TimePeriod { get; set; }
        public bool TimePeriodActive { get; set; }
        public string StartHour { get; set; }
        public string StartMinute { get; set; }
        public string EndHour { get; set; }
        public string EndMinute { get; set; }
        /// <summary>
        /// RelayStatus1 to RelayStatus8 are independent bytes, and each stays 0 unless set.
        /// </summary>
        public byte RelayStatus1 { get; set; }
        public byte RelayStatus2 { get; set; }
        public byte RelayStatus3 { get; set; }
        public byte RelayStatus4 { get; set; }
        public byte RelayStatus5 { get; set; }
        public byte RelayStatus6 { get; set; }
        public byte RelayStatus7 { get; set; }
        public byte RelayStatus8 { get; set; }
    }
}
