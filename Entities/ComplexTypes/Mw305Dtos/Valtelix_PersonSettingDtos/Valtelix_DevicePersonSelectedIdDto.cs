using Core.Entities.Abstract;
using System.Collections.Generic;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_PersonSettingDtos
{
    /// <summary>
    /// Device and person selection: one of each, or lists of each.
    /// </summary>
    public class Valtelix_DevicePersonSelectedIdDto : IDto
    {
        public int SelectedDeviceId { get; set; }
        public int SelectedPersonId { get; set; }
        public List<int> DeviceSelectedDeviceIdList { get; set; }
        public List<int> PersonSelectedPersonIdList { get; set; }
    }
}
