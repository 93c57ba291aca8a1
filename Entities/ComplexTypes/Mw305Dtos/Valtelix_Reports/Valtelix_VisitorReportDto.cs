/*
 * One visitor pass event for reporting: tag, visitor name, device and reader names, pass type and
 * event code name.
 */
using Core.Entities.Abstract;
using System;
using System.ComponentModel.DataAnnotations;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_Reports
{
    public class Valtelix_VisitorReportDto : IDto
    {
        public string TagId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DeviceName { get; set; }
        public string ReaderName { get; set; }
        public string PassType { get; set; }
        public string EventCodeName { get; set; }

        /// <summary>
        /// Slashes separate day, month and year here, followed by 24-hour time with seconds. Edit
        /// fields use the same format.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd/MM/yyyy HH:mm:ss}")]
        public DateTime EventTime { get; set; }
    }
}
