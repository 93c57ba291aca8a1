namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Picks the access group that "%TS" reads.
    /// </summary>
    public class GetAccessGroupRequest : BaseRequest
    {
        public int AccessGroupNo { get; set; }
    }
}
