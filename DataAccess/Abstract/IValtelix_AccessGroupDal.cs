/*
 * Access group repository contract that also builds, asynchronously, the device request for one
 * access group and one device ID.
 */
using Core.DataAccess;
using Entities.Concrete;
using Ralsalor.Valtelix.Services.Requests;

namespace DataAccess.Abstract
{
    public interface IValtelix_AccessGroupDal: IRepository<Valtelix_AccessGroup>
    {
        Task<AccessGroupRequest> GetAccessGroupRequestAsync(Valtelix_AccessGroup valtelix_AccessGroup, int deviceId);
    }
}
