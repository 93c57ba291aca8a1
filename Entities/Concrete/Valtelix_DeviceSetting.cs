/*
 * Controller device with its network settings, numbers and feature flags. Readers, local zones,
 * master relays and relay calendars attach to it through their DeviceSettingID keys. An optional
 * Valtelix_GlobalZoneDeviceSetting row places it in a global zone.
 */
using Core.Entities.Concrete;
using System.Collections.Generic;

namespace Entities.Concrete
{
    public class Valtelix_DeviceSetting : CreatedModifiableEntity
    {
        /// <summary>
        /// Child collections start empty, so a new device can be filled in before it is saved.
        /// </summary>
        public Valtelix_DeviceSetting()
        {
            Valtelix_LocalZones = new HashSet<Valtelix_LocalZone>();
            Valtelix_MasterRelays = new HashSet<Valtelix_MasterRelay>();
            Valtelix_Readers = new HashSet<Valtelix_Reader>();
            Valtelix_RelayCalendars = new HashSet<Valtelix_RelayCalendar>();

        }
        public string Name { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; }
        public string Gateway { get; set; }
        public string SubnetMask { get; set; }
        public string MacAddress { get; set; }
        public string SerialNumber { get; set; }
        public byte DeviceModel { get; set; }
        /// <summary>
        /// No is a byte, so device numbers run from 0 to 255; Valtelix_AccessEventData.DeviceNo
        /// uses the same type.
        /// </summary>
        public byte No { get; set; }
        public bool WorkingMode { get; set; }
        public string RemoteIPAddress { get; set; }
        public bool PortSettingRS485 { get; set; }
        public bool StatusDataUpdateTime { get; set; }
        public bool StatusDataUpdateActive { get; set; }
        public bool StatusDataUpdateType { get; set; }
        public bool OutputButtonActive { get; set; }
        public bool InputFunction { get; set; }
        /// <summary>
        /// VehicleDetectorTriggerTime is a short, so values above 32767 cannot be stored.
        /// </summary>
        public short VehicleDetectorTriggerTime { get; set; }
        /// <summary>
        /// These four device-wide Global flags sit alongside per-group flags on
        /// Valtelix_AccessGroup such as AntipassbackForAccessGroup.
        /// </summary>
        public bool GlobalAntipassback { get; set; }
        public bool GlobalMaxInControl { get; set; }
        public bool GlobalPassCountControl { get; set; }
        public bool GlobalCapacityControl { get; set; }
        /// <summary>
        /// SameTagBlockTime is a short number that is paired with the SameTagBlockType and
        /// SameTagBlockMinSecHour flags.
        /// </summary>
        public short SameTagBlockTime { get; set; }
        public bool SameTagBlockType { get; set; }
        public bool SameTagBlockMinSecHour { get; set; }
        public bool TemporaryEntryGroupForUsersActive { get; set; }
        public bool FireAlarmInputActive { get; set; }
        public bool FireAlarmBroadcast { get; set; }
        public bool SendSettingsWithTCP { get; set; }

        public virtual ICollection<Valtelix_LocalZone> Valtelix_LocalZones { get; set; }
        public virtual ICollection<Valtelix_MasterRelay> Valtelix_MasterRelays { get; set; }
        public virtual ICollection<Valtelix_Reader> Valtelix_Readers { get; set; }
        public virtual ICollection<Valtelix_RelayCalendar> Valtelix_RelayCalendars { get; set; }
        /// <summary>
        /// A single reference rather than a collection, so a device belongs to at most one global
        /// zone through the join row.
        /// </summary>
        public virtual Valtelix_GlobalZoneDeviceSetting Valtelix_GlobalZoneDeviceSetting { get; set; }
    }
}
