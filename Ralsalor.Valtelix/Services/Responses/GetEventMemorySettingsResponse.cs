namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// The six event memory flags, as "%LR" returns them.
    /// </summary>
    public class GetEventMemorySettingsResponse : BaseResponse
    {
        public bool AntipassbackViolationEvents { get; set; }
        public bool BlockedPassEvents { get; set; }
        public bool UndefinedUserEvents { get; set; }
        public bool ManualOperations { get; set; }
        public bool ButtonEvents { get; set; }
        public bool ScheduledDoorOperationsEvents { get; set; }
    }
}
