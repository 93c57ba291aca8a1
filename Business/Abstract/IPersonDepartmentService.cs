/*
 * Declares the business contract for person departments: list, detail-list and single reads, with
 * add, update and delete reporting their outcome through result objects.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Business.Abstract
{
    public interface IPersonDepartmentService
    {
        List<PersonDepartmentGetList> GetListDetail();
        /// <summary>
        /// The filter is optional and defaults to null.
        /// </summary>
        List<PersonDepartment> GetList(Expression<Func<PersonDepartment, bool>> filter = null);

        PersonDepartment Get(Expression<Func<PersonDepartment, bool>> filter);
        IDataResult<PersonDepartment> Add(PersonDepartment personDepartment);
        IResult Update(PersonDepartment personDepartment);
        IResult Delete(int id);
    }
}
