/*
 * Calendar that can switch a person between access groups. Persons reach it through
 * Valtelix_PersonSetting.AccessGroupCalendarID.
 */
using Core.Entities.Concrete;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_AccessGroupCalendar : CreatedModifiableEntity
    {
        public Valtelix_AccessGroupCalendar()
        {
            Persons = new HashSet<Person>();

        }
        public int No { get; set; }
        public string Name { get; set; }
        public bool WorkingMode { get; set; }
        /// <summary>
        /// The three AccessGroupIDForCalendar fields are plain ints with no navigation, so the
        /// database does not tie them to a Valtelix_AccessGroup row.
        /// </summary>
        public int AccessGroupIDForCalendar1 { get; set; }
        public int AccessGroupIDForCalendar2 { get; set; }
        public int AccessGroupIDForCalendar3 { get; set; }
        public DateTime Date1 { get; set; }
        /// <summary>
        /// Hour1 and Hour2 are full DateTime values, kept apart from Date1 and Date2.
        /// </summary>
        public DateTime Hour1 { get; set; }
        public DateTime Date2 { get; set; }
        public DateTime Hour2 { get; set; }

        public virtual ICollection<Person> Persons { get; set; }
    }
}
