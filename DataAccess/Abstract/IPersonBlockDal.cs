using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// PersonBlock contract; the base repository covers every call.
    /// </summary>
    public interface IPersonBlockDal : IRepository<PersonBlock>
    {
    }
}
