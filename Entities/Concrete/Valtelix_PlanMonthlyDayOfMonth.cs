/*
 * One row for each day of the month in a monthly plan, with IsActive as the flag for that day.
 */
using Core.Entities.Abstract;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_PlanMonthlyDayOfMonth : IBaseEntity,IEntity
    {
        public int Id { get; set; }
        public int PlanMonthlyID { get; set; }
        /// <summary>
        /// Points at the DayOfMonth lookup, so day names come from that table rather than from this
        /// row.
        /// </summary>
        public int DayOfMonthID { get; set; }
        public bool IsActive { get; set; }
        [ForeignKey("PlanMonthlyID")]
        public virtual Valtelix_PlanMonthly Valtelix_PlanMonthly { get; set; }
        [ForeignKey("DayOfMonthID")]
        public virtual DayOfMonth DayOfMonth { get; set; }
    }
}
