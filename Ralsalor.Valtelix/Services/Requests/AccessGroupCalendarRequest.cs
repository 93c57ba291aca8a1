namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// One access group calendar for "%TC": its number, working mode, three access groups and
    /// two date/hour pairs.
    /// </summary>
    public class AccessGroupCalendarRequest : BaseRequest
    {
        public int AccessGroupCalendarNo { get; set; }
        public bool WorkingMode { get; set; }
        public int AccessGroupNo1 { get; set; }
        public int AccessGroupNo2 { get; set; }
        public int AccessGroupNo3 { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Hour1 { get; set; }
        public DateTime Date2 { get; set; }
        public DateTime Hour2 { get; set; }
    }
}
