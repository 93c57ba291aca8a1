namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// Counter of one local door zone, as "%GR" returns it.
    /// </summary>
    public class ReadPanelInstantCapacityCounterResponse : BaseResponse
    {
        public int CapacityValue { get; set; }
    }
}
