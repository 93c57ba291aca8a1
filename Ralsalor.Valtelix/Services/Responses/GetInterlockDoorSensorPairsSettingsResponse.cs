/*
 * Holds the four interlock door pairs read back from a panel, with the panel, status and messages
 * from BaseResponse.
 */
namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// Four interlock door pairs, as "%IR" returns them.
    /// </summary>
    public class GetInterlockDoorSensorPairsSettingsResponse : BaseResponse
    {
        /// <summary>
        /// These are the same eight byte members, in the same order, as
        /// SendInterlockDoorSensorPairsSettingsRequest, so a read result can be copied across
        /// member by member.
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
