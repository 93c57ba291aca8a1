/*
 * List row for an LED panel: its key, its name, and its IP address and port.
 */
namespace Entities.ComplexTypes
{
    public class LedPanelGetListDetails
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; }
    }
}
