using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// PersonDepartment contract; the base repository covers every call.
    /// </summary>
    public interface IPersonDepartmentDal : IRepository<PersonDepartment>
    {
    }
}
