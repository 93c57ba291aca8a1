using Core.Entities.Abstract;

namespace Core.Entities.Concrete
{
    /// <summary>
    /// An entity stamped when it is created and when it is modified. It does not derive from
    /// CreatedEntity or ModifiableEntity, so the context's audit stamping treats it on its own.
    /// </summary>
    public abstract class CreatedModifiableEntity : IBaseEntity, IEntity
    {
        public int Id { get; set; }
        public DateTime CreatedDate { get; set; }
        public int CreatedUserID { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedUserID { get; set; }
    }
}
