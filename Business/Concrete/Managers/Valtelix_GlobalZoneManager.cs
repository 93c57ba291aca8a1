/*
 * Manages global zones. It lists zones as raw entities or maps them to detail DTOs, and it reads
 * one zone together with its device settings. Each new zone gets the lowest free number from 1 to
 * 999. On update, the device setting service first removes old and conflicting setting rows, and
 * only then is the zone saved.
 */
using Business.Abstract;
using Business.BusinessAspects;
using Core.Aspects.Autofac.Caching;
using DataAccess.Abstract;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_GlobalZoneDtos;
using Entities.Concrete;
using FluentValidation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using Core.Utilities.Results;

namespace Business.Concrete.Managers
{
    public class Valtelix_GlobalZoneManager : IValtelix_GlobalZoneService
    {
        private readonly IValtelix_GlobalZoneDal _valtelix_GlobalZoneDal;
        private readonly IMapper _mapper;
        private readonly IValtelix_GlobalZoneDeviceSettingService _globalZoneDeviceSettingService;
        public Valtelix_GlobalZoneManager(IValtelix_GlobalZoneDal valtelix_GlobalZoneDal, IMapper mapper, IValtelix_GlobalZoneDeviceSettingService globalZoneDeviceSettingService)
        {
            _valtelix_GlobalZoneDal = valtelix_GlobalZoneDal;
            _mapper = mapper;
            _globalZoneDeviceSettingService = globalZoneDeviceSettingService;
        }

        public List<Valtelix_GlobalZoneGetListDetailDto> GetListDetail()
        {
            return _mapper.Map<List<Valtelix_GlobalZoneGetListDetailDto>>(_valtelix_GlobalZoneDal.GetList());
        }

        public List<Valtelix_GlobalZone> GetList()
        {
            return _valtelix_GlobalZoneDal.GetList();
        }
        public Valtelix_GlobalZone Get(Expression<Func<Valtelix_GlobalZone, bool>> filter)
        {
            // The zone's Valtelix_GlobalZoneDeviceSettings collection is included in the read.
            return _valtelix_GlobalZoneDal.GetWithDetails(filter, x => x.Valtelix_GlobalZoneDeviceSettings);
        }

        public void Add(Valtelix_GlobalZone globalZone)
        {
            // No is overwritten here, so any number the caller set is ignored.
            globalZone.No = GetGlobalZoneNo();
            _valtelix_GlobalZoneDal.Add(globalZone);
        }

        public void Update(Valtelix_GlobalZone globalZone)
        {
            // This deletes every setting row that belongs to this zone. It also deletes any row
            // whose device setting appears in the zone's incoming settings list, even if that row
            // belongs to another zone. This detaches each listed device setting from other zones
            // before the zone is saved.
            _globalZoneDeviceSettingService.DeleteRange(x => (x.Valtelix_GlobalZoneId == globalZone.Id) || globalZone.Valtelix_GlobalZoneDeviceSettings.Select(x => x.Valtelix_DeviceSettingId).Contains(x.Valtelix_DeviceSettingId));
            _valtelix_GlobalZoneDal.Update(globalZone);
        }
        /// <summary>
        /// Scans upward and runs one Any query per candidate. For example, with zones numbered 1, 2
        /// and 4, the values 1 and 2 are taken and 3 is returned. If every number from 1 to 999 is
        /// used, the method returns 0.
        /// </summary>
        public int GetGlobalZoneNo()
        {
            for (int i = 1; i <= 999; i++)
            {
                if (!_valtelix_GlobalZoneDal.Any(x => x.No == i))
                {
                    return i;
                }
            }

            return 0;
        }
    }
}
