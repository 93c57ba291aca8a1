using Ralsalor.Valtelix.Entities.Concrete;

namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// One raw reply. Answer holds the chunk that contained "**".
    /// </summary>
    public class GetPanelDataResponse : BaseMessage
    {
        public string Answer { get; set; }
        public bool Status { get; set; }
    }
}
