/*
 * Declares a single manual operation that commands relays from a DTO and returns a result.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_ManualOperations;
using Entities.Concrete;

namespace Business.Abstract
{
    public interface IValtelix_ManuelOperationsService
    {
        IResult CommandRelays(Valtelix_CommandRelaysDto dto);
    }
}
