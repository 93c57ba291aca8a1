using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_ReaderDtos
{
    /// <summary>
    /// Reader list row with the name of its device.
    /// </summary>
    public class Valtelix_ReaderGetListDto : IDto
    {
        public int Id { get; set; }
        public int DeviceID { get; set; }
        public string DeviceName { get; set; }
        public string Name { get; set; }
        public bool PassType { get; set; }
        public bool IsActive { get; set; }
    }
}
