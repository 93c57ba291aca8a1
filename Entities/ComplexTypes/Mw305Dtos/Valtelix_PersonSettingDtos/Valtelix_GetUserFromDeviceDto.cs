using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_PersonSettingDtos
{
    /// <summary>
    /// Reads users StartUserNo to EndUserNo (inclusive) from one device.
    /// </summary>
    public class Valtelix_GetUserFromDeviceDto : IDto
    {
        public int SelectedDeviceId { get; set; }
        public int StartUserNo { get; set; }
        public int EndUserNo { get; set; }
    }
}
