using Core.Entities.Concrete;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    /// <summary>
    /// Zone belonging to one device. Readers join it through their own LocalZoneID.
    /// </summary>
    public class Valtelix_LocalZone : CreatedModifiableEntity
    {
        public Valtelix_LocalZone()
        {
            Valtelix_Readers = new HashSet<Valtelix_Reader>();
        }
        public int DeviceSettingID { get; set; }
        public int No { get; set; }
        public bool IsActive { get; set; }
        public bool LocalCapacityClearActive { get; set; }
        public int LocalCapacityValue { get; set; }
        public bool LokalAntipassbackSettings { get; set; }
        /// <summary>
        /// GlobalZoneNumber is a short, not a key, while Valtelix_GlobalZone.No is an int. A zone
        /// numbered above 32767 cannot be stored here.
        /// </summary>
        public short GlobalZoneNumber { get; set; }
        [ForeignKey("DeviceSettingID")]
        public virtual Valtelix_DeviceSetting Valtelix_DeviceSetting { get; set; }
        public virtual ICollection<Valtelix_Reader> Valtelix_Readers { get; set; }
    }
}
