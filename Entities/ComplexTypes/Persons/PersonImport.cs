/*
 * Import row that carries a Person entity together with company, department and block given as
 * names, plus an access group id.
 */
using Core.Entities.Abstract;
using Core.Entities.Concrete;
using Entities.Concrete;

namespace Entities.ComplexTypes.Persons
{
    public class PersonImport : IDto
    {
        public Person Person { get; set; }

        public string CompanyName { get; set; }
        public string DepartmentName { get; set; }
        public string BlockName { get; set; }
        public int AccessGroupId { get; set; }
    }
}
