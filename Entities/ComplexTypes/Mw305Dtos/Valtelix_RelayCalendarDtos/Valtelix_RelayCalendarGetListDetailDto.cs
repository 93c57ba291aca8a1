/*
 * Display row for a relay calendar listing. Here TimePeriodActive and each relay flag are strings
 * carrying formatted text rather than booleans. The trailing fields keep the ids of the calendar,
 * the time period setting, the relay status setting, the day and the device model next to that
 * text.
 */
using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayCalendarDtos
{
    public class Valtelix_RelayCalendarGetListDetailDto : IDto
    {
        public string DeviceNo { get; set; }
        public string DayName { get; set; }
        public int TimePeriod { get; set; }
        public string TimePeriodActive { get; set; }
        public string StartHour { get; set; }
        public string EndHour { get; set; }
        public string RelayActive1 { get; set; }
        public string RelayStatusActive1 { get; set; }
        public string RelayActive2 { get; set; }
        public string RelayStatusActive2 { get; set; }
        public string RelayActive3 { get; set; }
        public string RelayStatusActive3 { get; set; }
        public string RelayActive4 { get; set; }
        public string RelayStatusActive4 { get; set; }
        public int RelayCalendarID { get; set; }
        public int RelayCalendarSettingID { get; set; }
        public int RelayStatusSettingID { get; set; }
        public int DayID { get; set; }
        public int DeviceModelID { get; set; }
    }
}
