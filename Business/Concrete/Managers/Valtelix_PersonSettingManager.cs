/*
 * Keeps per-person settings for Valtelix panels and pushes them into each panel's stand-alone user
 * memory. Person and device records come from IPersonService and IValtelix_DeviceSettingService.
 * The settings DAL turns them into card-memory requests, and IStandAloneUserMemoryService sends
 * them to a panel identified by IP address, port, panel number and a PanelSerialNo taken from
 * either MacAddress or SerialNumber. Bulk operations usually run one Task.Run per device and join
 * the per-device error strings into the result message, so they return a success result even when
 * some panels fail. After each successful user or visitor send, the highest stored UserNo is
 * pushed to that panel.
 */
using Business.Abstract;
using Core.Utilities.Results;
using DataAccess.Abstract;
using Entities.ComplexTypes;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_PersonSettingDtos;
using Entities.Concrete;
using Entities.Tools;
using FluentValidation.Results;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System.Linq.Expressions;

namespace Business.Concrete.Managers
{
    public class Valtelix_PersonSettingManager : IValtelix_PersonSettingService
    {
        private readonly IValtelix_PersonSettingDal _valtelix_PersonSettingDal;
        private readonly IPersonService _personService;
        private readonly IStandAloneUserMemoryService _standAloneUserMemoryService;
        /// <summary>
        /// Wrapped in Lazy and read through Value only in GetUserFromDeviceAndSave, so the
        /// access-group service is not built until that method first runs.
        /// </summary>
        private readonly Lazy<IValtelix_AccessGroupService> _valtelix_AccessGroupService;
        private readonly IValtelix_DeviceSettingService _valtelix_DeviceSettingService;

        public Valtelix_PersonSettingManager(IValtelix_PersonSettingDal valtelix_PersonSettingDal, IPersonService personService, IStandAloneUserMemoryService standAloneUserMemoryService, Lazy<IValtelix_AccessGroupService> valtelix_AccessGroupService, IValtelix_DeviceSettingService mw305DeviceSettingService)
        {
            _valtelix_PersonSettingDal = valtelix_PersonSettingDal;
            _personService = personService;
            _standAloneUserMemoryService = standAloneUserMemoryService;
            _valtelix_AccessGroupService = valtelix_AccessGroupService;
            _valtelix_DeviceSettingService = mw305DeviceSettingService;
        }

        /// <summary>
        /// Get, Update, Any and GetList pass straight to the settings DAL with no extra checks, so
        /// a null filter is handled however the DAL handles it.
        /// </summary>
        public Valtelix_PersonSetting Get(Expression<Func<Valtelix_PersonSetting, bool>>? filter)
        {
            return _valtelix_PersonSettingDal.Get(filter);
        }

        public void Update(Valtelix_PersonSetting personSetting)
        {
            _valtelix_PersonSettingDal.Update(personSetting);
        }

        /// <summary>
        /// Loads the persons that match the filter, optionally erases them from panel memory, then
        /// deletes them from the database. A null filter selects every person, and in that case all
        /// panels are wiped with DeleteAllUsersFromTheSelectedDevice instead of deleting users one
        /// by one.
        /// </summary>
        public async Task<IResult> DeleteWithDeviceMemory(bool deleteMemory, Expression<Func<Person, bool>>? filter = null)
        {
            List<Person> deleteList = _personService.GetList(filter);
            // Device ids are collected for every configured device, so any memory deletion below
            // reaches all panels, not a chosen subset.
            List<int> deviceIds = _valtelix_DeviceSettingService.GetList(null).Select(x => x.Id).ToList();

            // If no person matches, the method returns before it touches any device or row.
            if (deleteList.Count == 0)
            {
                return new SuccessResult();
            }

            if (deleteMemory)
            {
                if (filter == null)
                {
                    await DeleteAllUsersFromTheSelectedDevice(new Valtelix_DevicePersonSelectedIdDto
                    {
                        DeviceSelectedDeviceIdList = deviceIds
                    });
                }
                else
                {
                    // This must run before DeleteRange, because
                    // DeleteSelectedUsersFromTheSelectedDevice reads the UserNo values from the
                    // stored person settings of these persons. The IResult it returns is not
                    // inspected, so the database delete goes ahead even if a panel reports an
                    // error.
                    await DeleteSelectedUsersFromTheSelectedDevice(new Valtelix_DevicePersonSelectedIdDto
                    {
                        PersonSelectedPersonIdList = deleteList.Select(x => x.Id).ToList(),
                        DeviceSelectedDeviceIdList = deviceIds
                    });
                }
            }

            _personService.DeleteRange(deleteList.Select(x => x.Id).ToList());

            return new SuccessResult();
        }

        /// <summary>
        /// Sets one access group for every listed person. It creates a setting where none exists,
        /// or updates AccessGroupId on the existing one, and then can push the persons to all
        /// devices.
        /// </summary>
        public async Task<IResult> QuickPersonSetting(Valtelix_QuickPersonSettingDto dto)
        {
            List<Person> personList = _personService.GetList(x => dto.PersonIDs.Contains(x.Id));

            foreach (Person person in personList)
            {
                Valtelix_PersonSetting? personSetting = person.Valtelix_PersonSetting;
                if (personSetting == null)
                {
                    // A new setting takes the first free UserNo from GetUserNo, starts with the
                    // access-group calendar switched off, and is added directly. The continue
                    // skips the Update path.
                    personSetting = new Valtelix_PersonSetting
                    {
                        PersonID = person.Id,
                        UserNo = GetUserNo(),
                        AccessGroupCalendarActive = false,
                        AccessGroupCalendarID = null,
                        AccessGroupId = dto.AccessGroupID
                    };
                    _valtelix_PersonSettingDal.Add(personSetting);
                    continue;
                }

                personSetting.AccessGroupId = dto.AccessGroupID;
                _valtelix_PersonSettingDal.Update(personSetting);
            }

            string errorMessage = "";
            if (dto.SendDevice)
            {
                List<Valtelix_DeviceSetting> deviceList = _valtelix_DeviceSettingService.GetList(null);

                // With 50 or more requested ids, the persons go out with deleteUserMemory true,
                // which clears the panel memory and then re-sends visitors in the background. With
                // fewer ids, the list is narrowed to the requested ids again and sent without
                // clearing. Only the joined error text is kept.
                errorMessage = dto.PersonIDs.Count >= 50 ? (await SendUsersToDevices(deviceList, personList, true)).Message : (await SendUsersToDevices(deviceList, personList.Where(x => dto.PersonIDs.Contains(x.Id)).ToList(), false)).Message;
            }

            // An empty error string becomes the generic success caption. Otherwise the device
            // errors are returned as the message of a success result.
            return new SuccessResult(string.IsNullOrEmpty(errorMessage) ? Messages.OperationSuccessCaption : errorMessage);
        }

        /// <summary>
        /// Sends one person to one device through the shared fan-out, without clearing memory.
        /// Because SendUsersToDevices keeps only persons whose PersonType Id is 1, a person of
        /// another type produces no request. Failures show only in the Message text.
        /// </summary>
        public async Task<IResult> SendSingleUserToSingleDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            Valtelix_DeviceSetting device = _valtelix_DeviceSettingService.Get(x => x.Id == devicePersonSelectedIdDto.SelectedDeviceId);
            Person person = _personService.Get(x => x.Id == devicePersonSelectedIdDto.SelectedPersonId);

            return new SuccessResult((await SendUsersToDevices(new() { device }, new() { person }, false)).Message);
        }

        /// <summary>
        /// Devices and persons are fetched by the selected id lists. The extra Where filters keep
        /// only those same ids before the non-clearing send.
        /// </summary>
        public async Task<IResult> SendSelectedUsersToSelectedDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            List<Valtelix_DeviceSetting> allDevices = _valtelix_DeviceSettingService.GetList(x => devicePersonSelectedIdDto.DeviceSelectedDeviceIdList.Contains(x.Id));
            List<Person> persons = _personService.GetList(x => devicePersonSelectedIdDto.PersonSelectedPersonIdList.Contains(x.Id));

            return new SuccessResult((await SendUsersToDevices(allDevices.Where(x => devicePersonSelectedIdDto.DeviceSelectedDeviceIdList.Contains(x.Id)).ToList(), persons.Where(x => devicePersonSelectedIdDto.PersonSelectedPersonIdList.Contains(x.Id)).ToList(), false)).Message);
        }

        /// <summary>
        /// Sends the selected persons to every configured device without clearing panel memory.
        /// </summary>
        public async Task<IResult> SendSelectedUsersToAllDeviceAsync(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            List<Valtelix_DeviceSetting> allDevices = _valtelix_DeviceSettingService.GetList();
            List<Person> persons = _personService.GetList(x => devicePersonSelectedIdDto.PersonSelectedPersonIdList.Contains(x.Id));

            return new SuccessResult((await SendUsersToDevices(allDevices, persons.Where(x => devicePersonSelectedIdDto.PersonSelectedPersonIdList.Contains(x.Id)).ToList(), false)).Message);
        }

        /// <summary>
        /// Sends every person to the selected devices with deleteUserMemory true. Each panel's
        /// memory is rewritten, and visitors are re-sent afterwards in the background.
        /// </summary>
        public async Task<IResult> SendAllUsersToSelectedDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            List<Valtelix_DeviceSetting> allDevices = _valtelix_DeviceSettingService.GetList(x => devicePersonSelectedIdDto.DeviceSelectedDeviceIdList.Contains(x.Id));
            List<Person> persons = _personService.GetList();

            return new SuccessResult((await SendUsersToDevices(allDevices.Where(x => devicePersonSelectedIdDto.DeviceSelectedDeviceIdList.Contains(x.Id)).ToList(), persons, true)).Message);
        }

        /// <summary>
        /// The broadest send: every person to every device, with memory cleared, followed by the
        /// background visitor re-send.
        /// </summary>
        public async Task<IResult> SendAllUsersToAllDeviceAsync()
        {
            List<Valtelix_DeviceSetting> allDevices = _valtelix_DeviceSettingService.GetList();
            List<Person> persons = _personService.GetList();

            return new SuccessResult((await SendUsersToDevices(allDevices, persons, true)).Message);
        }

        /// <summary>
        /// Sends one visitor to every device, one Task.Run per device. The error text is
        /// de-duplicated, so an identical message from several devices appears only once.
        /// </summary>
        public IResult SendSingleVisitorToAllDevices(int personId)
        {
            List<Valtelix_DeviceSetting> allDevices = _valtelix_DeviceSettingService.GetList();
            Person guest = _personService.Get(x => x.Id == personId);

            string errorMessage = "";
            List<Task<string>> tasks = new();
            foreach (Valtelix_DeviceSetting device in allDevices)
            {
                Task<string> task = Task.Run(() => SendVisitors(device, new() { guest }));
                tasks.Add(task);
            }

            Task.WhenAll(tasks);

            // Reading task.Result blocks until that task finishes, so every device's reply is
            // collected before the result is built.
            foreach (Task<string> task in tasks)
            {
                // If A and B are device errors and a third task returns A again, the Contains
                // check leaves the text as A followed by B. An empty result string is always
                // contained, so it adds nothing.
                if (!errorMessage.Contains(task.Result))
                {
                    errorMessage += task.Result;
                }
            }

            return new SuccessResult(string.IsNullOrEmpty(errorMessage) ? Messages.OperationSuccessCaption : errorMessage);
        }

        /// <summary>
        /// Shared fan-out for user sends. It starts one SendUsers task per device, awaits them all,
        /// and joins the returned error strings in device order into one message.
        /// </summary>
        private async Task<IResult> SendUsersToDevices(List<Valtelix_DeviceSetting> devices, List<Person> persons, bool deleteUserMemory)
        {
            string errorMessage = "";
            List<Task<string>> tasks = new();
            foreach (Valtelix_DeviceSetting device in devices)
            {
                // Only persons whose PersonType Id equals 1 are passed on, and the null-forgiving
                // PersonType access assumes that navigation is loaded. Each task gets its own
                // filtered list but shares the same persons.
                Task<string> task = Task.Run(() => SendUsers(device, persons.Where(x => x.PersonType!.Id == 1).ToList(), deleteUserMemory));
                tasks.Add(task);
            }

            await Task.WhenAll(tasks);

            foreach (Task<string> task in tasks)
            {
                errorMessage += task.Result;
            }

            // When memory was cleared, visitors (persons with PersonTypeID 2) are sent again to
            // the same devices. The task is not awaited, so visitor errors never reach the
            // returned message and the method can return before visitors are written.
            if (deleteUserMemory)
            {
                Task.Run(() =>
                {
                    SendAllVisitorsToSelectedDevices(devices);
                });
            }

            return new SuccessResult(string.IsNullOrEmpty(errorMessage) ? Messages.OperationSuccessCaption : errorMessage);
        }

        /// <summary>
        /// Builds the card-memory batch for one device and sends it. It returns an empty string on
        /// success or when there is nothing to send, and otherwise returns one error line.
        /// </summary>
        private string SendUsers(Valtelix_DeviceSetting device, List<Person> persons, bool deleteUserMemory)
        {
            // The DAL decides which persons yield a request for this device. An empty list returns
            // early, so the panel is never contacted with an empty batch.
            List<CardMemoryUserInformationNCRequest> requestList = _valtelix_PersonSettingDal.GetCardMemoryUserInformationNCRequestList(device, persons);

            if (!requestList.Any())
            {
                return "";
            }

            List<CardMemoryUserInformationNCListRequest> nonClearList = new List<CardMemoryUserInformationNCListRequest>();
            List<int> userList = new List<int>();
            // Each request is copied into the list-request shape, and its UserNo is collected for
            // the overload that targets specific users.
            foreach (CardMemoryUserInformationNCRequest item in requestList)
            {
                nonClearList.Add(new CardMemoryUserInformationNCListRequest
                {
                    AccessGroupCalendarActive = item.AccessGroupCalendarActive,
                    AccessGroupCalendarNo = item.AccessGroupCalendarNo,
                    AccessGroupNo1 = item.AccessGroupNo1,
                    CardID = item.CardID,
                    UserNo = item.UserNo,
                    UserPassword = item.UserPassword
                });
                userList.Add(item.UserNo);
            }

            // PanelSerialNo is taken from MacAddress here.
            BaseRequest controllerRequest = new()
            {
                PanelNo = device.No,
                LocalTcpPort = device.Port,
                LocalIpAddress = device.IPAddress,
                PanelSerialNo = device.MacAddress
            };

            BaseResponse response = new();

            // The overload without a user list is used when memory is to be cleared. The overload
            // with a user list is used otherwise, and both receive the same batch.
            if (deleteUserMemory)
            {
                response = _standAloneUserMemoryService.SendUserInformationToStandAloneUserMemoryNC(nonClearList, controllerRequest);
            }
            else
            {
                response = _standAloneUserMemoryService.SendUserInformationToStandAloneUserMemoryNC(nonClearList, userList, controllerRequest);
            }

            // On success the panel's maximum user number is refreshed. A failure returns a line
            // such as "-<MacAddress> <error>!", ending in a newline, and skips that refresh.
            if (response.Status)
            {
                SendMaxUserNoNumber(controllerRequest);
            }
            else
            {
                return "-" + device.MacAddress + " " + response.ErrorMessage + "!\n";
            }

            return "";
        }

        /// <summary>
        /// Loads all persons with PersonTypeID 2 and starts one unawaited SendVisitors task per
        /// device. The returned strings are discarded.
        /// </summary>
        private void SendAllVisitorsToSelectedDevices(List<Valtelix_DeviceSetting> devices)
        {
            List<Person> guests = _personService.GetList(x => x.PersonTypeID == 2);
            foreach (Valtelix_DeviceSetting item in devices)
            {
                Task.Run(() => SendVisitors(item, guests));
            }
        }

        /// <summary>
        /// Builds visitor requests one guest at a time. A guest for whom the DAL returns null adds
        /// a message naming the device's MacAddress, and that guest is left out of the batch.
        /// </summary>
        private string SendVisitors(Valtelix_DeviceSetting device, List<Person> guests)
        {
            string errorMessage = "";
            List<CardMemoryUserInformationNCRequest> requestList = new();
            List<int> userList = new List<int>();

            foreach (Person guest in guests)
            {
                CardMemoryUserInformationNCRequest request = _valtelix_PersonSettingDal.GetCardMemoryVisitorInformationNCRequest(device, guest);
                if (request != null)
                {
                    requestList.Add(request);
                }
                else
                {
                    errorMessage += "Ziyaret edilecek kullanıcının " + device.MacAddress + " nolu cihazda tanımlı ziyaretçi geçiş grubu bulunamadı!\n";
                }
            }

            // If no guest produced a request, only the accumulated per-guest messages are returned
            // and the device is not contacted.
            if (!requestList.Any())
            {
                return errorMessage;
            }

            List<CardMemoryUserInformationNCListRequest> nonClearUserList = new List<CardMemoryUserInformationNCListRequest>();

            foreach (CardMemoryUserInformationNCRequest item in requestList)
            {
                nonClearUserList.Add(new CardMemoryUserInformationNCListRequest
                {
                    AccessGroupCalendarActive = item.AccessGroupCalendarActive,
                    AccessGroupCalendarNo = item.AccessGroupCalendarNo,
                    AccessGroupNo1 = item.AccessGroupNo1,
                    CardID = item.CardID,
                    UserNo = item.UserNo,
                    UserPassword = item.UserPassword
                });
                userList.Add(item.UserNo);
            }

            // This request takes PanelSerialNo from SerialNumber, unlike SendUsers, which uses
            // MacAddress.
            BaseRequest controllerRequest = new()
            {
                LocalIpAddress = device.IPAddress,
                LocalTcpPort = device.Port,
                PanelNo = device.No,
                PanelSerialNo = device.SerialNumber
            };

            // Visitors always use the overload with a user list, so the panel's existing users are
            // kept.
            BaseResponse response = _standAloneUserMemoryService.SendUserInformationToStandAloneUserMemoryNC(nonClearUserList, userList, controllerRequest);

            if (response.Status)
            {
                SendMaxUserNoNumber(controllerRequest);
            }
            else
            {
                // A device failure returns only the device error line and drops any per-guest
                // messages gathered above. On success those per-guest messages are what get
                // returned.
                return device.MacAddress + " " + response.ErrorMessage + "!\n";
            }

            return errorMessage;
        }

        /// <summary>
        /// Clears one user's pass-counter memory on one device. The person's stored UserNo is the
        /// key, and without a stored setting an error result is returned before any device call.
        /// </summary>
        public IResult DeleteTheStandAloneUserPassCounterMemory(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            Valtelix_DeviceSetting device = _valtelix_DeviceSettingService.Get(x => x.Id == devicePersonSelectedIdDto.SelectedDeviceId);
            Valtelix_PersonSetting personSetting = _valtelix_PersonSettingDal.Get(x => x.PersonID == devicePersonSelectedIdDto.SelectedPersonId);

            if (personSetting == null)
            {
                return new ErrorDataResult<BaseResponse>(null, Messages.OperationErrorCaption);
            }

            BaseResponse responseInformation = new();
            UserPassCounterMemoryRequest userPassCounterMemoryRequest = new()
            {
                PanelSerialNo = device.SerialNumber,
                LocalTcpPort = device.Port,
                LocalIpAddress = device.IPAddress,
                PanelNo = device.No,
                UserNo = personSetting.UserNo
            };

            responseInformation = _standAloneUserMemoryService.DeleteTheStandAloneUserPassCounterMemory(userPassCounterMemoryRequest);

            // On success the raw BaseResponse is returned as data. On failure the device's error
            // message is passed up with null data.
            return responseInformation.Status ? new SuccessDataResult<BaseResponse>(responseInformation, Messages.OperationSuccessCaption) : new ErrorDataResult<BaseResponse>(null, responseInformation.ErrorMessage);
        }

        /// <summary>
        /// For each selected device id, clears the pass counters of every selected person who has a
        /// stored setting. Persons without a setting are skipped silently.
        /// </summary>
        public IResult DeleteSelectedUsersPassCounterMemoryToSelectedDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            BaseResponse responseInformation = new();

            // loopCount is the number of selected persons. successCount is reset for each device,
            // and when it reaches loopCount the inner loop stops.
            int loopCount = devicePersonSelectedIdDto.PersonSelectedPersonIdList.Count;
            string errorMessage = "";

            foreach (int itemDevice in devicePersonSelectedIdDto.DeviceSelectedDeviceIdList)
            {
                // Each device is fetched by id. The result is used without a null check.
                Valtelix_DeviceSetting device = _valtelix_DeviceSettingService.Get(x => x.Id == itemDevice);
                int successCount = 0;
                foreach (int itemPerson in devicePersonSelectedIdDto.PersonSelectedPersonIdList)
                {
                    Valtelix_PersonSetting personSetting = _valtelix_PersonSettingDal.Get(x => x.PersonID == itemPerson);
                    if (personSetting != null)
                    {
                        UserPassCounterMemoryRequest userPassCounterMemoryRequest = new()
                        {
                            PanelSerialNo = device.SerialNumber,
                            LocalTcpPort = device.Port,
                            LocalIpAddress = device.IPAddress,
                            PanelNo = device.No,
                            UserNo = personSetting.UserNo
                        };
                        responseInformation = _standAloneUserMemoryService.DeleteTheStandAloneUserPassCounterMemory(userPassCounterMemoryRequest);
                        if (!responseInformation.Status)
                        {
                            // Only the first failure on a device adds a line, keyed by
                            // SerialNumber. If serials S1 and S2 both fail twice, the message
                            // holds two lines.
                            if (!errorMessage.Contains(device.SerialNumber))
                            {
                                errorMessage += "-" + device.SerialNumber + " nolu cihaza ayarlar gönderilirken hata oluştu!\n";
                            }

                            continue;
                        }

                        successCount++;
                        if (successCount == loopCount)
                        {
                            break;
                        }
                    }
                }
            }
            // Always a success result. The data is the last BaseResponse received, or an empty one
            // if no request was sent, and the message carries any device errors.
            return new SuccessDataResult<BaseResponse>(responseInformation, string.IsNullOrEmpty(errorMessage) ? Messages.OperationSuccessCaption : errorMessage);
        }

        /// <summary>
        /// Reads the three pass-counter values for one person on one device, addressing the panel
        /// by SerialNumber.
        /// </summary>
        public IDataResult<Valtelix_UserPassCounterMemoryResponseDto> ReadTheStandAloneUserPassCounterMemory(PersonDeviceSelect dto)
        {
            Valtelix_DeviceSetting device = _valtelix_DeviceSettingService.Get(x => x.Id == dto.DeviceId);
            Person person = _personService.Get(x => x.Id == dto.PersonId);

            // No stored setting means no user number to read, so the device is not contacted.
            if (person.Valtelix_PersonSetting == null)
            {
                return new ErrorDataResult<Valtelix_UserPassCounterMemoryResponseDto>(null, Messages.OperationErrorCaption);
            }

            UserPassCounterMemoryRequest userPassCounterMemoryRequest = new()
            {
                PanelSerialNo = device.SerialNumber,
                LocalTcpPort = device.Port,
                LocalIpAddress = device.IPAddress,
                PanelNo = device.No,
                UserNo = person.Valtelix_PersonSetting.UserNo
            };

            UserPassCounterMemoryResponse responseInformation = _standAloneUserMemoryService.ReadTheStandAloneUserPassCounterMemory(userPassCounterMemoryRequest);

            // On success the three counters are copied into the response DTO. On failure the
            // device's error message is returned with null data.
            return responseInformation.Status ? new SuccessDataResult<Valtelix_UserPassCounterMemoryResponseDto>(
                new Valtelix_UserPassCounterMemoryResponseDto
                {
                    FirstPassCounterValue = responseInformation.FirstPassCounterValue,
                    SecondPassCounterValue = responseInformation.SecondPassCounterValue,
                    ThirdPassCounterValue = responseInformation.ThirdPassCounterValue
                }, Messages.OperationSuccessCaption) : new ErrorDataResult<Valtelix_UserPassCounterMemoryResponseDto>(null, responseInformation.ErrorMessage);
        }

        /// <summary>
        /// Resets anti-passback for one user on one device, using the person's stored UserNo. The
        /// check for a stored setting mirrors ReadTheStandAloneUserPassCounterMemory.
        /// </summary>
        public IResult StandAloneUserAntipassbackReset(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            Valtelix_DeviceSetting device = _valtelix_DeviceSettingService.Get(x => x.Id == devicePersonSelectedIdDto.SelectedDeviceId);
            Person person = _personService.Get(x => x.Id == devicePersonSelectedIdDto.SelectedPersonId);

            if (person.Valtelix_PersonSetting == null)
            {
                return new ErrorDataResult<BaseResponse>(null, Messages.OperationErrorCaption);
            }

            UserAntipassbackRequest userAntipassbackRequest = new()
            {
                PanelSerialNo = device.SerialNumber,
                LocalTcpPort = device.Port,
                LocalIpAddress = device.IPAddress,
                PanelNo = device.No,
                UserNo = person.Valtelix_PersonSetting.UserNo
            };

            BaseResponse responseInformation = _standAloneUserMemoryService.StandAloneUserAntipassbackReset(userAntipassbackRequest);

            return responseInformation.Status ? new SuccessDataResult<BaseResponse>(responseInformation, Messages.OperationSuccessCaption) : new ErrorDataResult<BaseResponse>(null, responseInformation.ErrorMessage);
        }

        /// <summary>
        /// Same loop shape as DeleteSelectedUsersPassCounterMemoryToSelectedDevice, but devices are
        /// loaded in one query and each call resets anti-passback instead of clearing counters.
        /// </summary>
        public IResult SelectedUsersAntipassbackResetToSelectedDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            BaseResponse responseInformation = new();
            int loopCount = devicePersonSelectedIdDto.PersonSelectedPersonIdList.Count;
            string errorMessage = "";

            List<Valtelix_DeviceSetting> allDevices = _valtelix_DeviceSettingService.GetList(x => devicePersonSelectedIdDto.DeviceSelectedDeviceIdList.Contains(x.Id));

            foreach (Valtelix_DeviceSetting device in allDevices)
            {
                int successCount = 0;
                foreach (int itemPerson in devicePersonSelectedIdDto.PersonSelectedPersonIdList)
                {
                    Valtelix_PersonSetting personSetting = _valtelix_PersonSettingDal.Get(x => x.PersonID == itemPerson);
                    if (personSetting != null)
                    {
                        UserAntipassbackRequest userAntipassbackRequest = new()
                        {
                            PanelSerialNo = device.SerialNumber,
                            LocalTcpPort = device.Port,
                            LocalIpAddress = device.IPAddress,
                            PanelNo = device.No,
                            UserNo = personSetting.UserNo
                        };
                        responseInformation = _standAloneUserMemoryService.StandAloneUserAntipassbackReset(userAntipassbackRequest);
                        if (!responseInformation.Status)
                        {
                            if (!errorMessage.Contains(device.SerialNumber))
                            {
                                errorMessage += "-" + device.SerialNumber + " MAC adresli cihaza ayarlar gönderilirken hata oluştu!\n";
                            }

                            continue;
                        }

                        successCount++;
                        if (successCount == loopCount)
                        {
                            break;
                        }
                    }
                }
            }
            return new SuccessDataResult<BaseResponse>(responseInformation, string.IsNullOrEmpty(errorMessage) ? Messages.OperationSuccessCaption : errorMessage);
        }

        /// <summary>
        /// Reads a range of user slots from one panel and brings the database in line with it.
        /// Unknown user numbers become new persons, and known ones have their card id and access
        /// group updated.
        /// </summary>
        public IResult GetUserFromDeviceAndSave(Valtelix_GetUserFromDeviceDto getUserFromDeviceDto)
        {
            Valtelix_DeviceSetting device = _valtelix_DeviceSettingService.Get(x => x.Id == getUserFromDeviceDto.SelectedDeviceId);
            if (device == null)
            {
                return new ErrorResult();
            }

            // The range is inclusive. StartUserNo 5 and EndUserNo 8 give 5, 6, 7 and 8, and
            // EndUserNo one below StartUserNo gives an empty list. A larger gap makes
            // Enumerable.Range throw ArgumentOutOfRangeException.
            List<int> userNoList = Enumerable.Range(getUserFromDeviceDto.StartUserNo, getUserFromDeviceDto.EndUserNo - getUserFromDeviceDto.StartUserNo + 1).ToList();

            BaseRequest data = new()
            {
                LocalIpAddress = device.IPAddress,
                LocalTcpPort = device.Port,
                PanelNo = device.No,
                PanelSerialNo = device.MacAddress
            };

            List<CardMemoryUserInformationUCResponse> responseInfo = _standAloneUserMemoryService.GetMultipleUserInformationFromStandAloneCardMemoryUC(data, userNoList);

            List<Valtelix_AccessGroup> allAccessGroups = _valtelix_AccessGroupService.Value.GetList();
            // The panel reports access-group numbers, which are mapped to database ids here.
            // ToDictionary throws if two access groups share the same No.
            Dictionary<int, int> no2IdDictionary = allAccessGroups.ToDictionary(x => x.No, x => x.Id);
            // Used when the panel reports a number with no match. It is the id of the group with
            // the lowest No, or 0 when no groups exist.
            int defaultAccessGroupId = allAccessGroups.OrderBy(x => x.No).FirstOrDefault()?.Id ?? 0;

            foreach (CardMemoryUserInformationUCResponse response in responseInfo)
            {
                // Slots that failed to read, or that hold CardID 0 or 0xFFFFFFFF, are skipped.
                if (!response.Status || response.CardID == 0 || response.CardID == 0xFFFFFFFF)
                {
                    continue;
                }

                int accessGroupId = no2IdDictionary.ContainsKey(response.AccessGroupNo1) ? no2IdDictionary[response.AccessGroupNo1] : defaultAccessGroupId;

                // The match is by stored UserNo. A new person is created only for a positive
                // UserNo, so an unmatched UserNo of 0 or less is ignored.
                Person? person = _personService.Get(x => x.Valtelix_PersonSetting.UserNo == response.UserNo);
                if (person == null && response.UserNo > 0)
                {
                    _personService.CreateNewPersonWithCardCredential(new()
                    {
                        Identity = response.CardID.ToString(),
                        AccessGroupId = accessGroupId,
                        UserNo = response.UserNo,
                    });
                }
                else if (person != null)
                {
                    bool needUpdate = false;
                    // The card id is compared as a decimal string, and needUpdate makes sure
                    // Update runs only when the tag or access group actually changed.
                    if (person.TagId != response.CardID.ToString())
                    {
                        person.TagId = response.CardID.ToString();
                        needUpdate = true;
                    }
                    if (person.Valtelix_PersonSetting.AccessGroupId != accessGroupId)
                    {
                        person.Valtelix_PersonSetting.AccessGroupId = accessGroupId;
                        needUpdate = true;
                    }

                    if (needUpdate)
                    {
                        // These navigation references are cleared just before Update, so the
                        // person is passed on without those related objects attached.
                        person.PersonCompany = null;
                        person.PersonDepartment = null;
                        person.PersonType = null;
                        person.PersonBlock = null;
                        _personService.Update(person);
                    }
                }
            }

            return new SuccessResult(Messages.OperationSuccessCaption);
        }

        /// <summary>
        /// Deletes one user from one panel's card memory by stored UserNo, addressing the panel by
        /// MacAddress. Without a stored setting the device is not contacted.
        /// </summary>
        public IResult DeleteSingleUserFromSingleDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            Valtelix_DeviceSetting device = _valtelix_DeviceSettingService.Get(x => x.Id == devicePersonSelectedIdDto.SelectedDeviceId);
            Person person = _personService.Get(x => x.Id == devicePersonSelectedIdDto.SelectedPersonId);

            if (person.Valtelix_PersonSetting == null)
            {
                return new ErrorResult(Messages.OperationErrorCaption);
            }

            CardMemoryUserInformationRequest data = new()
            {
                LocalIpAddress = device.IPAddress,
                LocalTcpPort = device.Port,
                PanelNo = device.No,
                PanelSerialNo = device.MacAddress,
                UserNo = person.Valtelix_PersonSetting.UserNo,
            };

            BaseResponse responseInfo = _standAloneUserMemoryService.DeleteUserFromStandAloneCardMemory(data);

            return responseInfo.Status ? new SuccessResult(Messages.OperationSuccessCaption) : new ErrorResult(responseInfo.ErrorMessage);
        }

        /// <summary>
        /// Deletes the same list of user numbers from every selected device in parallel, one task
        /// per device.
        /// </summary>
        public async Task<IResult> DeleteSelectedUsersFromTheSelectedDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            List<Task> tasks = new();
            string errorMessage = "";

            List<Valtelix_DeviceSetting> allDevices = _valtelix_DeviceSettingService.GetList(x => devicePersonSelectedIdDto.DeviceSelectedDeviceIdList.Contains(x.Id));
            // Settings are looked up by PersonID, so selected persons without a stored setting
            // contribute no UserNo.
            List<Valtelix_PersonSetting> personSettings = _valtelix_PersonSettingDal.GetList(x => devicePersonSelectedIdDto.PersonSelectedPersonIdList.Contains(x.PersonID));

            foreach (Valtelix_DeviceSetting device in allDevices)
            {
                Task task = Task.Run(async () =>
                {
                    List<int> userNoList = personSettings.Select(x => x.UserNo).ToList();

                    BaseRequest data = new()
                    {
                        LocalIpAddress = device.IPAddress,
                        LocalTcpPort = device.Port,
                        PanelNo = device.No,
                        PanelSerialNo = device.MacAddress
                    };

                    BaseResponse responseInfo = await Task.Run(() => _standAloneUserMemoryService.DeleteUsersFromStandAloneCardMemory(userNoList, data));

                    if (!responseInfo.Status)
                    {
                        // The tasks run at the same time and all append to the shared errorMessage
                        // string, so the lock on tasks keeps those appends from overlapping.
                        lock (tasks) errorMessage += $"- {device.SerialNumber} {responseInfo.ErrorMessage}\n";
                    }
                });

                tasks.Add(task);
            }

            await Task.WhenAll(tasks);

            return new SuccessResult(string.IsNullOrEmpty(errorMessage) ? Messages.OperationSuccessCaption : errorMessage);
        }

        /// <summary>
        /// Wipes all users from each selected device in parallel. Error lines take PanelSerialNo
        /// from each response rather than from the device record.
        /// </summary>
        public async Task<IResult> DeleteAllUsersFromTheSelectedDevice(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            string errorMessage = "";
            List<Valtelix_DeviceSetting> allDevices = _valtelix_DeviceSettingService.GetList(x => devicePersonSelectedIdDto.DeviceSelectedDeviceIdList.Contains(x.Id));
            List<Task<BaseResponse>> tasks = new();

            foreach (Valtelix_DeviceSetting device in allDevices)
            {
                BaseRequest data = new()
                {
                    LocalIpAddress = device.IPAddress,
                    LocalTcpPort = device.Port,
                    PanelNo = device.No,
                    PanelSerialNo = device.MacAddress
                };

                Task<BaseResponse> task = Task.Run(() => _standAloneUserMemoryService.DeleteAllUserFromStandAloneCardMemory(data));

                tasks.Add(task);
            }

            // Blocks the calling thread, checking every 500 ms until every task has completed,
            // before results are read.
            while (tasks.Any(x => !x.IsCompleted))
            {
                Thread.Sleep(500);
            }

            foreach (Task<BaseResponse> item in tasks)
            {
                if (!item.Result.Status)
                {
                    errorMessage += $"- {item.Result.PanelSerialNo} {item.Result.ErrorMessage}\n";
                }
            }

            return new SuccessResult(string.IsNullOrEmpty(errorMessage) ? Messages.OperationSuccessCaption : errorMessage);
        }

        /// <summary>
        /// Resets anti-passback for all users on one panel. A failure returns the generic error
        /// caption rather than the device's message.
        /// </summary>
        public IResult StandAloneAllUserAntipassbackReset(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            Valtelix_DeviceSetting device = _valtelix_DeviceSettingService.Get(x => x.Id == devicePersonSelectedIdDto.SelectedDeviceId);

            BaseRequest data = new()
            {
                LocalIpAddress = device.IPAddress,
                LocalTcpPort = device.Port,
                PanelNo = device.No,
                PanelSerialNo = device.MacAddress
            };

            var response = _standAloneUserMemoryService.StandAloneAllUserAntipassbackReset(data);

            return response.Status ? new SuccessResult(Messages.OperationSuccessCaption) : new ErrorResult(Messages.OperationErrorCaption);
        }

        /// <summary>
        /// Clears pass-counter memory for all users on one panel. It reports errors the same way as
        /// StandAloneAllUserAntipassbackReset.
        /// </summary>
        public IResult DeleteTheStandAloneUserPassCounterAllMemory(Valtelix_DevicePersonSelectedIdDto devicePersonSelectedIdDto)
        {
            Valtelix_DeviceSetting device = _valtelix_DeviceSettingService.Get(x => x.Id == devicePersonSelectedIdDto.SelectedDeviceId);

            BaseRequest data = new()
            {
                LocalIpAddress = device.IPAddress,
                LocalTcpPort = device.Port,
                PanelNo = device.No,
                PanelSerialNo = device.MacAddress
            };

            var response = _standAloneUserMemoryService.DeleteTheStandAloneUserPassCounterAllMemory(data);

            return response.Status ? new SuccessResult(Messages.OperationSuccessCaption) : new ErrorResult(Messages.OperationErrorCaption);
        }

        /// <summary>
        /// Sends the panel the highest UserNo across all stored settings, not just those in the
        /// batch. It relies on at least one setting existing, because LINQ Max throws
        /// InvalidOperationException on an empty sequence.
        /// </summary>
        private void SendMaxUserNoNumber(BaseRequest data)
        {
            List<Valtelix_PersonSetting> personSettingslist = _valtelix_PersonSettingDal.GetList();
            int maxUserNo = personSettingslist.Max(x => x.UserNo);
            UserMemoryMaxUserNumberRequest request = new()
            {
                LocalIpAddress = data.LocalIpAddress,
                LocalTcpPort = data.LocalTcpPort,
                PanelNo = data.PanelNo,
                PanelSerialNo = data.PanelSerialNo,
                MaxUserNo = maxUserNo
            };

            _standAloneUserMemoryService.SendStandAloneUserMemoryMaximumUserNumber(request);
        }

        /// <summary>
        /// Returns the lowest unused UserNo from 1 to 20000, asking the DAL once per candidate.
        /// With 1, 2 and 4 in use it returns 3 after three queries, and it returns 0 when all 20000
        /// are taken.
        /// </summary>
        public int GetUserNo()
        {
            for (int i = 1; i <= 20000; i++)
            {
                if (!_valtelix_PersonSettingDal.Any(x => x.UserNo == i))
                {
                    return i;
                }
            }

            return 0;
        }

        public bool Any(Expression<Func<Valtelix_PersonSetting, bool>>? filter)
        {
            return _valtelix_PersonSettingDal.Any(filter);
        }

        public List<Valtelix_PersonSetting> GetList(Expression<Func<Valtelix_PersonSetting, bool>>? filter)
        {
            return _valtelix_PersonSettingDal.GetList(filter);
        }
    }
}
