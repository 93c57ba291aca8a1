/*
 * Lookup row for one day of the month, referenced by Valtelix_PlanMonthlyDayOfMonth rows.
 */
using Core.Entities.Abstract;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class DayOfMonth : IBaseEntity,IEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
