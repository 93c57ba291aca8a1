namespace Core.Entities.Abstract
{
    /// <summary>
    /// An entity with an integer key.
    /// </summary>
    public interface IBaseEntity
    {
        int Id { get; set; }
    }
}
