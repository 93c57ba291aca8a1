/*
 * Block entity with a name and its persons. The constructor sets Persons to an empty set, so a new
 * instance starts with a non-null collection.
 */
using Core.Entities.Concrete;
using System.Collections.Generic;

namespace Entities.Concrete
{
    public class PersonBlock : CreatedModifiableEntity
    {
        public PersonBlock()
        {
            Persons = new HashSet<Person>();
        }

        public string Name { get; set; }

        public virtual ICollection<Person> Persons { get; set; }
    }
}
