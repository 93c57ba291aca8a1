/*
 * Manages Person records through IPersonDal, loading company, department, type and block with
 * reads, and the Valtelix person setting with entity reads. Add and Update validate, reject a
 * taken identity number or an unusable tag, and normalize plates before saving. Add also draws a
 * free user number from GetUserNo. Both may start a background QuickPersonSetting on the lazily
 * resolved setting service. ImportFromExcel updates people matched by identity number or adds new
 * ones, creating missing companies, departments and blocks by upper-cased name and reusing lists
 * loaded once per import.
 */
using Business.Abstract;
using Business.ValidationRules;
using Core.CrossCuttingConcerns.Validation.FluentValidation;
using Core.Utilities.Results;
using DataAccess.Abstract;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_PersonSettingDtos;
using Entities.ComplexTypes.Persons;
using Entities.Concrete;
using Entities.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using AutoMapper;

namespace Business.Concrete.Managers
{
    public class PersonManager : IPersonService
    {
        private readonly IPersonDal _personDal;
        private readonly IMapper _mapper;
        private readonly IPersonBlockService _personBlockService;
        private readonly IPersonCompanyService _personCompanyService;
        private readonly IPersonDepartmentService _personDepartmentService;
        /// <summary>
        /// Lazy means the setting service is resolved only when .Value is read, and that happens
        /// inside the background tasks started by Add and Update.
        /// </summary>
        private readonly Lazy<IValtelix_PersonSettingService> _personSettingService;
        public PersonManager(IPersonDal personDal, IMapper mapper, IPersonBlockService personBlockService, IPersonCompanyService personCompanyService, IPersonDepartmentService personDepartmentService, Lazy<IValtelix_PersonSettingService> personSettingService)
        {
            _personDal = personDal;
            _mapper = mapper;
            _personBlockService = personBlockService;
            _personCompanyService = personCompanyService;
            _personDepartmentService = personDepartmentService;
            _personSettingService = personSettingService;
        }

        public List<Person> GetList(Expression<Func<Person, bool>> filter = null)
        {
            // Unlike GetListDetail, this also loads Valtelix_PersonSetting.
            return _personDal.GetListWithDetails(filter, x => x.PersonCompany, x => x.PersonDepartment, x => x.PersonType, x => x.PersonBlock, x => x.Valtelix_PersonSetting);
        }

        public List<PersonGetListDetailDto> GetListDetail(Expression<Func<Person, bool>> filter = null)
        {
            return _mapper.Map<List<PersonGetListDetailDto>>(_personDal.GetListWithDetails(filter, x => x.PersonCompany, x => x.PersonDepartment, x => x.PersonBlock, x => x.PersonType));
        }

        public Person Get(Expression<Func<Person, bool>> filter)
        {
            return _personDal.GetWithDetails(filter, x => x.PersonCompany, x => x.PersonDepartment, x => x.PersonType, x => x.PersonBlock, x => x.Valtelix_PersonSetting);
        }

        /// <summary>
        /// Checks run in order, and the first failure returns an error result with null Data: first
        /// an identity number held by any person, then a tag that is taken or is not a plain
        /// unsigned number (see CheckTagIdExists). An empty identity number or tag skips its check,
        /// so many persons may share an empty value.
        /// </summary>
        public IDataResult<Person> Add(Person person)
        {
            ValidationTool.Validate(new PersonValidator(), person);
            if (!string.IsNullOrEmpty(person.IdentityNumber))
                if (_personDal.Any(p => p.IdentityNumber == person.IdentityNumber))
                    return new ErrorDataResult<Person>(null, Messages.IdentityNumberAlreadyExists);
            if (!string.IsNullOrEmpty(person.TagId) && CheckTagIdExists(person.TagId))
                return new ErrorDataResult<Person>(null, Messages.TagAlreadyExists);
            if (!string.IsNullOrEmpty(person.Plate))
                person.Plate = PlateParse(person.Plate);

            // The user number is chosen before the insert, so a failure here returns before
            // anything is saved.
            var userNoResult = GetUserNo();
            if (!userNoResult.Success) return new ErrorDataResult<Person>(null, userNoResult.Message);
            // The caller must supply Valtelix_PersonSetting. It is dereferenced here without a null
            // check.
            person.Valtelix_PersonSetting.UserNo = userNoResult.Data;
            // This keeps the entity returned by the data layer, and its Id is the one the
            // background setting call sends.
            person=_personDal.Add(person);

            // The task is discarded, so Add returns success without waiting for
            // QuickPersonSetting, and an exception thrown inside it does not reach the caller. An
            // AccessGroupId of 0 skips the call.
            if (person.Valtelix_PersonSetting.AccessGroupId != 0)
                _ = Task.Run(async () => await _personSettingService.Value.QuickPersonSetting(new Valtelix_QuickPersonSettingDto()
                {
                    AccessGroupID = person.Valtelix_PersonSetting.AccessGroupId,
                    PersonIDs = new List<int>() { person.Id },
                    SendDevice = true,
                }));

            return new SuccessDataResult<Person>(person, Messages.OperationAddedSuccess);
        }

        public IResult Update(Person person)
        {

            // These are the same checks as Add, but both uniqueness queries leave out this
            // person's own Id, so an unchanged identity number or tag passes. The user number is
            // not touched.
            ValidationTool.Validate(new PersonValidator(), person);
            if (!string.IsNullOrEmpty(person.IdentityNumber))
                if (_personDal.Any(p => p.IdentityNumber == person.IdentityNumber && p.Id != person.Id))
                    return new ErrorResult(Messages.IdentityNumberAlreadyExists);
            if (!string.IsNullOrEmpty(person.TagId) && CheckTagIdExists(person.TagId, person.Id))
                return new ErrorResult(Messages.TagAlreadyExists);
            if (!string.IsNullOrEmpty(person.Plate))
                person.Plate = PlateParse(person.Plate);

            _personDal.Update(person);

            // When Valtelix_PersonSetting is null, the lifted comparison null != 0 is true. It is
            // the second operand that skips the call for a person with no setting.
            if (person.Valtelix_PersonSetting?.AccessGroupId != 0 && person.Valtelix_PersonSetting!=null)
                _ = Task.Run(async() => await _personSettingService.Value.QuickPersonSetting(new Valtelix_QuickPersonSettingDto() 
                { 
                    AccessGroupID = person.Valtelix_PersonSetting.AccessGroupId,
                    PersonIDs = new List<int>() { person.Id },
                    SendDevice = true,
                }));

            return new SuccessResult(Messages.OperationUpdatedSuccess);
        }

        public IResult UpdateRange(List<Person> persons)
        {
            // The persons are saved as given: no validation, uniqueness check, plate normalization
            // or device sync runs for them.
            _personDal.UpdateRange(persons);
            return new SuccessResult(Messages.OperationUpdatedSuccess);
        }

        public IResult Delete(int id)
        {
            _personDal.Delete(id);
            return new SuccessResult(Messages.OperationDeletedSuccess);
        }

        public IResult DeleteRange(List<int> ids)
        {
            // This loads the persons whose Id is in ids and deletes those. Ids with no matching
            // person are skipped without error.
            _personDal.DeleteRange(_personDal.GetList(x => ids.Contains(x.Id)));
            return new SuccessResult(Messages.OperationDeletedSuccess);
        }

        public void CreateNewPersonWithCardCredential(CreateNewPersonWithCardCredentialRequestDto createNewPersonDto)
        {
            // Returns silently, adding nothing, when Identity is already some person's tag or is
            // not a valid unsigned number.
            if (CheckTagIdExists(createNewPersonDto.Identity))
                return;

            _personDal.CreateNewPersonAndCredential(createNewPersonDto);
        }

        public bool Any(Expression<Func<Person, bool>> filter)
        {
            return _personDal.Any(filter);
        }

        #region Bulk Operations

        /// <summary>
        /// The method contains no await, so all rows are processed synchronously before the
        /// returned task completes.
        /// </summary>
        public async Task<IResult> ImportFromExcel(List<PersonImport> list)
        {
            if (list == null)
                return new ErrorResult("Veri bulunamadı");
            // These lists are loaded once and extended with each entity created during the import,
            // so later rows naming the same company, department or block reuse it instead of
            // creating it again.
            var personCompanies = _personCompanyService.GetList();
            var personDepartments = _personDepartmentService.GetList();
            var personBlocks = _personBlockService.GetList();

            foreach (var item in list)
            {
                #region edit

                // A row updates only when its identity number is non-empty and matches a stored
                // person. Then only the names, company and department change; block, tag, plate
                // and access group stay as stored, and no validation runs.
                if (!string.IsNullOrEmpty(item.Person.IdentityNumber))
                {
                    Person person = _personDal.GetWithDetails(x => x.IdentityNumber == item.Person.IdentityNumber);
                    if (person != null)
                    {
                        person.FirstName = item.Person.FirstName;
                        person.LastName = item.Person.LastName;

                        // A null company name keeps the stored company, and a null department name
                        // below works the same way.
                        if (item.CompanyName != null)
                        {
                            // Names are compared upper-cased on both sides, and new entries are
                            // stored upper-cased. For example, rows with 'acme' then 'Acme' create
                            // one company 'ACME' and both point to it. If the service's Add fails,
                            // the company ID is left unchanged.
                            var personCompany = personCompanies.FirstOrDefault(x => x.Name.ToUpper() == item.CompanyName.ToUpper());
                            if (personCompany != null)
                                person.PersonCompanyID = personCompany.Id;
                            else
                            {
                                var companyResult = _personCompanyService.Add(new PersonCompany() { Name = item.CompanyName.ToUpper(), AuthorizedFirstName = string.Empty, AuthorizedLastName = string.Empty });
                                if (companyResult.Success)
                                {
                                    person.PersonCompanyID = companyResult.Data.Id;
                                    personCompanies.Add(companyResult.Data);
                                }
                            }
                        }

                        if (item.DepartmentName != null)
                        {
                            var personDepartment = personDepartments.FirstOrDefault(x => x.Name.ToUpper() == item.DepartmentName.ToUpper());
                            if (personDepartment != null)
                                person.PersonDepartmentID = personDepartment.Id;
                            else
                            {
                                var departmentResult = _personDepartmentService.Add(new PersonDepartment() { Name = item.DepartmentName.ToUpper() });
                                if (departmentResult.Success)
                                {
                                    person.PersonDepartmentID = departmentResult.Data.Id;
                                    personDepartments.Add(departmentResult.Data);
                                }
                            }
                        }

                        _personDal.Update(person);
                        continue;
                    }
                }

                #endregion

                #region add

                // A new person with no company or department name gets ID 1 for each. A missing
                // block name leaves PersonBlockID as the row set it.
                if (item.CompanyName == null)
                    item.Person.PersonCompanyID = 1;
                else
                {
                    var personCompany = personCompanies.FirstOrDefault(x => x.Name.ToUpper() == item.CompanyName.ToUpper());
                    if (personCompany != null)
                        item.Person.PersonCompanyID = personCompany.Id;
                    else
                    {
                        var companyResult = _personCompanyService.Add(new PersonCompany() { Name = item.CompanyName.ToUpper(), AuthorizedFirstName = string.Empty, AuthorizedLastName = string.Empty });
                        if (companyResult.Success)
                        {
                            item.Person.PersonCompanyID = companyResult.Data.Id;
                            personCompanies.Add(companyResult.Data);
                        }
                    }
                }

                if (item.DepartmentName == null)
                    item.Person.PersonDepartmentID = 1;
                else
                {
                    var personDepartment = personDepartments.FirstOrDefault(x => x.Name.ToUpper() == item.DepartmentName.ToUpper());
                    if (personDepartment != null)
                        item.Person.PersonDepartmentID = personDepartment.Id;
                    else
                    {
                        var departmentResult = _personDepartmentService.Add(new PersonDepartment() { Name = item.DepartmentName.ToUpper() });
                        if (departmentResult.Success)
                        {
                            item.Person.PersonDepartmentID = departmentResult.Data.Id;
                            personDepartments.Add(departmentResult.Data);
                        }
                    }
                }

                if (item.BlockName != null)
                {
                    var personBlock = personBlocks.FirstOrDefault(x => x.Name.ToUpper() == item.BlockName.ToUpper());
                    if (personBlock != null)
                        item.Person.PersonBlockID = personBlock.Id;
                    else
                    {
                        var blockResult = _personBlockService.Add(new PersonBlock() { Name = item.BlockName.ToUpper() });
                        if (blockResult.Success)
                        {
                            item.Person.PersonBlockID = blockResult.Data.Id;
                            personBlocks.Add(blockResult.Data);
                        }
                    }
                }

                // GetUserNo is called for every row. Each earlier row was already passed to
                // _personDal.Add, so the next call sees its number and picks another. On failure
                // the method returns at once, and the earlier rows have already been added.
                var result = GetUserNo();
                if (!result.Success) return new ErrorDataResult<Person>(null, result.Message);
                // The added row gets a new setting, replacing any it carried. Unlike Add, no
                // validation, identity, tag or plate checks run here, and no QuickPersonSetting
                // task starts.
                item.Person.Valtelix_PersonSetting = new Valtelix_PersonSetting();
                // Each added row takes the access group given on that row.
                item.Person.Valtelix_PersonSetting.AccessGroupId = item.AccessGroupId;
                item.Person.Valtelix_PersonSetting.UserNo = result.Data;

                _personDal.Add(item.Person);

                #endregion
            }

            return new SuccessResult(Messages.OperationSuccessCaption);
        }

        #endregion

        public List<PersonExport> Export()
        {
            return _personDal.Export();
        }

        #region Helpers

        /// <summary>
        /// Returns true when the tag is unusable: another person (Id different from personId)
        /// already has it, or it does not parse as an unsigned 64-bit number. With the default
        /// personId of 0, every person with the tag counts unless one has Id 0. For example, a free
        /// '123' gives false; '12A' throws FormatException and gives true; '-5' throws
        /// OverflowException and gives true.
        /// </summary>
        private bool CheckTagIdExists(string tagId, int personId = 0)
        {
            // database veride arıyoruz
            if (_personDal.Any(p => p.Id != personId && p.TagId == tagId)) return true;

            // girilen kart numarası normal bir sayı değilse true dönüyoruz
            try
            {
                Convert.ToUInt64(tagId);
                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Keeps the first two characters as typed and upper-cases the rest. It then keeps only
        /// characters found in harfler (letters) or sayilar (digits), putting all letters before
        /// all digits with single spaces between. For example, '34abc123' becomes '34 ABC 123', and
        /// '34 ab 12 c' becomes '34 ABC 12'. Spaces, symbols and letters missing from harfler, such
        /// as Q, W and X, are dropped. A plate shorter than two characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string PlateParse(string plate)
        {
            List<string> sayilar = new List<string>() {"0","1","2","3","4","5","6","7","8","9"};
            List<string> harfler = new List<string>() { "A", "B", "C", "Ç", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "R", "S", "T", "U", "V", "Y", "Z", };
            
            var k = plate.Length-2;
            var ilk2 = plate.Substring(0, 2);
            var h = "";
            var s = "";
            // ToUpper uses the current culture, so under Turkish culture 'i' becomes 'İ'. That
            // letter is missing from harfler, so it is dropped.
            var son = plate.Substring(2, k).ToUpper();

            for (int i = 0; i < son.Length; i++)
            {
                var l = son[i];
                var v = l.ToString();
                if (harfler.Contains(v)) h += l.ToString();
                if (sayilar.Contains(v)) s += l.ToString();
            }

            return ilk2 +" "+ h +" "+ s;
        }

        /// <summary>
        /// Returns the smallest number from 1 to 20000 that no person's setting uses as UserNo.
        /// Once all 20000 are taken, it returns an error result carrying 0. For example, used
        /// numbers {1, 2, 4} give 3. Every person is loaded and scanned for each candidate, and
        /// each one needs a Valtelix_PersonSetting, or the lambda throws NullReferenceException.
        /// </summary>
        public IDataResult<int> GetUserNo()
        {
            var persons = _personDal.GetListWithDetails(null, x => x.Valtelix_PersonSetting);
            for (int i = 1; i <= 20000; i++)
            {
                if (!persons.Any(x => x.Valtelix_PersonSetting.UserNo == i))
                    return new SuccessDataResult<int>(i);
            }
            return new ErrorDataResult<int>(0, "Maksimum kullanıcı sayısına ulaşıldı.");
        }

        #endregion
    }
}
