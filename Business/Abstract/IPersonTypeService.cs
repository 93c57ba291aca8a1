/*
 * Declares a read-only service that lists person types, taking no filter.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes;
using Entities.Concrete;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Business.Abstract
{
    public interface IPersonTypeService
    {
        List<PersonType> GetList();
    }
}
