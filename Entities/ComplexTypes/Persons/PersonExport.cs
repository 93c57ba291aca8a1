/*
 * Flat person row for export, with every field a string. It uses DisplayName from
 * System.ComponentModel rather than Display from DataAnnotations. Code that reads
 * DisplayNameAttribute picks up these Turkish labels, while code that reads only Display(Name)
 * does not.
 */
using System.ComponentModel;

namespace Entities.ComplexTypes.Persons
{
    public class PersonExport
    {
        [DisplayName("Kimlik Numarası")]
        public string IdentityNumber { get; set; }

        [DisplayName("Ad")]
        public string FirstName { get; set; }

        [DisplayName("Soyad")]
        public string LastName { get; set; }

        [DisplayName("Plaka")]
        public string Plate { get; set; }

        [DisplayName("Etiket")]
        public string Tag { get; set; }

        [DisplayName("Firma")]
        public string Company { get; set; }

        [DisplayName("Departman")]
        public string Department { get; set; }

        [DisplayName("Blok")]
        public string Block { get; set; }

        [DisplayName("Apartman No")]
        public string ApartmentNo { get; set; }

        [DisplayName("Telefon")]
        public string Phone { get; set; }

        [DisplayName("Adres")]
        public string Address { get; set; }
    }
}
