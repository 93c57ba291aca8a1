namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Picks the user that "%DC" deletes.
    /// </summary>
    public class CardMemoryUserInformationRequest : BaseRequest
    {
        public int UserNo { get; set; }
    }
}
