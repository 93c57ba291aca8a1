/*
 * Holds the MAC, IP and port that SendSettings broadcasts as a panel's new TCP settings.
 */
namespace CrosswayLedPanel.Service.Models;

public class SendSettingsRequest
{
    public string MacAddress { get; set; }
    public string IpAddress { get; set; }
    public int Port { get; set; }
}
