/*
 * Lookup row for a weekday. Inside Entities.Concrete this class takes precedence over the
 * System.DayOfWeek brought in by the using directive.
 */
using Core.Entities.Abstract;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class DayOfWeek : IBaseEntity,IEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
