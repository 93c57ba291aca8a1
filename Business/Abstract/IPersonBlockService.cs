/*
 * Declares the business contract for person blocks: a detail list, a filtered entity list and a
 * single lookup, plus add, update and delete calls that return result objects.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Business.Abstract
{
    public interface IPersonBlockService
    {
        List<PersonBlockGetList> GetListDetail();
        List<PersonBlock> GetList(Expression<Func<PersonBlock, bool>> filter = null);

        PersonBlock Get(Expression<Func<PersonBlock, bool>> filter);
        /// <summary>
        /// Add returns a data result, so a block can travel back alongside the outcome.
        /// </summary>
        IDataResult<PersonBlock> Add(PersonBlock block);
        IResult Update(PersonBlock block);
        IResult Delete(int id);
    }
}
