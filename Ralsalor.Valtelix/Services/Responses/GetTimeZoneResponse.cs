namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// One time zone as "%NR" returns it: the fields of the "%NG" frame, with the 60-character
    /// body as sent.
    /// </summary>
    public class GetTimeZoneResponse : BaseResponse
    {
        public byte TimeZoneNo { get; set; }
        public byte AccessGroupTimeLimitationTypeID { get; set; }
        public string TimeZoneData { get; set; }
        public int AdditionalHour { get; set; }
    }
}
