using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Concrete.EntityFramework
{
    /// <summary>
    /// Declares no members; all behaviour comes from EfRepository for
    /// Valtelix_GlobalZoneDeviceSetting.
    /// </summary>
    public class EfValtelix_GlobalZoneDeviceSettingDal : EfRepository<Valtelix_GlobalZoneDeviceSetting, Mw305Context>, IValtelix_GlobalZoneDeviceSettingDal
    {
    }
}
