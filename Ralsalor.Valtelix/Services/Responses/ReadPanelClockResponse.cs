namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// Panel clock as "%UR" returns it; DayOfTheWeek runs from 1 (Monday) to 7 (Sunday).
    /// </summary>
    public class ReadPanelClockResponse : BaseResponse
    {
        public DateTime Time { get; set; }
        public int DayOfTheWeek { get; set; }
    }
}
