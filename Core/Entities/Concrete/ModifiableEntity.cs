using Core.Entities.Abstract;

namespace Core.Entities.Concrete
{
    /// <summary>
    /// An entity stamped only when it is modified.
    /// </summary>
    public abstract class ModifiableEntity : IBaseEntity, IEntity
    {
        public int Id { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedUserID { get; set; }
    }
}
