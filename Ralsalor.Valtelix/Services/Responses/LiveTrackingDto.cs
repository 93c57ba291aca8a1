namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// One live tracking message: a pass or a status, the other one null.
    /// </summary>
    public class LiveTrackingDto
    {
        public InstantPassDataResponse InstantPassDataResponse { get; set; }
        public DoorAndReaderStatusInformationResponse DoorAndReaderStatusInformationResponse { get; set; }
    }
}
