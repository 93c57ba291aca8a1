namespace Core.Entities.Abstract
{
    /// <summary>
    /// Marks a class as a data transfer object.
    /// </summary>
    public interface IDto
    {
    }
}
