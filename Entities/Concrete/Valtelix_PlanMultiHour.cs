/*
 * Time-zone plan with three start times held as TimeSpan values and an int AdditionalHour.
 * Valtelix_TimeZone keeps one reference, so a time zone has at most one such plan.
 */
using Core.Entities.Abstract;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_PlanMultiHour:IBaseEntity,IEntity
    {
        public int Id { get; set; }
        public int TimeZoneID { get; set; }
        public TimeSpan FirstStartHour { get; set; }
        public TimeSpan SecondStartHour { get; set; }
        public TimeSpan ThirdStartHour { get; set; }
        public int AdditionalHour { get; set; }
        [ForeignKey("TimeZoneID")]
        public virtual Valtelix_TimeZone Valtelix_TimeZone { get; set; }
    }
}
