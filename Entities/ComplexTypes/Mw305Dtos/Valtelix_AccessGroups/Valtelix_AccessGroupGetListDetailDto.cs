using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroups
{
    /// <summary>
    /// Access group list row, mapped by name from the entity. Scalars only, so mapping never
    /// touches a navigation.
    /// </summary>
    public class Valtelix_AccessGroupGetListDetailDto : IDto
    {
        public int Id { get; set; }
        public int No { get; set; }
        public string Name { get; set; }
    }
}
