/*
 * Read shape of one relay's state row, tied to its time period through RelayCalendarSettingID and
 * to its relay through RelayNo.
 */
using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayStatusSettings
{
    public class Valtelix_RelayStatusSettingGetDto : IDto
    {
        public int Id { get; set; }
        public bool RelayActive { get; set; }
        public bool RelayStatusActive { get; set; }
        public int RelayCalendarSettingID { get; set; }
        public int RelayNo { get; set; }
    }
}
