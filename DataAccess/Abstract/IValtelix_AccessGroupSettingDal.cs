/*
 * Repository contract for access group settings that adds a detail list limited to a given list of
 * access group IDs.
 */
using Core.DataAccess;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroupSettingDtos;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    public interface IValtelix_AccessGroupSettingDal : IRepository<Valtelix_AccessGroupSetting>
    {
        List<Valtelix_AccessGroupSettingGetListDetailDto> GetListDetail(List<int> accessGroupIDs);
    }
}
