using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_GlobalZoneDeviceSetting contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_GlobalZoneDeviceSettingDal : IRepository<Valtelix_GlobalZoneDeviceSetting>
    {
    }
}
