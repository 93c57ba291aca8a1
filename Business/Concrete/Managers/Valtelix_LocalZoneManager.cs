/*
 * Handles local zones. List, get and range writes go straight to the data layer. Single-zone
 * updates reload the stored row and copy protected fields back onto the incoming data, so callers
 * cannot change those fields. The two capacity counter methods look up the device by id and build
 * a panel request from its IP address, port, number, MAC address and the local zone's number. They
 * then turn the panel's status into a success or error result. Both capacity methods need the
 * device returned by the device setting service to carry its Valtelix_LocalZones.
 */
using Business.Abstract;
using Business.BusinessAspects;
using Core.Aspects.Autofac.Caching;
using DataAccess.Abstract;
using Entities.Concrete;
using FluentValidation;
using Ralsalor.Valtelix.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using Core.Utilities.Results;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using Entities.Tools;

namespace Business.Concrete.Managers
{
    public class Valtelix_LocalZoneManager : IValtelix_LocalZoneService
    {
        private readonly IValtelix_LocalZoneDal _valtelix_LocalZoneDal;
        private readonly IPanelInstantCapacityCounterService _panelInstantCapacityCounterService;
        private readonly IMapper _mapper;
        private readonly IValtelix_DeviceSettingService _deviceSettingService;
        public Valtelix_LocalZoneManager(IPanelInstantCapacityCounterService panelInstantCapacityCounterService, IValtelix_LocalZoneDal mw305LocalZoneDal, IMapper mapper, IValtelix_DeviceSettingService deviceSettingService)
        {
            _panelInstantCapacityCounterService = panelInstantCapacityCounterService;
            _valtelix_LocalZoneDal = mw305LocalZoneDal;
            _mapper = mapper;
            _deviceSettingService = deviceSettingService;
        }

        public List<Valtelix_LocalZone> GetList(Expression<Func<Valtelix_LocalZone, bool>> filter = null)
        {
            return _valtelix_LocalZoneDal.GetList(filter);
        }

        public Valtelix_LocalZone Get(Expression<Func<Valtelix_LocalZone, bool>> filter)
        {
            return _valtelix_LocalZoneDal.Get(filter);
        }

        public Valtelix_LocalZone Update(Valtelix_LocalZone localZone)
        {
            // The stored zone is read first. If no row has this Id, oldZone is null and the
            // property copies below throw.
            var oldZone = _valtelix_LocalZoneDal.Get(x => x.Id == localZone.Id);
            // Mapping creates a new instance, so stored values can be put back without changing
            // the caller's object.
            var updatedEntity = _mapper.Map<Valtelix_LocalZone>(localZone);
            // No, DeviceSettingID and LokalAntipassbackSettings always keep their stored values,
            // whatever the caller sent.
            updatedEntity.No = oldZone.No;
            updatedEntity.DeviceSettingID = oldZone.DeviceSettingID;
            updatedEntity.LokalAntipassbackSettings = oldZone.LokalAntipassbackSettings;
            return _valtelix_LocalZoneDal.Update(updatedEntity);
        }

        public Valtelix_LocalZone UpdateGlobalDefinition(Valtelix_LocalZone localZone)
        {
            var oldZone = _valtelix_LocalZoneDal.Get(x => x.Id == localZone.Id);
            var updatedEntity = _mapper.Map<Valtelix_LocalZone>(localZone);
            // Unlike Update, this method copies Id explicitly. It also keeps IsActive and both
            // local capacity settings, so only fields outside this list take the caller's values.
            updatedEntity.Id = localZone.Id;
            updatedEntity.DeviceSettingID = oldZone.DeviceSettingID;
            updatedEntity.No = oldZone.No;
            updatedEntity.IsActive = oldZone.IsActive;
            updatedEntity.LocalCapacityClearActive = oldZone.LocalCapacityClearActive;
            updatedEntity.LocalCapacityValue = oldZone.LocalCapacityValue;
            updatedEntity.LokalAntipassbackSettings = oldZone.LokalAntipassbackSettings;
            return _valtelix_LocalZoneDal.Update(updatedEntity);
        }

        public List<Valtelix_LocalZone> UpdateRange(List<Valtelix_LocalZone> entities)
        {
            return _valtelix_LocalZoneDal.UpdateRange(entities);
        }

        public List<Valtelix_LocalZone> AddRange(List<Valtelix_LocalZone> entities)
        {
            return _valtelix_LocalZoneDal.AddRange(entities);
        }

        public IDataResult<int> ReadThePanelInstantCapacityCounter(int deviceId, int localZoneId)
        {
            // localZoneId must belong to this device. For an unknown id, FirstOrDefault returns
            // null and reading No then throws.
            var selectedDevice = _deviceSettingService.Get(x => x.Id == deviceId);

            // PanelSerialNo is filled from MacAddress. LocalDoorZoneNo is the zone's No, not its
            // database Id.
            var request = new ReadPanelInstantCapacityCounterRequest
            {
                LocalIpAddress = selectedDevice.IPAddress,
                PanelSerialNo = selectedDevice.MacAddress,
                LocalTcpPort = selectedDevice.Port,
                PanelNo = selectedDevice.No,
                LocalDoorZoneNo = selectedDevice.Valtelix_LocalZones.FirstOrDefault(x => x.Id == localZoneId).No
            };

            var response = _panelInstantCapacityCounterService.ReadThePanelInstantCapacityCounter(request);

            // On success the panel's counter value is returned. On failure the data is 0 and the
            // panel's error message goes into the result.
            if (response.Status)
            {
                return new SuccessDataResult<int>(response.CapacityValue, Messages.OperationSuccessCaption);
            }

            return new ErrorDataResult<int>(0, response.ErrorMessage);
        }

        public IResult UpdateCapacityCounterResponseOrDeletingThePanelInstantCapacityCounter(int deviceId, int localZoneId, int capacityValue)
        {
            var selectedDevice = _deviceSettingService.Get(x => x.Id == deviceId);

            // capacityValue is sent to the panel unchanged, with no range check here.
            var request = new PanelInstantCapacityCounterRequest
            {
                LocalIpAddress = selectedDevice.IPAddress,
                PanelSerialNo = selectedDevice.MacAddress,
                LocalTcpPort = selectedDevice.Port,
                PanelNo = selectedDevice.No,
                LocalDoorZoneNo = selectedDevice.Valtelix_LocalZones.FirstOrDefault(x => x.Id == localZoneId).No,
                CapacityValue = capacityValue
            };

            var response = _panelInstantCapacityCounterService.UpdateCapacityCounterResponseOrDeletingThePanelInstantCapacityCounter(request);

            if (response.Status)
            {
                // On success the whole panel response is wrapped as data. On failure the data is
                // null and the result carries the panel's error message.
                return new SuccessDataResult<BaseResponse>(response, Messages.OperationSuccessCaption);
            }
            return new ErrorDataResult<BaseResponse>(null, response.ErrorMessage);
        }
    }
}
