namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Picks the time zone that "%NR" reads.
    /// </summary>
    public class GetTimeZoneRequest : BaseRequest
    {
        public byte TimeZoneNo { get; set; }
    }
}
