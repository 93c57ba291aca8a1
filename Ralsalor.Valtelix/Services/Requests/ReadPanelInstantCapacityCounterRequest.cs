namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Picks the local door zone whose counter "%GR" reads.
    /// </summary>
    public class ReadPanelInstantCapacityCounterRequest : BaseRequest
    {
        public int LocalDoorZoneNo { get; set; }
    }
}
