/*
 * Holds one calendar period: its day, start and end time, an active flag and eight relay bytes.
 */
namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// One relay calendar period, as "%ZR" returns it.
    /// </summary>
    public class RelayCalendarResponse : BaseResponse
    {
        public string DayOfWeek { get; set; }
        public string TimePeriod { get; set; }
        public bool TimePeriodActive { get; set; }
        /// <summary>
        /// Hours and minutes are strings, so no range is checked and a value such as "08" keeps its
        /// leading zero.
        /// </summary>
        public string StartHour { get; set; }
        public string StartMinute { get; set; }
        public string EndHour { get; set; }
        public string EndMinute { get; set; }
        /// <summary>
        /// Eight relay slots, suffix 1 to 8; each byte holds 0 to 255.
        /// </summary>
        public byte PanelRelay1 { get; set; }
        public byte PanelRelay2 { get; set; }
        public byte PanelRelay3 { get; set; }
        public byte PanelRelay4 { get; set; }
        public byte PanelRelay5 { get; set; }
        public byte PanelRelay6 { get; set; }
        public byte PanelRelay7 { get; set; }
        public byte PanelRelay8 { get; set; }
    }
}
