/*
 * Flat row for a device list: key, byte-sized number, name and MAC address.
 */
namespace Entities.ComplexTypes
{
    public class DeviceGetListDetail
    {
        public int Id { get; set; }
        public byte No { get; set; }
        public string Name { get; set; }
        public string MacAddress { get; set; }
    }
}
