/*
 * Maps one alarm record to plain properties: small numbers are bytes, the two trigger choices are
 * flags, and relay and user numbers are ints.
 */
namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// One user alarm, as "%RU" returns it.
    /// </summary>
    public class GetUserAlarmsResponse : BaseResponse
    {
        public byte UserAlarmNo { get; set; }
        public byte UserAlarmType { get; set; }
        public byte AlarmPanelNo { get; set; }
        public byte AlarmDoorNo { get; set; }
        public bool TriggerPanelAlarmRelayWhenAlarmOccurs { get; set; }
        public bool TriggerExternalAlarmRelayWhenAlarmOccurs { get; set; }
        /// <summary>
        /// An int rather than a byte, so relay numbers above 255 fit.
        /// </summary>
        public int ExternalRelayToTriggerWhenAlarmOccurs { get; set; }
        public int UserNo { get; set; }
    }
}
