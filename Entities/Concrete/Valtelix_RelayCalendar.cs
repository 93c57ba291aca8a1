/*
 * Relay schedule for one weekday on a device, with DayID as the key to the DayOfWeek lookup. Its
 * numbered time periods are kept in Valtelix_RelayCalendarSetting rows.
 */
using Core.Entities.Concrete;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_RelayCalendar : CreatedModifiableEntity
    {
        public Valtelix_RelayCalendar()
        {
            Valtelix_RelayCalendarSettings = new HashSet<Valtelix_RelayCalendarSetting>();
        }
        public int DeviceSettingID { get; set; }
        public int DayID { get; set; }
        public string Name { get; set; }
        [ForeignKey("DeviceSettingID")]
        public virtual Valtelix_DeviceSetting Valtelix_DeviceSetting { get; set; }
        /// <summary>
        /// The key property is DayID rather than a name based on DayOfWeek, so the ForeignKey
        /// attribute is needed to link the two.
        /// </summary>
        [ForeignKey("DayID")]
        public virtual DayOfWeek DayOfWeek { get; set; }
        public virtual ICollection<Valtelix_RelayCalendarSetting> Valtelix_RelayCalendarSettings { get; set; }
    }
}
