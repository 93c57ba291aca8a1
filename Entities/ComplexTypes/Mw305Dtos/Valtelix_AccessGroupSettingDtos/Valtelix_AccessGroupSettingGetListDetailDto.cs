using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroupSettingDtos
{
    /// <summary>
    /// One reader setting of an access group, with the names of its reader, time zone, device
    /// and group.
    /// </summary>
    public class Valtelix_AccessGroupSettingGetListDetailDto : IDto
    {
        public int Id { get; set; }
        public int DeviceSettingID { get; set; }
        public bool ReaderActive { get; set; }
        public string ReaderName { get; set; }
        public int ReaderID { get; set; }
        public int AccessGroupID { get; set; }
        public string TimeZoneName { get; set; }
        public int TimeZoneID { get; set; }
        public string DeviceName { get; set; }
        public string AccessGroupName { get; set; }
    }
}
