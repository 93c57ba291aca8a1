using Core.Entities.Abstract;
using System.Collections.Generic;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroupSettingDtos
{
    /// <summary>
    /// Sets one time zone on the settings of the given groups on one device.
    /// </summary>
    public class Valtelix_AccessGroupSettingUpdateRangeTimeZoneIDDto : IDto
    {
        public int DeviceID { get; set; }
        public int TimeZoneID { get; set; }
        public List<int> Valtelix_AccessGroupIds { get; set; }
    }
}
