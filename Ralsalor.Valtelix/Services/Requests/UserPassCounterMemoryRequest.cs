namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Picks the user that "%RP" reads or "%EP" clears.
    /// </summary>
    public class UserPassCounterMemoryRequest : BaseRequest
    {
        public int UserNo { get; set; }
    }
}
