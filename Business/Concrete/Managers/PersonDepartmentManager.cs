/*
 * Manages person department records the same way as companies. Reads go to the injected
 * data-access object, and the detail list is the whole table mapped through AutoMapper. Each write
 * validates first, then enforces a unique name, and on success returns a result carrying an add,
 * update or delete message. Id 1 is guarded against deletion before the data layer is called.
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

public class PersonDepartmentManager : IPersonDepartmentService
{
    readonly IPersonDepartmentDal _personDepartmentDal;
    readonly IMapper _mapper;

    public PersonDepartmentManager(IPersonDepartmentDal personDepartmentDal, IMapper mapper)
    {
        _personDepartmentDal = personDepartmentDal;
        _mapper = mapper;
    }

    public List<PersonDepartmentGetList> GetListDetail() => _mapper.Map<List<PersonDepartmentGetList>>(_personDepartmentDal.GetList());

    public List<PersonDepartment> GetList(Expression<Func<PersonDepartment, bool>> filter = null) => _personDepartmentDal.GetList(filter);

    public PersonDepartment Get(Expression<Func<PersonDepartment, bool>> filter) => _personDepartmentDal.Get(filter);

    public IDataResult<PersonDepartment> Add(PersonDepartment personDepartment)
    {
        ValidationTool.Validate(new PersonDepartmentValidator(), personDepartment);

        // Name equality is tested against all rows, so a department named like an existing one
        // fails with AlreadyExists and null data.
        if (_personDepartmentDal.Any(x => x.Name == personDepartment.Name))
        {
            return new ErrorDataResult<PersonDepartment>(null, Messages.AlreadyExists);
        }

        // The returned entity is the one the data layer's Add gives back, paired with the
        // added-success message.
        return new SuccessDataResult<PersonDepartment>(_personDepartmentDal.Add(personDepartment), Messages.OperationAddedSuccess);
    }

    public IResult Update(PersonDepartment personDepartment)
    {
        ValidationTool.Validate(new PersonDepartmentValidator(), personDepartment);

        // Excluding the department's own id lets an unchanged name pass. For example, updating
        // department 4 to a name held by department 2 fails.
        if (_personDepartmentDal.Any(x => x.Name == personDepartment.Name && x.Id != personDepartment.Id))
        {
            return new ErrorResult(Messages.AlreadyExists);
        }

        _personDepartmentDal.Update(personDepartment);

        return new SuccessResult(Messages.OperationUpdatedSuccess);
    }

    public IResult Delete(int id)
    {
        // Returning here keeps id 1 out of the data layer's Delete; every other id is deleted
        // without an existence check.
        if (id == 1)//Sistem Bu Kaydı Kullanıyor...
            return new ErrorResult(Messages.SystemDataCannotBeDeleted);

        _personDepartmentDal.Delete(id);

        return new SuccessResult(Messages.OperationDeletedSuccess);
    }
}
