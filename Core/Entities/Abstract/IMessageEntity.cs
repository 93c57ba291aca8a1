namespace Core.Entities.Abstract
{
    /// <summary>
    /// Marks a class that holds user messages.
    /// </summary>
    public interface IMessageEntity
    {
    }
}
