using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_GlobalZoneDtos
{
    /// <summary>
    /// Global zone list row, mapped by name from the entity. Scalars only, so mapping never
    /// touches a navigation.
    /// </summary>
    public class Valtelix_GlobalZoneGetListDetailDto : IDto
    {
        public int Id { get; set; }
        public int No { get; set; }
        public string Name { get; set; }
        public int Capacity { get; set; }
        public int Counter { get; set; }
    }
}
