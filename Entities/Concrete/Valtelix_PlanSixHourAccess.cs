/*
 * Time-zone plan made of six periods numbered 1 to 6, each a start and end TimeSpan pair.
 * Valtelix_TimeZone keeps a single reference to it, so a time zone has at most one.
 */
using Core.Entities.Abstract;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_PlanSixHourAccess: IBaseEntity,IEntity
    {
        public int Id { get; set; }
        public int TimeZoneID { get; set; }
        /// <summary>
        /// The periods are flat numbered fields rather than a collection, so code reading them has
        /// to address each pair by name, for example TimePeriodStartTime3 with TimePeriodEndTime3.
        /// </summary>
        public TimeSpan TimePeriodStartTime1 { get; set; }
        public TimeSpan TimePeriodEndTime1 { get; set; }
        public TimeSpan TimePeriodStartTime2 { get; set; }
        public TimeSpan TimePeriodEndTime2 { get; set; }
        public TimeSpan TimePeriodStartTime3 { get; set; }
        public TimeSpan TimePeriodEndTime3 { get; set; }
        public TimeSpan TimePeriodStartTime4 { get; set; }
        public TimeSpan TimePeriodEndTime4 { get; set; }
        public TimeSpan TimePeriodStartTime5 { get; set; }
        public TimeSpan TimePeriodEndTime5 { get; set; }
        public TimeSpan TimePeriodStartTime6 { get; set; }
        public TimeSpan TimePeriodEndTime6 { get; set; }
        [ForeignKey("TimeZoneID")]
        public virtual Valtelix_TimeZone Valtelix_TimeZone { get; set; }
    }
}
