namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// One user record of a "%NC" upload. The panel address comes from the BaseRequest passed
    /// beside the list.
    /// </summary>
    public class CardMemoryUserInformationNCListRequest
    {
        public int UserNo { get; set; }
        public ulong CardID { get; set; }
        public int UserPassword { get; set; }
        public int AccessGroupNo1 { get; set; }
        public bool AccessGroupCalendarActive { get; set; }
        public int AccessGroupCalendarNo { get; set; }
    }
}
