namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Four pending cards for "%FP". Each status is one digit: 1 rejects the pass, 3 confirms it.
    /// </summary>
    public class PassCommandRequest : BaseRequest
    {
        public long CardID1 { get; set; }
        public byte OnlineModeNewPendingCardStatus1 { get; set; }
        public long CardID2 { get; set; }
        public byte OnlineModeNewPendingCardStatus2 { get; set; }
        public long CardID3 { get; set; }
        public byte OnlineModeNewPendingCardStatus3 { get; set; }
        public long CardID4 { get; set; }
        public byte OnlineModeNewPendingCardStatus4 { get; set; }
    }
}
