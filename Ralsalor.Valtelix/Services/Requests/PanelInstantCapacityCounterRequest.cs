namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Local door zone and the counter value that "%GW" writes; 0 clears the counter.
    /// </summary>
    public class PanelInstantCapacityCounterRequest : BaseRequest
    {
        public int LocalDoorZoneNo { get; set; }
        public int CapacityValue { get; set; }
    }
}
