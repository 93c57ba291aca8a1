using Core.Entities.Abstract;
using System.Collections.Generic;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroupSettingDtos
{
    /// <summary>
    /// Sets ReaderActive on the settings of the given groups on the given devices.
    /// </summary>
    public class Valtelix_AccessGroupSettingUpdateRangeReaderActiveDto : IDto
    {
        public List<int> DeviceIDs { get; set; }
        public List<int> Valtelix_AccessGroupIDs { get; set; }
        public bool ReaderActive { get; set; }
    }
}
