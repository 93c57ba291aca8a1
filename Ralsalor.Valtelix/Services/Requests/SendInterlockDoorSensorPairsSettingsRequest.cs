/*
 * Holds the sensor numbers for four interlock door pairs as eight bytes, with the panel address
 * from BaseRequest.
 */
namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Four interlock door pairs for "%IW", two sensor numbers each.
    /// </summary>
    public class SendInterlockDoorSensorPairsSettingsRequest : BaseRequest
    {
        /// <summary>
        /// Members go pair by pair, first sensor then second. Each byte ranges from 0 to 255 and is
        /// 0 when unset. GetInterlockDoorSensorPairsSettingsResponse has the same eight members.
        /// </summary>
        public byte InterlockDoorDouble1FirstSensor { get; set; }
        public byte InterlockDoorDouble1SecondSensor { get; set; }
        public byte InterlockDoorDouble2FirstSensor { get; set; }
        public byte InterlockDoorDouble2SecondSensor { get; set; }
        public byte InterlockDoorDouble3FirstSensor { get; set; }
        public byte InterlockDoorDouble3SecondSensor { get; set; }
        public byte InterlockDoorDouble4FirstSensor { get; set; }
        public byte InterlockDoorDouble4SecondSensor { get; set; }
    }
}
