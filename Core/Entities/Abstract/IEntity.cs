namespace Core.Entities.Abstract
{
    /// <summary>
    /// Marks a class as a database entity.
    /// </summary>
    public interface IEntity
    {
    }
}
