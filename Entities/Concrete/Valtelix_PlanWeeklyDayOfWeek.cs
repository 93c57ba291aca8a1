/*
 * Join row that marks one weekday as active or inactive in a weekly plan. It links
 * Valtelix_PlanWeekly to the DayOfWeek lookup.
 */
using Core.Entities.Abstract;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_PlanWeeklyDayOfWeek : IBaseEntity,IEntity
    {
        public int Id { get; set; }
        public int PlanWeeklyID { get; set; }
        public int DayOfWeekID { get; set; }
        public bool IsActive { get; set; }
        [ForeignKey("PlanWeeklyID")]
        public virtual Valtelix_PlanWeekly Valtelix_PlanWeekly { get; set; }
        [ForeignKey("DayOfWeekID")]
        public virtual DayOfWeek DayOfWeek { get; set; }
        
        
    }
}
