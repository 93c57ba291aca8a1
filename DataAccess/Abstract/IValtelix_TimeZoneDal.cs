/*
 * Time zone repository contract that adds a single detail list query with no filter.
 */
using Core.DataAccess;
using Entities.ComplexTypes;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    public interface IValtelix_TimeZoneDal : IRepository<Valtelix_TimeZone>
    {
        List<Valtelix_TimeZoneGetListDetailDto> GetListDetail();
    }
}
