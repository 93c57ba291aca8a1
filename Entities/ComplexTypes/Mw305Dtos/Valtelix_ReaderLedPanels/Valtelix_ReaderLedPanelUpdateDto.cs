/*
 * Update payload for a reader and LED panel link: Id selects the row, and it also carries the
 * reader id and the LED panel setting id.
 */
using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_ReaderLedPanels
{
    public class Valtelix_ReaderLedPanelUpdateDto:IDto
    {
        public int Id { get; set; }

        public int Valtelix_ReaderId { get; set; }

        public int LedPanelSettingId { get; set; }
    }
}
