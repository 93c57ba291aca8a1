namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Picks the user that "%SA" resets.
    /// </summary>
    public class UserAntipassbackRequest : BaseRequest
    {
        public int UserNo { get; set; }
    }
}
