/*
 * Holds one discovered panel's reply fields, all kept as strings, including the port number.
 */
namespace CrosswayLedPanel.Service.Models
{
    public class PanelSearch
    {
        public string MacAddress { get; set; }
        public string IpAddress { get; set; }
        public string DefaultGateway { get; set; }
        public string SubnetMask { get; set; }
        public string Port { get; set; }
    }
}
