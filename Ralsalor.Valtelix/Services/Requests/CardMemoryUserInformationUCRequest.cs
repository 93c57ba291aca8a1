namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Picks the user that "%UC" reads.
    /// </summary>
    public class CardMemoryUserInformationUCRequest : BaseRequest
    {
        public int UserNo { get; set; }
    }
}
