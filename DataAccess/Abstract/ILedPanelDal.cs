using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// LedPanel contract; the base repository covers every call.
    /// </summary>
    public interface ILedPanelDal : IRepository<LedPanel>
    {
    }
}
