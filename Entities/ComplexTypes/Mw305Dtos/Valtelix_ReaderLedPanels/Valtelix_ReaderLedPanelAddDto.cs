/*
 * Add payload that carries only the LED panel setting id; it has no reader id.
 */
using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_ReaderLedPanels
{
    public class Valtelix_ReaderLedPanelAddDto:IDto
    {
        public int LedPanelSettingId { get; set; }
    }
}
