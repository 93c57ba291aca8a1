using Ralsalor.Valtelix.Entities.Concrete;

namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// Outcome of opening a TCP connection to a panel.
    /// </summary>
    public class GetPanelConnectionResponse : BaseMessage
    {
        public bool PanelConnectionState { get; set; }
        public bool Status { get; set; }
    }
}
