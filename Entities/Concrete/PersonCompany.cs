/*
 * Company entity with the authorized contact's details, an image URL and its persons. The
 * constructor sets Persons to an empty HashSet, so persons can be added to a new company without a
 * null check. ImageUrl is the only property marked as nullable.
 */
using Core.Entities.Concrete;
using System.Collections.Generic;

namespace Entities.Concrete
{
    public class PersonCompany : CreatedModifiableEntity
    {
        public PersonCompany()
        {
            Persons = new HashSet<Person>();
        }

        public string Name { get; set; }
        public string AuthorizedFirstName { get; set; }
        public string AuthorizedLastName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string MobilePhoneNumber { get; set; }
        public string? ImageUrl { get; set; }
        public virtual ICollection<Person> Persons { get; set; }
    }
}
