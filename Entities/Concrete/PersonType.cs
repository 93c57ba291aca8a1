/*
 * Person type entity that implements IBaseEntity directly, with its own Id, a name and a Persons
 * set that starts empty.
 */
using Core.Entities.Abstract;
using System.Collections.Generic;

namespace Entities.Concrete
{
    public class PersonType : IBaseEntity
    {
        public PersonType()
        {
            Persons = new HashSet<Person>();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public virtual ICollection<Person> Persons { get; set; }
    }
}
