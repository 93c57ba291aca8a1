/*
 * Company list row with the authorized contact's first and last name, email, and two phone
 * numbers. The Id column is labelled # and the other fields carry Turkish headings for display.
 */
using Core.Entities.Abstract;
using System.ComponentModel.DataAnnotations;

namespace Entities.ComplexTypes
{
    public class PersonCompanyGetList : IDto
    {
        [Display(Name = "#")]
        public int Id { get; set; }

        [Display(Name = "Ad")]
        public string Name { get; set; }

        [Display(Name = "Yetkili Adı")]
        public string AuthorizedFirstName { get; set; }

        [Display(Name = "Yetkili Soyadı")]
        public string AuthorizedLastName { get; set; }

        [Display(Name = "Email")]
        public string Email { get; set; }

        [Display(Name = "Dahili Tel. No")]
        public string PhoneNumber { get; set; }

        [Display(Name = "Cep Tel. No")]
        public string MobilePhoneNumber { get; set; }
    }
}
