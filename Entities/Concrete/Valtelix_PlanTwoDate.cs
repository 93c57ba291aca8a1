/*
 * Time-zone plan bounded by a start and an end DateTime. A time zone references at most one such
 * plan.
 */
using Core.Entities.Abstract;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_PlanTwoDate : IBaseEntity,IEntity
    {
        public int Id { get; set; }
        public int TimeZoneID { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        [ForeignKey("TimeZoneID")]
        public virtual Valtelix_TimeZone Valtelix_TimeZone {  get; set; }
    }
}
