/*
 * Lists person types as a pass-through: GetList returns the unfiltered list straight from
 * IPersonTypeDal, with no mapping or checks added.
 */
using AutoMapper;
using DataAccess.Abstract;
using Business.Abstract;
using System.Collections.Generic;
using Entities.Concrete;
using Core.Entities.Concrete;

namespace Business.Concrete.Managers
{
    public class PersonTypeManager : IPersonTypeService
    {
        IPersonTypeDal _personTypeDal;
        private readonly IMapper _mapper;
        public PersonTypeManager(IPersonTypeDal personTypeDal, IMapper mapper)
        {
            _personTypeDal = personTypeDal;
            _mapper = mapper;
        }
        public List<PersonType> GetList()
        {
            return _personTypeDal.GetList();
        }
    }
}
