using Core.Entities.Abstract;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    /// <summary>
    /// Monthly plan of one time zone. The days it covers are kept in its day-of-month rows.
    /// </summary>
    public class Valtelix_PlanMonthly : IBaseEntity,IEntity
    {
        public Valtelix_PlanMonthly()
        {
            Valtelix_PlanMonthlyDayOfMonths = new HashSet<Valtelix_PlanMonthlyDayOfMonth>();
        }
        public int Id { get; set; }
        /// <summary>
        /// Valtelix_TimeZone holds a single reference to this plan, so a time zone has at most one
        /// monthly plan.
        /// </summary>
        public int TimeZoneID { get; set; }
        [ForeignKey("TimeZoneID")]
        public virtual Valtelix_TimeZone Valtelix_TimeZone { get; set; }
        public virtual ICollection<Valtelix_PlanMonthlyDayOfMonth> Valtelix_PlanMonthlyDayOfMonths { get; set; }
 

    }
}
