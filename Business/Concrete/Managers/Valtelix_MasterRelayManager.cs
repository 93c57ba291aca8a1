/*
 * Passes master relay reads and range writes straight to the data layer, and one read is mapped to
 * detail DTOs through AutoMapper. No checks or business rules are applied here.
 */
using Business.Abstract;
using DataAccess.Abstract;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_MasterRelaies;
using System.Collections.Generic;
using AutoMapper;
using System.Linq.Expressions;
using System;
using Entities.Concrete;

namespace Business.Concrete.Managers
{
    public class Valtelix_MasterRelayManager : IValtelix_MasterRelayService
    {
        private IValtelix_MasterRelayDal _valtelix_MasterRelayDal;
        private readonly IMapper _mapper;

        public Valtelix_MasterRelayManager(IValtelix_MasterRelayDal valtelix_MasterRelayDal, IMapper mapper)
        {
            _valtelix_MasterRelayDal = valtelix_MasterRelayDal;
            _mapper = mapper;
        }

        /// <summary>
        /// filter defaults to null and is passed on unchanged. The entities are mapped as a list,
        /// so an empty result gives an empty DTO list.
        /// </summary>
        public List<Valtelix_MasterRelayGetListDetailDto> GetListDetail(Expression<Func<Valtelix_MasterRelay, bool>> filter = null)
        {
            return _mapper.Map<List<Valtelix_MasterRelayGetListDetailDto>>(_valtelix_MasterRelayDal.GetList(filter));
        }

        public List<Valtelix_MasterRelay> GetList(Expression<Func<Valtelix_MasterRelay, bool>> filter = null)
        {
            return _valtelix_MasterRelayDal.GetList(filter);
        }
        /// <summary>
        /// AddRange and UpdateRange return nothing here, unlike in the local zone manager, so
        /// callers get no saved entities back.
        /// </summary>
        public void AddRange(List<Valtelix_MasterRelay> entities)
        {
            _valtelix_MasterRelayDal.AddRange(entities);
        }

        public void UpdateRange(List<Valtelix_MasterRelay> entities)
        {
            _valtelix_MasterRelayDal.UpdateRange(entities);
        }
    }
}
