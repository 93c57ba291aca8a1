namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Picks the access group whose inside count "%MR" reads or "%MS" clears.
    /// </summary>
    public class NumberOfPersonOrCarsRequest : BaseRequest
    {
        public int AccessGroupNo { get; set; }
    }
}
