/*
 * Device setting repository contract with async list and single queries that return settings with
 * detail data; the list filter defaults to null, while the single query's filter has no default.
 */
using Core.DataAccess;
using Entities.Concrete;
using System.Linq.Expressions;

namespace DataAccess.Abstract
{
    public interface IValtelix_DeviceSettingDal : IRepository<Valtelix_DeviceSetting>
    {
        Task<List<Valtelix_DeviceSetting>> GetListWithDetailAsync(Expression<Func<Valtelix_DeviceSetting, bool>> filter = null);
        Task<Valtelix_DeviceSetting> GetWithDetailAsync(Expression<Func<Valtelix_DeviceSetting, bool>> filter);

    }
}
