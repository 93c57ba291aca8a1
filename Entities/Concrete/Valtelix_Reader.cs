/*
 * Reader on a device, placed in a local zone. It is linked to access groups through
 * Valtelix_AccessGroupSetting rows and to at most one LED panel through Valtelix_ReaderLedPanel.
 */
using Core.Entities.Concrete;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_Reader : CreatedModifiableEntity
    {
        public Valtelix_Reader()
        {
            Valtelix_AccessGroupSettings = new HashSet<Valtelix_AccessGroupSetting>();

        }
        public int DeviceSettingID { get; set; }
        public bool IsActive { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// No and MasterRelayNo are bytes (0–255), while Valtelix_MasterRelay.No is an int.
        /// MasterRelayNo is a number, not a key.
        /// </summary>
        public byte No { get; set; }
        public byte MasterRelayNo { get; set; }
        public bool PassType { get; set; }
        /// <summary>
        /// LocalZoneID is a plain int, not nullable, so each reader must reference a local zone
        /// row.
        /// </summary>
        public int LocalZoneID { get; set; }
        /// <summary>
        /// These four settings are shorts stored as numbers; their allowed values are not fixed
        /// here.
        /// </summary>
        public short ControlMode { get; set; }
        public short ReaderModel { get; set; }
        public short ButtonDetectorInput { get; set; }
        public short RelayOption { get; set; }

        [ForeignKey("LocalZoneID")]
        public virtual Valtelix_LocalZone Valtelix_LocalZone { get; set; }
        [ForeignKey("DeviceSettingID")]
        public virtual Valtelix_DeviceSetting Valtelix_DeviceSetting { get; set; }

        public virtual ICollection<Valtelix_AccessGroupSetting> Valtelix_AccessGroupSettings { get; set; }
        /// <summary>
        /// A single reference, because the key sits on Valtelix_ReaderLedPanel. A reader therefore
        /// has at most one panel, while LedPanel holds a collection and can serve many readers.
        /// </summary>
        public virtual Valtelix_ReaderLedPanel Valtelix_ReaderLedPanel {  get; set; }



    }
}
