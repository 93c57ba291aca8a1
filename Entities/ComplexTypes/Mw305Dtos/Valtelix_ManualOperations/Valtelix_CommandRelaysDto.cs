using Core.Entities.Abstract;
using System.Collections.Generic;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_ManualOperations
{
    /// <summary>
    /// Relay command for the relays of the selected readers.
    /// </summary>
    public class Valtelix_CommandRelaysDto : IDto
    {
        public List<int> Valtelix_ReaderIds { get; set; }
        public int CommandType { get; set; }
    }
}
