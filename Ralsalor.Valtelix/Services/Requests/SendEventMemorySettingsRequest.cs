namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// The six event memory flags that "%LW" writes, in frame order.
    /// </summary>
    public class SendEventMemorySettingsRequest : BaseRequest
    {
        public bool AntipassbackViolationEvents { get; set; }
        public bool BlockedPassEvents { get; set; }
        public bool UndefinedUserEvents { get; set; }
        public bool ManualOperations { get; set; }
        public bool ButtonEvents { get; set; }
        public bool ScheduledDoorOperationsEvents { get; set; }
    }
}
