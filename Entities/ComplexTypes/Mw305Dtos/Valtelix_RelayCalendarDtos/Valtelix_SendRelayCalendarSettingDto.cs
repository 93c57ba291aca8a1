/*
 * Device and day pair that names which relay calendar settings to send.
 */
using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayCalendarDtos
{
    public class Valtelix_SendRelayCalendarSettingDto : IDto
    {
        public int DeviceID { get; set; }
        public int DayID { get; set; }
    }
}
