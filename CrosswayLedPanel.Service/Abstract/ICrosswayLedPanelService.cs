using CrosswayLedPanel.Service.Enums;
using CrosswayLedPanel.Service.Models;

namespace CrosswayLedPanel.Service.Abstract;

/// <summary>
/// Discovery returns null without a network. The text sends log failures instead of throwing;
/// the SendSettings task carries its failures.
/// </summary>
public interface ICrosswayLedPanelService
{
    Task<List<PanelSearch>> FindLedPanelAsync();
    Task<List<PanelSearch>> FindLedPanelV2Async(); 
    void SendText(string ipAddress, int port, string text);
    void SendTextV2(string ipAddress, int port, string text, int fontSize = 0, int horizontalAlign = 0);
    Task SendSettings(SendSettingsRequest sendSettingsRequest);
}
