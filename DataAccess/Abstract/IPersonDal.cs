/*
 * Person repository contract that adds creating a person together with a card credential, and
 * exporting people.
 */
using Core.DataAccess;
using Entities.ComplexTypes.Persons;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    public interface IPersonDal : IRepository<Person>
    {
        void CreateNewPersonAndCredential(CreateNewPersonWithCardCredentialRequestDto createNewPersonDto);
        List<PersonExport> Export();
    }
}
