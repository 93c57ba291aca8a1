/*
 * Serves person block records by handing reads straight to the injected data-access object and
 * using AutoMapper to turn the full list into display rows. Add and Update run the validator first
 * and then pass the entity to the data layer. No name uniqueness or reserved id is checked here.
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

namespace Business.Concrete.Managers;

public class PersonBlockManager : IPersonBlockService
{
    readonly IPersonBlockDal _personBlockDal;
    readonly IMapper _mapper;

    public PersonBlockManager(IPersonBlockDal personBlockDal, IMapper mapper)
    {
        _personBlockDal = personBlockDal;
        _mapper = mapper;
    }

    /// <summary>
    /// Maps every row with no filter; callers needing a subset must use GetList.
    /// </summary>
    public List<PersonBlockGetList> GetListDetail() => _mapper.Map<List<PersonBlockGetList>>(_personBlockDal.GetList());

    public List<PersonBlock> GetList(Expression<Func<PersonBlock, bool>> filter = null) => _personBlockDal.GetList(filter);

    public PersonBlock Get(Expression<Func<PersonBlock, bool>> filter) => _personBlockDal.Get(filter);

    public IDataResult<PersonBlock> Add(PersonBlock block)
    {
        ValidationTool.Validate(new PersonBlockValidator(), block);

        // The wrapped value is whatever the data layer's Add returns.
        return new SuccessDataResult<PersonBlock>(_personBlockDal.Add(block));
    }

    public IResult Update(PersonBlock block)
    {
        ValidationTool.Validate(new PersonBlockValidator(), block);

        _personBlockDal.Update(block);

        return new SuccessResult();
    }

    public IResult Delete(int id)
    {
        // Deletes by id with no existence or reserved-id check, returning success once the call
        // returns.
        _personBlockDal.Delete(id);

        return new SuccessResult();
    }
}
