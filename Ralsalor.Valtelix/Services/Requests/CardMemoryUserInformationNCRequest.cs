namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// One user record with its panel, as the data layer builds it before the list for "%NC".
    /// </summary>
    public class CardMemoryUserInformationNCRequest : BaseRequest
    {
        public int UserNo { get; set; }
        public ulong CardID { get; set; }
        public int UserPassword { get; set; }
        public int AccessGroupNo1 { get; set; }
        public bool AccessGroupCalendarActive { get; set; }
        public int AccessGroupCalendarNo { get; set; }
        public int VisitorAccessGroupNo { get; set; }
    }
}
