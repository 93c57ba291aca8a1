/*
 * Describes an object that carries the four string parts of a panel command, each of which can be
 * read and set.
 */
namespace Ralsalor.Valtelix.Entities.Abstract
{
    public interface ICommandCode
    {
        public string CommandCode { get; set; }
        public string EndCode { get; set; }
        public string CarriageReturn { get; set; }
        public string FinishValue { get; set; }

    }
}
