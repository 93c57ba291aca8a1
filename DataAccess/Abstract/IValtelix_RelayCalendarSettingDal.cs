using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_RelayCalendarSetting contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_RelayCalendarSettingDal : IRepository<Valtelix_RelayCalendarSetting>
    {
    }
}
