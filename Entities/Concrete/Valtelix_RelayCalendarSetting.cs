/*
 * One numbered time period of a relay calendar, with an active flag and start and end hours. Each
 * period owns Valtelix_RelayStatusSetting rows that give the state of each relay number.
 */
using Core.Entities.Concrete;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete;

public class Valtelix_RelayCalendarSetting : CreatedModifiableEntity
{
    public Valtelix_RelayCalendarSetting()
    {
        Valtelix_RelayStatusSettings = new HashSet<Valtelix_RelayStatusSetting>();
    }
    public int RelayCalendarID { get; set; }
    public int TimePeriod { get; set; }
    public bool TimePeriodActive { get; set; }
    /// <summary>
    /// StartHour and EndHour are DateTime rather than the TimeSpan used in the plan classes, so
    /// each value also carries a date part.
    /// </summary>
    public DateTime StartHour { get; set; }
    public DateTime EndHour { get; set; }

    [ForeignKey("RelayCalendarID")]
    public virtual Valtelix_RelayCalendar Valtelix_RelayCalendar { get; set; }
    public virtual ICollection<Valtelix_RelayStatusSetting> Valtelix_RelayStatusSettings { get; set; }
}
