namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// Inside count of one access group, as "%MR" returns it.
    /// </summary>
    public class NumberOfPersonOrCarsResponse : BaseResponse
    {
        public int NumberOfPersonsVehiclesInside { get; set; }
    }
}
