/*
 * Row of a pass report that joins person, company, department, block, device, reader, access type
 * and event details for one pass. Display attributes give the Turkish column headings, such as
 * Etiket for the tag and Tarih for the event time.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Entities.ComplexTypes
{
    public class PassReports
    {
        [Display(Name = "Etiket")]
        public string TagId { get; set; }

        [Display(Name = "Plaka")]
        public string Plate { get; set; }

        [Display(Name = "Ad")]
        public string FirstName { get; set; }

        [Display(Name = "Soyad")]
        public string LastName { get; set; }

        [Display(Name = "Firma")]
        public string CompanyName { get; set; }

        [Display(Name = "Departman")]
        public string DepartmentName { get; set; }

        [Display(Name = "Blok")]
        public string BlockName { get; set; }

        [Display(Name = "Cihaz Adı")]
        public string DeviceName { get; set; }

        [Display(Name = "Okuyucu Adı")]
        public string ReaderName { get; set; }

        [Display(Name = "Geçiş Tipi")]
        public string AccessTypeName { get; set; }

        /// <summary>
        /// Unlike the report response DTOs, this has no DisplayFormat, so EventTime uses the
        /// default DateTime formatting.
        /// </summary>
        [Display(Name = "Tarih")]
        public DateTime EventTime { get; set; }

        [Display(Name = "Olay")]
        public string EventCodeName { get; set; }
    }
}
