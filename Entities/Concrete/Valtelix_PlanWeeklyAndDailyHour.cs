/*
 * Time-zone plan with seven numbered day slots, each made of an active flag and a start and end
 * TimeSpan. Unlike Valtelix_PlanWeekly, the days are fixed fields here rather than rows joined to
 * DayOfWeek. A time zone holds at most one of these plans.
 */
using Core.Entities.Abstract;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_PlanWeeklyAndDailyHour: IBaseEntity,IEntity
    {
        public int Id { get; set; }
        public int TimeZoneID { get; set; }
        /// <summary>
        /// Slot numbers 1 to 7 have no link to DayOfWeek rows. Code reading this plan must pair
        /// each DayActiveN with DayStartTimeN and DayEndTimeN by name.
        /// </summary>
        public bool DayActive1 { get; set; }
        public TimeSpan DayStartTime1 { get; set; }
        public TimeSpan DayEndTime1 { get; set; }
        public bool DayActive2 { get;set; }
        public TimeSpan DayStartTime2 { get; set; }
        public TimeSpan DayEndTime2 { get; set; }
        public bool DayActive3 { get; set; }
        public TimeSpan DayStartTime3 { get; set; }
        public TimeSpan DayEndTime3 { get; set; }
        public bool DayActive4 { get; set; }
        public TimeSpan DayStartTime4 { get; set; }
        public TimeSpan DayEndTime4 { get; set; }
        public bool DayActive5 { get; set; }
        public TimeSpan DayStartTime5 { get; set; }
        public TimeSpan DayEndTime5 { get; set; }
        public bool DayActive6 { get; set; }
        public TimeSpan DayStartTime6 { get; set; }
        public TimeSpan DayEndTime6 { get; set; }
        public bool DayActive7 { get; set; }
        public TimeSpan DayStartTime7 { get; set; }
        public TimeSpan DayEndTime7 { get; set; }

        [ForeignKey("TimeZoneID")]
        public virtual Valtelix_TimeZone Valtelix_TimeZone { get; set; }
    }
}
