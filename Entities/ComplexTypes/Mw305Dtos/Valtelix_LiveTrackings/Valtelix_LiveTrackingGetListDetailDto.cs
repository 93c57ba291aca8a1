/*
 * A flat row for the live monitoring view: one panel's state and alarm flags, followed by four
 * numbered groups of reader fields.
 */
using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_LiveTrackings
{
    /// <summary>
    /// Live monitoring row for one panel with reader slots 1 to 4.
    /// </summary>
    public class Valtelix_LiveTrackingGetListDetailDto : IDto
    {
        public int DeviceID { get; set; }
        public string DeviceName { get; set; }
        /// <summary>
        /// The device's activity flag is separate from each reader's own IsActiveReader flag.
        /// </summary>
        public bool IsActiveDevice { get; set; }
        public bool DoorAlarmStatus { get; set; }
        public bool FireAlarmStatus { get; set; }
        public bool ThiefAlarmStatus { get; set; }

        /// <summary>
        /// Each reader slot repeats the same four fields with its slot number as a suffix. Slots
        /// left unfilled keep the defaults false, null and 0.
        /// </summary>
        public bool IsActiveReader1 { get; set; }
        public string ReaderName1 { get; set; }
        public bool ConnectionStatus1 { get; set; }
        /// <summary>
        /// The sensor state is a byte rather than a bool, so it can hold more than two states. Its
        /// codes are set by whoever fills the row.
        /// </summary>
        public byte MagneticDoorSensor1 { get; set; }

        public bool IsActiveReader2 { get; set; }
        public string ReaderName2 { get; set; }
        public bool ConnectionStatus2 { get; set; }
        public byte MagneticDoorSensor2 { get; set; }

        public bool IsActiveReader3 { get; set; }
        public string ReaderName3 { get; set; }
        public bool ConnectionStatus3 { get; set; }
        public byte MagneticDoorSensor3 { get; set; }

        public bool IsActiveReader4 { get; set; }
        public string ReaderName4 { get; set; }
        public bool ConnectionStatus4 { get; set; }
        public byte MagneticDoorSensor4 { get; set; }
    }
}
