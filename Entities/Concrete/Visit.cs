/*
 * Visit entity with a guest person, an optional host person, an optional access group, start and
 * end dates, and an explanation.
 */
using Core.Entities.Concrete;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Visit : CreatedModifiableEntity
    {

        public int GuestPersonID { get; set; }
        public int? HostPersonID { get; set; }
        public string Explanation { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int? Valtelix_AccessGroupID { get; set; }
        #region References

        /// <summary>
        /// ForeignKey ties GuestPerson to GuestPersonID and HostPerson to the nullable
        /// HostPersonID. As a result, every visit has a guest id while the host relation is
        /// optional.
        /// </summary>
        [ForeignKey("GuestPersonID")]
        public virtual Person GuestPerson { get; set; }

        [ForeignKey("HostPersonID")]
        public virtual Person HostPerson { get; set; }

        [ForeignKey("Valtelix_AccessGroupID")]
        public virtual Entities.Concrete.Valtelix_AccessGroup Valtelix_AccessGroup { get; set; }

        #endregion
    }
}
