using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_MasterRelaies
{
    /// <summary>
    /// Relay list row, mapped by name from the entity. Scalars only, so mapping never touches a
    /// navigation.
    /// </summary>
    public class Valtelix_MasterRelayGetListDetailDto : IDto
    {
        public int Id { get; set; }
        public int DeviceSettingID { get; set; }
        public int No { get; set; }
        public byte Time { get; set; }
    }
}
