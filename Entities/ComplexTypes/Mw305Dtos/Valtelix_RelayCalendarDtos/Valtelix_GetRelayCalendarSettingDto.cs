/*
 * Request pair that selects relay calendar settings for one device on one day.
 */
using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayCalendarDtos
{
    public class Valtelix_GetRelayCalendarSettingDto : IDto
    {
        public int DeviceID { get; set; }
        public int DayID { get; set; }
    }
}
