namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// Outcome of "%FP".
    /// </summary>
    public class PassCommandResponse : BaseResponse
    {
    }
}
