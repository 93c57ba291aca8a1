using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// Valtelix_PlanTwoDate contract; the base repository covers every call.
    /// </summary>
    public interface IValtelix_PlanTwoDateDal : IRepository<Valtelix_PlanTwoDate>
    {
    }
}
