namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Relay flags for "%DT", "%FO" and "%FC"; each is sent as one digit.
    /// </summary>
    public class PanelRelaysRequest : BaseRequest
    {
        public byte PanelRelay1 { get; set; }
        public byte PanelRelay2 { get; set; }
        public byte PanelRelay3 { get; set; }
        public byte PanelRelay4 { get; set; }
        public byte PanelAlarmRelay { get; set; }
    }
}
