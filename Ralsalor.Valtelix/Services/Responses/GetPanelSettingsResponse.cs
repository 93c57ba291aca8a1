/*
 * Carries one Status flag beside BaseMessage's members; it reads false until a caller sets it.
 */
using Ralsalor.Valtelix.Entities.Concrete;

namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// Outcome of GetPanelSettings.
    /// </summary>
    public class GetPanelSettingsResponse : BaseMessage
    {
        public bool Status { get; set; }
    }
}
