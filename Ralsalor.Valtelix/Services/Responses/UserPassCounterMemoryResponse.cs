namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// The three pass counters of one user, as "%RP" returns them.
    /// </summary>
    public class UserPassCounterMemoryResponse : BaseResponse
    {
        public byte FirstPassCounterValue { get; set; }
        public byte SecondPassCounterValue { get; set; }
        public byte ThirdPassCounterValue { get; set; }
    }
}
