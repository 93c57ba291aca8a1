namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Picks the day and period that "%ZR" reads. TimePeriod is sent as given, so pass two
    /// digits.
    /// </summary>
    public class RelayCalendarRequest : BaseRequest
    {
        public byte DayOfWeek { get; set; }
        public string TimePeriod { get; set; }
    }
}
