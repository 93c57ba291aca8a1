/*
 * Declares reader queries, plain or as detail DTOs, along with single and bulk updates and bulk
 * adds.
 */
using Entities.ComplexTypes.Mw305Dtos.Valtelix_ReaderDtos;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Business.Abstract
{
    public interface IValtelix_ReaderService
    {
        /// <summary>
        /// The filter is optional and defaults to null for both list reads.
        /// </summary>
        List<Valtelix_ReaderGetListDto> GetListDetail(Expression<Func<Valtelix_Reader, bool>> filter = null);
        List<Valtelix_Reader> GetList(Expression<Func<Valtelix_Reader, bool>> filter = null);
        Valtelix_Reader Get(Expression<Func<Valtelix_Reader, bool>> filter);
        /// <summary>
        /// Each write method returns void, so callers receive no result object.
        /// </summary>
        void Update(Valtelix_Reader reader);
        void AddRange(List<Valtelix_Reader> readers);
        void UpdateRange(List<Valtelix_Reader> readers);
    }
}
