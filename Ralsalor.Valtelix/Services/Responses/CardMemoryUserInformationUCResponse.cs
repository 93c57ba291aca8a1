/*
 * Holds a user record read back from a panel: the same six members as
 * CardMemoryUserInformationNCListRequest, plus the panel, status and messages from BaseResponse.
 */
namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// One user record, as "%UC" returns it.
    /// </summary>
    public class CardMemoryUserInformationUCResponse : BaseResponse
    {
        public int UserNo { get; set; }
        public ulong CardID { get; set; }
        public int UserPassword { get; set; }
        public int AccessGroupNo1 { get; set; }
        public bool AccessGroupCalendarActive { get; set; }
        public int AccessGroupCalendarNo { get; set; }
    }
}
