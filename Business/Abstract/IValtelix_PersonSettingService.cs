/*
 * Declares the service for person settings on Valtelix devices. Besides lookups and an update, it
 * pushes users to devices, deletes users or device memory, resets antipassback, and reads and
 * clears user pass counter memory. Sending and bulk deleting return awaitable tasks, while
 * single-user, reset, counter and read operations return results synchronously. Most operations
 * take a selection DTO naming the persons and devices.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_PersonSettingDtos;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Business.Abstract
{
    public interface IValtelix_PersonSettingService
    {
        Valtelix_PersonSetting Get(Expression<Func<Valtelix_PersonSetting, bool>> filter);
        List<Valtelix_PersonSetting> GetList(Expression<Func<Valtelix_PersonSetting, bool>> filter);
        void Update(Valtelix_PersonSetting personSetting);
        /// <summary>
        /// deleteMemory is passed with an optional person filter that defaults to null.
        /// </summary>
        Task<IResult> DeleteWithDeviceMemory(bool deleteMemory, Expression<Func<Person, bool>> filter = null);
        Task<IResult> QuickPersonSetting(Valtelix_QuickPersonSettingDto quickMw305PersonSettingDto);
        bool Any(Expression<Func<Valtelix_PersonSetting, bool>> filter);
        /// <summary>
        /// These send methods share one selection DTO across single, selected and all cases.
        /// </summary>
        Task<IResult> SendSingleUserToSingleDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
        Task<IResult> SendSelectedUsersToSelectedDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
        Task<IResult> SendSelectedUsersToAllDeviceAsync(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
        Task<IResult> SendAllUsersToSelectedDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
        /// <summary>
        /// Takes no arguments, unlike the other send methods.
        /// </summary>
        Task<IResult> SendAllUsersToAllDeviceAsync();
        /// <summary>
        /// Takes only a person id and returns synchronously.
        /// </summary>
        IResult SendSingleVisitorToAllDevices(int personId);
        IResult DeleteTheStandAloneUserPassCounterMemory(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
        IResult StandAloneUserAntipassbackReset(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
        IResult DeleteSelectedUsersPassCounterMemoryToSelectedDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
        IResult SelectedUsersAntipassbackResetToSelectedDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
        /// <summary>
        /// The only member that returns data: the pass counter memory for a person-device
        /// selection.
        /// </summary>
        IDataResult<Valtelix_UserPassCounterMemoryResponseDto> ReadTheStandAloneUserPassCounterMemory(PersonDeviceSelect dto);
        /// <summary>
        /// Reads a user from a device and saves it, taking its own request DTO.
        /// </summary>
        IResult GetUserFromDeviceAndSave(Valtelix_GetUserFromDeviceDto getUserFromDeviceDto);
        IResult DeleteSingleUserFromSingleDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
        /// <summary>
        /// Bulk device deletions are asynchronous, while single-user deletion is synchronous.
        /// </summary>
        Task<IResult> DeleteAllUsersFromTheSelectedDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
        Task<IResult> DeleteSelectedUsersFromTheSelectedDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
        IResult StandAloneAllUserAntipassbackReset(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
        IResult DeleteTheStandAloneUserPassCounterAllMemory(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto);
    }
}
