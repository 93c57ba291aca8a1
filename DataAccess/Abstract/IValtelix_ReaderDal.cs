/*
 * Reader repository contract that adds a detail list of reader DTOs, with an optional filter
 * expression that defaults to null.
 */
using Core.DataAccess;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_ReaderDtos;
using Entities.Concrete;
using System.Linq.Expressions;

namespace DataAccess.Abstract
{
    public interface IValtelix_ReaderDal : IRepository<Valtelix_Reader>
    {
        List<Valtelix_ReaderGetListDto> GetListDetail(Expression<Func<Valtelix_Reader, bool>> filter = null);
    }
}
