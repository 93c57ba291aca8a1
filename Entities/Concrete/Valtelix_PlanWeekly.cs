using Core.Entities.Abstract;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    /// <summary>
    /// Weekly plan: one start/end time shared by every active weekday in its day-of-week rows.
    /// </summary>
    public class Valtelix_PlanWeekly: IBaseEntity,IEntity
    {
        public Valtelix_PlanWeekly()
        {
            Valtelix_PlanWeeklyDayOfWeeks = new HashSet<Valtelix_PlanWeeklyDayOfWeek>();
        }
        public int Id { get; set; }
        public int TimeZoneID { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        /// <summary>
        /// AdditionalHour is a bool here but an int in Valtelix_PlanMultiHour, so the same name does
        /// not share a type.
        /// </summary>
        public bool AdditionalHour { get; set; }
        [ForeignKey("TimeZoneID")]
        public virtual Valtelix_TimeZone Valtelix_TimeZone {  get; set; }
        public virtual ICollection<Valtelix_PlanWeeklyDayOfWeek> Valtelix_PlanWeeklyDayOfWeeks { get; set; }
    }
}
