/*
 * Two single-letter codes: O is 1 and F is 0, so default(OperationCodes) is F.
 */
namespace Ralsalor.Valtelix.Entities.Abstract.Enums
{
    public enum OperationCodes
    {
        O = 1,
        F = 0,
    }
}
