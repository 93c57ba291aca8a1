namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Picks the lift group that "%RG" reads. The number is text, padded to four digits.
    /// </summary>
    public class GetLiftGroupsRequest : BaseRequest
    {
        public string LiftGroupNo { get; set; }
    }
}
