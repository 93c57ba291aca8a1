namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Highest user number that "%MU" writes.
    /// </summary>
    public class UserMemoryMaxUserNumberRequest : BaseRequest
    {
        public int MaxUserNo { get; set; }
    }
}
