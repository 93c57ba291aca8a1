/*
 * Day and device pair for a transfer-from-Monday relay calendar operation.
 */
using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayCalendarDtos
{
    public class Valtelix_TransferFromMondayDto : IDto
    {
        public int DayID { get; set; }
        public int DeviceID { get; set; }
    }
}
