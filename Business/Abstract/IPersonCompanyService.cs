/*
 * Declares the business contract for person companies, pairing detail and filtered list reads with
 * a single lookup and add, update and delete calls that return results.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Business.Abstract
{
    public interface IPersonCompanyService
    {
        List<PersonCompanyGetList> GetListDetail();
        List<PersonCompany> GetList(Expression<Func<PersonCompany, bool>> filter = null);

        PersonCompany Get(Expression<Func<PersonCompany, bool>> filter);
        IDataResult<PersonCompany> Add(PersonCompany personCompany);
        IResult Update(PersonCompany personCompany);
        /// <summary>
        /// Delete needs only the integer key, whereas Update takes the whole entity.
        /// </summary>
        IResult Delete(int id);
    }
}
