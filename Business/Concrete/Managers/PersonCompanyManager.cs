/*
 * Manages person company records, with reads passed to the injected data-access object and
 * AutoMapper building display rows from the full list. Writes validate first, then check that the
 * name is unique in the data store. A duplicate name ends the call with an AlreadyExists error
 * result before anything is written. Delete refuses id 1 and passes every other id to the data
 * layer.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using AutoMapper;
using Business.Abstract;
using Business.ValidationRules;
using Core.CrossCuttingConcerns.Validation.FluentValidation;
using Core.Utilities.Results;
using DataAccess.Abstract;
using Entities.ComplexTypes;
using Entities.Concrete;
using Entities.Tools;

namespace Business.Concrete.Managers;

public class PersonCompanyManager : IPersonCompanyService
{
    readonly IPersonCompanyDal _personCompanyDal;
    readonly IMapper _mapper;

    public PersonCompanyManager(IPersonCompanyDal personCompanyDal, IMapper mapper)
    {
        _personCompanyDal = personCompanyDal;
        _mapper = mapper;
    }

    public List<PersonCompanyGetList> GetListDetail() => _mapper.Map<List<PersonCompanyGetList>>(_personCompanyDal.GetList());

    public List<PersonCompany> GetList(Expression<Func<PersonCompany, bool>> filter = null) => _personCompanyDal.GetList(filter);

    public PersonCompany Get(Expression<Func<PersonCompany, bool>> filter) => _personCompanyDal.Get(filter);

    public IDataResult<PersonCompany> Add(PersonCompany personCompany)
    {
        ValidationTool.Validate(new PersonCompanyValidator(), personCompany);

        // Any existing row with the same name blocks the add, and the failing result carries null
        // data.
        if (_personCompanyDal.Any(x => x.Name == personCompany.Name))
        {
            return new ErrorDataResult<PersonCompany>(null, Messages.AlreadyExists);
        }

        return new SuccessDataResult<PersonCompany>(_personCompanyDal.Add(personCompany));
    }

    public IResult Update(PersonCompany personCompany)
    {
        ValidationTool.Validate(new PersonCompanyValidator(), personCompany);

        // The record's own id is excluded, so re-saving company 5 under its current name passes.
        // Renaming it to a name held by company 3 returns AlreadyExists.
        if (_personCompanyDal.Any(x => x.Name == personCompany.Name && x.Id != personCompany.Id))
        {
            return new ErrorResult(Messages.AlreadyExists);
        }

        _personCompanyDal.Update(personCompany);

        return new SuccessResult();
    }

    public IResult Delete(int id)
    {
        // The check comes before the data-layer call, so a request for id 1 never reaches Delete
        // and yields an error result instead.
        if (id == 1)//Sistem Bu Kaydı Kullanıyor...
            return new ErrorResult(Messages.SystemDataCannotBeDeleted);

        _personCompanyDal.Delete(id);

        return new SuccessResult();
    }
}
