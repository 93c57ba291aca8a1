using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_RelayStatusSetting contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_RelayStatusSettingDal : IRepository<Valtelix_RelayStatusSetting>
    {
    }
}
