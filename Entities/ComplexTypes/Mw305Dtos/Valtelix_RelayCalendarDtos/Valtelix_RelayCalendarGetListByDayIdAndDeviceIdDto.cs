/*
 * Flattened row that joins a device's number, IP address, port and serial number with one relay
 * calendar time period and its relay states. The fields ending in 1 to 4 cover four relays, and
 * each relay keeps RelayActive and RelayStatusActive as separate flags. StartHour and EndHour are
 * strings here, unlike the DateTime fields on the calendar setting DTOs, so they must be parsed
 * before they can be used as times.
 */
using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayCalendarDtos
{
    public class Valtelix_RelayCalendarGetListByDayIdAndDeviceIdDto : IDto
    {
        public string DeviceNo { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; }
        public string SerialNumber { get; set; }
        public int RelayCalendarID { get; set; }
        public int DeviceSettingID { get; set; }
        public int DayID { get; set; }
        public int RelayCalendarSettingID { get; set; }
        public int TimePeriod { get; set; }
        public bool TimePeriodActive { get; set; }
        public string StartHour { get; set; }
        public string EndHour { get; set; }
        public int RelayStatusSettingID { get; set; }
        public bool RelayActive1 { get; set; }
        public bool RelayActive2 { get; set; }
        public bool RelayActive3 { get; set; }
        public bool RelayActive4 { get; set; }
        public bool RelayStatusActive1 { get; set; }
        public bool RelayStatusActive2 { get; set; }
        public bool RelayStatusActive3 { get; set; }
        public bool RelayStatusActive4 { get; set; }
    }
}
