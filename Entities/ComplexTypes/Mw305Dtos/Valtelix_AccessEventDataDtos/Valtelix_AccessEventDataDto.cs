using Core.Entities.Abstract;
using System;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessEventDataDtos
{
    /// <summary>
    /// One recent access event with its device name. PersonID is text, so an event without a
    /// person shows an empty string.
    /// </summary>
    public class Valtelix_AccessEventDataDto : IDto
    {
        public string DeviceName { get; set; }
        public string ReaderName { get; set; }
        public string EventCodeName { get; set; }
        public string AccessTypeName { get; set; }
        public string TagId { get; set; }
        public string PersonID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Plate { get; set; }
        public DateTime EventTime { get; set; }
        public string SerialNumber { get; set; }
        public int EventCode { get; set; }
    }
}
