/*
 * Person list row with identity number, name, tag, plate, contact details and registration date.
 * Company, department and block come as names rather than ids. Display attributes supply the
 * column headings, with # used for Id.
 */
using Core.Entities.Abstract;
using System;
using System.ComponentModel.DataAnnotations;

namespace Entities.ComplexTypes.Persons
{
    public class PersonGetListDetailDto : IDto
    {
        [Display(Name = "#")]
        public int Id { get; set; }

        [Display(Name = "Kimlik")]
        public string IdentityNumber { get; set; }

        [Display(Name = "Ad")]
        public string FirstName { get; set; }

        [Display(Name = "Soyad")]
        public string LastName { get; set; }

        [Display(Name = "Etiket")]
        public string TagId { get; set; }

        [Display(Name = "Plaka")]
        public string Plate { get; set; }

        [Display(Name = "Firma")]
        public string CompanyName { get; set; }

        [Display(Name = "Departman")]
        public string DepartmentName { get; set; }

        [Display(Name = "Blok")]
        public string BlockName { get; set; }


        [Display(Name = "Tel. No")]
        public string MobilePhoneNumber { get; set; }

        [Display(Name = "Email")]
        public string Email { get; set; }

        /// <summary>
        /// CreatedDate has no DisplayFormat, so it shows in the default DateTime format under the
        /// heading Kayıt Tarihi.
        /// </summary>
        [Display(Name = "Kayıt Tarihi")]
        public DateTime CreatedDate { get; set; }
    }
}
