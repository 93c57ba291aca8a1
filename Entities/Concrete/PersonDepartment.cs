/*
 * Department entity with a name and its persons. Persons starts as an empty set, so new instances
 * can take additions without a null check.
 */
using Core.Entities.Concrete;
using System.Collections.Generic;

namespace Entities.Concrete
{
    public class PersonDepartment : CreatedModifiableEntity
    {
        public PersonDepartment()
        {
            Persons = new HashSet<Person>();
        }

        public string Name { get; set; }
        public virtual ICollection<Person> Persons { get; set; }
    }
}
