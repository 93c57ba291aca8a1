/*
 * Links an access group to a reader on a device, together with the time zone that applies to that
 * pairing. ReaderActive turns the reader on or off for the group.
 */
using Core.Entities.Concrete;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_AccessGroupSetting : CreatedModifiableEntity
    {
        public int AccessGroupID { get; set; }
        /// <summary>
        /// The device key is stored here as well as on Valtelix_Reader.DeviceSettingID, so the two
        /// values are kept separately.
        /// </summary>
        public int DeviceSettingID { get; set; }
        public int TimeZoneID { get; set; }
        public int ReaderID { get; set; }
        public bool ReaderActive { get; set; }
        [ForeignKey("AccessGroupID")]
        public virtual Valtelix_AccessGroup Valtelix_AccessGroup { get; set; }
        [ForeignKey("DeviceSettingID")]
        public virtual Valtelix_DeviceSetting Valtelix_DeviceSetting { get; set; }
        [ForeignKey("TimeZoneID")]
        public virtual Valtelix_TimeZone Valtelix_TimeZone { get; set; }
        [ForeignKey("ReaderID")]
        public virtual Valtelix_Reader Valtelix_Reader { get; set; }


    }
}
