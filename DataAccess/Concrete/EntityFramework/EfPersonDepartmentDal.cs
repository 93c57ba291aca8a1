/*
 * Repository for PersonDepartment rows over Mw305Context, adding nothing to the inherited
 * EfRepository operations.
 */
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Core.DataAccess.EntityFramework;
using Entities.Concrete;
namespace DataAccess.Concrete.EntityFramework
{
    public class EfPersonDepartmentDal : EfRepository<PersonDepartment, Mw305Context>, IPersonDepartmentDal
    {
    }
}
