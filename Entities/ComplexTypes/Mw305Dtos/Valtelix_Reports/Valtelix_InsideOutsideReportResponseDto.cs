/*
 * One event row of an inside/outside report. It names the device serial, reader number, report
 * type, card, and the person's name, company, department, block and title.
 */
using Core.Entities.Abstract;
using System;
using System.ComponentModel.DataAnnotations;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_Reports
{
    public class Valtelix_InsideOutsideReportResponseDto : IDto
    {
        public string DeviceSerialNo { get; set; }
        public byte ReaderNo { get; set; }
        public string ReportTypeName { get; set; }
        public string CardId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public string DepartmentName { get; set; }
        public string BlockName { get; set; }
        public string TitleName { get; set; }
        /// <summary>
        /// EventTime shows as day, month and four-digit year separated by dots, then 24-hour time
        /// with seconds. ApplyFormatInEditMode makes edit fields use the same format.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd.MM.yyyy HH:mm:ss}")]
        public DateTime EventTime { get; set; }
    }
}
