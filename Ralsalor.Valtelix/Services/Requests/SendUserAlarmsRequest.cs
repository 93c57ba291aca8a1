/*
 * Holds one user alarm's settings as plain properties, with the panel address from BaseRequest.
 */
namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// One user alarm for "%AU".
    /// </summary>
    public class SendUserAlarmsRequest : BaseRequest
    {
        public byte UserAlarmNo { get; set; }
        public byte UserAlarmType { get; set; }
        public byte AlarmPanelNo { get; set; }
        public byte AlarmDoorNo { get; set; }
        public bool TriggerPanelAlarmRelayWhenAlarmOccurs { get; set; }
        public bool TriggerExternalAlarmRelayWhenAlarmOccurs { get; set; }
        /// <summary>
        /// This is an int, unlike the byte panel and door numbers above it, and it is 0 when unset.
        /// </summary>
        public int ExternalRelayToTriggerWhenAlarmOccurs { get; set; }
        public int UserNo { get; set; }
    }
}
