/*
 * Join row between a global zone and a device. The device side holds a single reference to it and
 * the zone side a collection, so a device has at most one such row while a zone can have many.
 */
using Core.Entities.Abstract;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_GlobalZoneDeviceSetting : IBaseEntity,IEntity
    {
        public int Id { get; set; }
        public int Valtelix_GlobalZoneId { get; set; }
        public int Valtelix_DeviceSettingId { get; set; }

        [ForeignKey("Valtelix_GlobalZoneId")]
        public virtual Valtelix_GlobalZone Valtelix_GlobalZone { get; set; }
        [ForeignKey("Valtelix_DeviceSettingId")]
        public virtual Valtelix_DeviceSetting Valtelix_DeviceSetting { get; set; }
    }
}
