/*
 * Declares the person service: filtered reads, single and bulk updates and deletes, existence
 * checks, card-credential creation, and Excel import and export.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes.Persons;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Business.Abstract
{
    public interface IPersonService
    {
        List<Person> GetList(Expression<Func<Person, bool>> filter = null);
        List<PersonGetListDetailDto> GetListDetail(Expression<Func<Person, bool>> filter = null);

        Person Get(Expression<Func<Person, bool>> filter);
        IDataResult<Person> Add(Person person);
        IResult Update(Person person);
        IResult UpdateRange(List<Person> persons);
        IResult Delete(int id);
        /// <summary>
        /// Bulk delete works from a list of integer keys, while UpdateRange takes whole entities.
        /// </summary>
        IResult DeleteRange(List<int> ids);
        /// <summary>
        /// Returns void, so unlike Add it gives the caller no result object to check.
        /// </summary>
        void CreateNewPersonWithCardCredential(CreateNewPersonWithCardCredentialRequestDto createNewPersonDto);
        bool Any(Expression<Func<Person, bool>> filter);
        /// <summary>
        /// The only asynchronous member here; callers must await the task to get the import result.
        /// </summary>
        Task<IResult> ImportFromExcel(List<PersonImport> list);
        List<PersonExport> Export();
    }
}
