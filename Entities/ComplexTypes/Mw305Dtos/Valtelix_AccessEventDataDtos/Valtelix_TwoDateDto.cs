using Core.Entities.Abstract;
using System;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessEventDataDtos
{
    /// <summary>
    /// A date range given by its start and end.
    /// </summary>
    public class Valtelix_TwoDateDto : IDto
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}
