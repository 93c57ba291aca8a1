/*
 * Numbered time zone used by access group settings. It can reference one plan of each of seven
 * kinds, and each plan row holds the TimeZoneID key back to this zone.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Core.Entities.Concrete;


namespace Entities.Concrete
{
    public class Valtelix_TimeZone : CreatedModifiableEntity
    {
        public Valtelix_TimeZone()
        {
            Valtelix_AccessGroupSettings = new HashSet<Valtelix_AccessGroupSetting>();

        }
        public int No { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Plan is a plain int with no navigation. The seven plan references below are independent
        /// of it and of each other, so more than one of them can be set at once.
        /// </summary>
        public int Plan { get; set; }
        public bool AccessActive { get; set; }


        public virtual ICollection<Valtelix_AccessGroupSetting> Valtelix_AccessGroupSettings { get; set; }
        public virtual Valtelix_PlanMonthly Valtelix_PlanMonthly { get; set; }
        public virtual Valtelix_PlanMultiHour Valtelix_PlanMultiHour { get; set; }
        public virtual Valtelix_PlanSixHourAccess Valtelix_PlanSixHourAccess { get; set; }
        public virtual Valtelix_PlanTwoDate Valtelix_PlanTwoDate { get; set; }
        public virtual Valtelix_PlanTwoTime Valtelix_PlanTwoTime { get; set; }
        public virtual Valtelix_PlanWeekly Valtelix_PlanWeekly { get; set; }
        public virtual Valtelix_PlanWeeklyAndDailyHour Valtelix_PlanWeeklyAndDailyHour { get; set; }


    }
}
