/*
 * Add payload for one relay's state within a calendar time period: the relay number plus separate
 * active and status-active flags.
 */
using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayStatusSettings
{
    public class Valtelix_RelayStatusSettingAddDto : IDto
    {
        public int Id { get; set; }
        public bool RelayActive { get; set; }
        public bool RelayStatusActive { get; set; }
        public int RelayCalendarSettingID { get; set; }
        public int RelayNo { get; set; }
    }
}
