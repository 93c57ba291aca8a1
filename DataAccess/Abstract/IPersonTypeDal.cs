using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// PersonType contract; the base repository covers every call.
    /// </summary>
    public interface IPersonTypeDal : IRepository<PersonType>
    {
    }
}
