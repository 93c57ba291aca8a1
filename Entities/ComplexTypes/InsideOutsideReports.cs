/*
 * Row shape for an inside/outside report, holding a tag, a plate, a person's name and the company,
 * department and block names. Display attributes supply the Turkish column labels that a view or
 * export shows.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities.ComplexTypes
{
    public class InsideOutsideReports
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
    }
}
