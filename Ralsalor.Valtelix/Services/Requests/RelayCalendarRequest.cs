namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Picks the day and period that "%ZR" reads. TimePeriod is padded to two digits, as "%ZW"
    /// sends it.
    /// </summary>
    public class RelayCalendarRequest : BaseRequest
    {
        public byte DayOfWeek { get; set; }
        public string TimePeriod { get; set; }
    }
}
