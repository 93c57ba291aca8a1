namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Picks the user alarm that "%RU" reads.
    /// </summary>
    public class GetUserAlarmsRequest : BaseRequest
    {
        public byte UserAlarmNo { get; set; }
    }
}
