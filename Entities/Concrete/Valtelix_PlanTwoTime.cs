/*
 * Time-zone plan with a single window, given as a StartTime and an EndTime TimeSpan. A time zone
 * references at most one such plan.
 */
using Core.Entities.Abstract;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_PlanTwoTime : IBaseEntity,IEntity
    {
        public int Id { get; set; }
        public int TimeZoneID { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        [ForeignKey("TimeZoneID")]
        public virtual Valtelix_TimeZone Valtelix_TimeZone {  get; set; }
    }
}
