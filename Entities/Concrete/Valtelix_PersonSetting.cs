/*
 * Per-person access data: user number, password, access group and an optional calendar. The
 * AccessGroupCalendarActive flag and the nullable AccessGroupCalendarID are stored separately, so
 * one can be set without the other.
 */
using Core.Entities.Concrete;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_PersonSetting : CreatedModifiableEntity
    {
        public int PersonID { get; set; }
        public int UserNo { get; set; }
        public string Password { get; set; }
        public int AccessGroupId { get; set; }
        public bool AccessGroupCalendarActive { get; set; }
        public int? AccessGroupCalendarID { get; set; }
        public bool IsInside { get; set; }
        [ForeignKey("PersonID")]
        public virtual Person Person { get; set; }
        [ForeignKey("AccessGroupCalendarID")]
        public virtual Valtelix_AccessGroupCalendar Valtelix_AccessGroupCalendar { get; set; }
        [ForeignKey("AccessGroupId")]
        public virtual Valtelix_AccessGroup Valtelix_AccessGroup { get; set; }

    }
}
