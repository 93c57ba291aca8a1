/*
 * Numbered relay on a device with a byte Time (0–255). Readers point to it by number through
 * Valtelix_Reader.MasterRelayNo, not by key.
 */
using Core.Entities.Concrete;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_MasterRelay : CreatedModifiableEntity
    {
        public int DeviceSettingID { get; set; }
        public int No { get; set; }
        public byte Time { get; set; }
        [ForeignKey("DeviceSettingID")]
        public virtual Valtelix_DeviceSetting Valtelix_DeviceSetting { get; set; }
    }
}
