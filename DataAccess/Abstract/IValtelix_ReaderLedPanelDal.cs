using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_ReaderLedPanel contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_ReaderLedPanelDal : IRepository<Valtelix_ReaderLedPanel>
    {
    }
}
