namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// Number of events in the pass event memory, as "%RC" returns it.
    /// </summary>
    public class PassEventMemoryResponse : BaseResponse
    {
        public int StandAlonePassEventMemoryNumberOfEvent { get; set; }
    }
}
