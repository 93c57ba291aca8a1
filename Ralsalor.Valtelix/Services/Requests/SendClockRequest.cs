namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Date and time that "%DR" writes to the panel clock.
    /// </summary>
    public class SendClockRequest : BaseRequest
    {
        public DateTime DateTime { get; set; }
    }
}
