/*
 * Creates a person together with its Valtelix person setting, and exports all people as flat rows
 * that carry company, department and block names. Each public method opens and disposes its own
 * Mw305Context, and the private user-number search works on the creating method's context.
 */
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Core.DataAccess.EntityFramework;
using Core.Utilities.Results;
using Entities.ComplexTypes;
using Entities.ComplexTypes.Persons;
using Entities.Concrete;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfPersonDal : EfRepository<Person, Mw305Context>, IPersonDal
    {
        public void CreateNewPersonAndCredential(CreateNewPersonWithCardCredentialRequestDto createNewPersonDto)
        {
            using var context = new Mw305Context();
            // A new person gets the lowest existing company and department Ids and person type 1;
            // Min over an empty table throws, so both tables need at least one row.
            Person person = new()
            {
                PersonCompanyID = context.PersonCompanies.Min(x => x.Id),
                PersonDepartmentID = context.PersonDepartments.Min(x => x.Id),
                PersonTypeID = 1,
            };
            // Demo names use the person count plus one: with 5 people stored, a blank first name
            // becomes DemoAd6 and a blank last name becomes DemoSoyad6.
            int countOfPerson = 1;
            if (context.Persons.Any())
                countOfPerson = context.Persons.Count() + 1;
            person.FirstName = string.IsNullOrEmpty(createNewPersonDto.FirstName)
                ? "DemoAd" + countOfPerson.ToString()
                : createNewPersonDto.FirstName;
            person.LastName = string.IsNullOrEmpty(createNewPersonDto.LastName)
                ? "DemoSoyad" + countOfPerson.ToString()
                : createNewPersonDto.LastName;
            person.TagId = createNewPersonDto.Identity;
            // The setting is stored with the person by the single SaveChanges call below; a UserNo
            // of zero or less is replaced by the lowest free number.
            person.Valtelix_PersonSetting = new()
            {
                AccessGroupId = createNewPersonDto.AccessGroupId,
                UserNo = createNewPersonDto.UserNo > 0 ? createNewPersonDto.UserNo : GetUserNo(context)
            };
            context.Persons.Add(person);
            context.SaveChanges();

        }

        /// <summary>
        /// Returns the smallest number from 1 to 20000 that no setting uses, e.g. 3 when 1, 2 and 4
        /// are taken; if all of them are taken it returns 1.
        /// </summary>
        private int GetUserNo(Mw305Context context)
        {

            var nosList = context.Valtelix_PersonSettings.Select(x => x.UserNo).ToList();
            for (int i = 1; i <= 20000; i++)
            {
                if (!nosList.Contains(i))
                    return i;
            }
            return 1;
        }

        public List<PersonExport> Export()
        {
             using var context = new Mw305Context();
             // Rows are ordered by person Id; the projection runs in the database and reads only
             // the names of the linked company, department and block.
             return context.Persons.Include(x => x.PersonCompany).Include(x => x.PersonDepartment).Include(x => x.PersonBlock).OrderBy(x=>x.Id)
             .Select(x => new PersonExport
             {
                 IdentityNumber = x.IdentityNumber,
                 FirstName = x.FirstName,
                 LastName = x.LastName,
                 Plate = x.Plate,
                 Tag = x.TagId,
                 Company = x.PersonCompany.Name,
                 Department = x.PersonDepartment.Name,
                 Block = x.PersonBlock.Name,
                 ApartmentNo = x.ApartmentNumber,
                 Phone = x.MobilePhoneNumber,
                 Address = x.AddressDetail
             }).ToList();
        }
    }
}
