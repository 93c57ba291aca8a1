/*
 * Describes an object that carries an operation code as a settable string.
 */
namespace Ralsalor.Valtelix.Entities.Abstract
{
    public interface IOperationCode
    {
        public string OperationCode { get; set; }
    }
}
