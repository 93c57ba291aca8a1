namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// One pass pushed by a panel ("%CD").
    /// </summary>
    public class InstantPassDataResponse : BaseResponse
    {
        public byte ReaderNo { get; set; }
        public int TransitionResult { get; set; }
        public int DoorPassType { get; set; }
        public int UserNo { get; set; }
        public long CardID { get; set; }
        public DateTime Time { get; set; }
    }
}
