using Core.DataAccess;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// PersonCompany contract; the base repository covers every call.
    /// </summary>
    public interface IPersonCompanyDal : IRepository<PersonCompany>
    {
    }
}
