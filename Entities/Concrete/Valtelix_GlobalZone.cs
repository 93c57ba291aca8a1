using Core.Entities.Concrete;
using System.Collections.Generic;

namespace Entities.Concrete
{
    /// <summary>
    /// Zone spanning several devices, joined to them through Valtelix_GlobalZoneDeviceSetting rows.
    /// Capacity and Counter are kept per zone.
    /// </summary>
    public class Valtelix_GlobalZone : CreatedModifiableEntity
    {
        public int No { get; set; }
        public string Name { get; set; }
        public int Capacity { get; set; }
        public int Counter { get; set; }
        /// <summary>
        /// No constructor sets this, so it stays null until EF loads it or a caller assigns it.
        /// </summary>
        public virtual ICollection<Valtelix_GlobalZoneDeviceSetting> Valtelix_GlobalZoneDeviceSettings
        {
            get; set;
        }


    }
}
