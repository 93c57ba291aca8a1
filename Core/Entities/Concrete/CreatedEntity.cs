using Core.Entities.Abstract;

namespace Core.Entities.Concrete
{
    /// <summary>
    /// An entity stamped only when it is created.
    /// </summary>
    public abstract class CreatedEntity : IBaseEntity, IEntity
    {
        public int Id { get; set; }
        public DateTime CreatedDate { get; set; }
        public int CreatedUserID { get; set; }
    }
}
