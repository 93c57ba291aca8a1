using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Visit contract; the base repository covers every call.
    /// </summary>
    public interface IVisitDal : IRepository<Visit>
    {
    }
}
