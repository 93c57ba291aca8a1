/*
 * Keeps access groups in the database and pushes them to access-control panels. Adding a group
 * checks that its name is unused, gives it the lowest free group number and then creates its
 * settings rows through the settings service; Sync runs that settings step for every stored group.
 * Device methods load a panel's settings by id, build a request with its address, port, panel
 * number and serial, and call the access-group service, turning failed replies into message text.
 * Group id 1 is never removed by either delete method.
 */
using Business.Abstract;
using DataAccess.Abstract;
using Entities.Concrete;
using AutoMapper;
using Core.Utilities.Results;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroups;
using Entities.Tools;
using System.Linq.Expressions;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Business.Concrete.Managers;

public class Valtelix_AccessGroupManager : IValtelix_AccessGroupService
{
    private readonly IValtelix_AccessGroupDal _valtelix_AccessGroupDal;
    private readonly IAccessGroupService _accessGroupService;
    private readonly IValtelix_AccessGroupSettingService _mw305AccessGroupSettingService;
    private readonly IMapper _mapper;
    private readonly IValtelix_DeviceSettingService _mw305DeviceSettingService;

    public Valtelix_AccessGroupManager(IValtelix_AccessGroupDal valtelix_AccessGroupDal, IAccessGroupService accessGroupService, IValtelix_AccessGroupSettingService mw305AccessGroupSettingService, IMapper mapper, IValtelix_DeviceSettingService mw305DeviceSettingService)
    {
        _valtelix_AccessGroupDal = valtelix_AccessGroupDal;
        _accessGroupService = accessGroupService;
        _mw305AccessGroupSettingService = mw305AccessGroupSettingService;
        _mapper = mapper;
        _mw305DeviceSettingService = mw305DeviceSettingService;
    }
    
    public List<Valtelix_AccessGroupGetListDetailDto> GetListDetail()
    {
        return  _mapper.Map<List<Valtelix_AccessGroupGetListDetailDto>>(_valtelix_AccessGroupDal.GetList());
    }
        
    public List<Valtelix_AccessGroup> GetList(Expression<Func<Valtelix_AccessGroup, bool>>? filter = null)
    {
        return _valtelix_AccessGroupDal.GetList(filter);
    }

    public Valtelix_AccessGroup Get(Expression<Func<Valtelix_AccessGroup, bool>> filter)
    {
        return _valtelix_AccessGroupDal.GetWithDetails(filter,
            x => x.Valtelix_AccessGroupSettings);
    }

    public IDataResult<Valtelix_AccessGroup> Add(Valtelix_AccessGroup accessGroup)
    {
        // Names must be unique; a duplicate returns an error with null data and nothing is
        // written.
        if (_valtelix_AccessGroupDal.Any(x => x.Name == accessGroup.Name))
        {
            return new ErrorDataResult<Valtelix_AccessGroup>(null, Messages.AlreadyExists);
        }

        // The number is chosen before saving, so when all 1,280 numbers are taken the add stops
        // with the search's error message.
        var getGroupNoResult = GetAccessGroupNo();
        if (!getGroupNoResult.Success)
        {
            return new ErrorDataResult<Valtelix_AccessGroup>(null, getGroupNoResult.Message);
        }

        accessGroup.No = getGroupNoResult.Data;
        
        var createResponse = _valtelix_AccessGroupDal.Add(accessGroup);
        
        // Needs the id assigned by the save, so it must follow Add; the id is passed as a one-item
        // list.
        _mw305AccessGroupSettingService.AddRange(new List<int>(){createResponse.Id});
        
        return new SuccessDataResult<Valtelix_AccessGroup>(createResponse);
    }

    public IDataResult<Valtelix_AccessGroup> Update(Valtelix_AccessGroup accessGroup)
    {
        return new SuccessDataResult<Valtelix_AccessGroup>(_valtelix_AccessGroupDal.Update(accessGroup));
    }

    public void Delete(int id)
    {
        // Group 1 is kept: a request to delete it is silently ignored, with no result returned.
        if (id == 1)
            return;
        
        _valtelix_AccessGroupDal.Delete(id);
    }
    
    public void DeleteRange(List<int> ids)
    {
        // The filter drops id 1 and ids with no row, so only existing, deletable groups are
        // removed.
        _valtelix_AccessGroupDal.DeleteRange(_valtelix_AccessGroupDal.GetList(x => x.Id!=1 && ids.Contains(x.Id)));
    }

    public IDataResult<int> GetAccessGroupNo()
    {
        // Returns the lowest unused number from 1 to 1280, one existence query per try; with 1, 2
        // and 4 taken it returns 3.
        for (int i = 1; i <= 1280; i++)
        {
            if (!_valtelix_AccessGroupDal.Any(x => x.No == i))
            {
                return new SuccessDataResult<int>(i);
            }
        }
        
        // All 1,280 numbers are in use, so the data is 0.
        return new ErrorDataResult<int>(0, "Geçiş grupları için maksimum sınıra ulaşıldı.");
    }

    public void Sync()
    {
        var accessGroupList = _valtelix_AccessGroupDal.GetList();

        // Hands every stored group id to the settings service in a single list.
        _mw305AccessGroupSettingService.AddRange(accessGroupList.Select(x => x.Id).ToList());
    }

    public int Min(Expression<Func<Valtelix_AccessGroup, int?>> column)
    {
        // A null minimum comes back as 0.
        return _valtelix_AccessGroupDal.Min(column) ?? 0;
    }

    /// <summary>
    /// Reads one device only.
    /// </summary>
    public IDataResult<NumberOfPersonOrCarsResponse> ReadTheNumberOfPersonsVehiclesInsideForTheAccessGroup(
        Valtelix_AccessGroupSelectedIdDto mw305AccessGroupSelectedIdDto)
    {
        // The group's number, not its database id, goes into the request sent to the device.
        var accessGroup = Get(x => x.Id == mw305AccessGroupSelectedIdDto.SelectedAccessGroupId);

        var device = _mw305DeviceSettingService.Get(x => x.Id == mw305AccessGroupSelectedIdDto.SelectedDeviceId);
        
        var numberOfPersonOrCarsRequest = new NumberOfPersonOrCarsRequest()
        {
            PanelSerialNo = device.SerialNumber,
            LocalTcpPort = device.Port,
            LocalIpAddress = device.IPAddress,
            PanelNo = device.No,
            AccessGroupNo = accessGroup.No,
        };

        var response = _accessGroupService.ReadTheNumberOfPersonsVehiclesInsideForTheAccessGroup(numberOfPersonOrCarsRequest);

        if (response.Status)
        {
            return new SuccessDataResult<NumberOfPersonOrCarsResponse>(response,Messages.OperationSuccessCaption);
        }

        // A failed reply gives a generic error caption and null data, not the device's own
        // message.
        return new ErrorDataResult<NumberOfPersonOrCarsResponse>(null, Messages.OperationErrorCaption);
    }

    /// <summary>
    /// Sends the reset for the selected group to the selected device, as the read does.
    /// Failed devices are listed by serial in the message, but the result is still a success.
    /// </summary>
    public IResult DeleteTheNumberOfPersonsVehiclesInsideForTheAccessGroup(Valtelix_AccessGroupSelectedIdDto mw305AccessGroupSelectedIdDto)
    {
        var errorMessage = "";
        
        // An unknown device id gives an empty list, so nothing is sent and the success caption is
        // returned.
        var deviceList = _mw305DeviceSettingService.GetList(x => x.Id == mw305AccessGroupSelectedIdDto.SelectedDeviceId);

        var accessGroup = Get(x => x.Id == mw305AccessGroupSelectedIdDto.SelectedAccessGroupId);

        foreach (var device in deviceList)
        {
            var numberOfPersonOrCarsRequest = new NumberOfPersonOrCarsRequest()
            {
                PanelSerialNo = device.SerialNumber,
                LocalTcpPort = device.Port,
                LocalIpAddress = device.IPAddress,
                PanelNo = device.No,
                AccessGroupNo = accessGroup.No,
            };
            
            var response = _accessGroupService.DeleteTheNumberOfPersonsVehiclesInsideForTheAccessGroup(numberOfPersonOrCarsRequest);

            // A serial already named in the message is not added again.
            if (!response.Status && !errorMessage.Contains(device.SerialNumber))
            {
                errorMessage += $"-{device.SerialNumber} nolu cihaza ayarlar gönderilirken hata oluştu!\n";
            }
        }
        
        return new SuccessResult(string.IsNullOrEmpty(errorMessage)?Messages.OperationSuccessCaption: errorMessage);
    }

    public IResult DeleteTheNumberOfPersonsVehiclesInsideForTheAllAccessGroup(Valtelix_AccessGroupSelectedIdDto mw305AccessGroupSelectedIdDto)
    {
        var errorMessage = "";
        
        // Every stored device is reset for all groups; the argument's group and device ids are not
        // used.
        var deviceList = _mw305DeviceSettingService.GetList();

        foreach (var device in deviceList)
        {
            var request = new BaseRequest()
            {
                PanelSerialNo = device.SerialNumber,
                LocalTcpPort = device.Port,
                LocalIpAddress = device.IPAddress,
                PanelNo = device.No,
            };
            
            var response = _accessGroupService.DeleteTheNumberOfPersonsVehiclesInsideForTheAllAccessGroup(request);

            if (!response.Status && !errorMessage.Contains(device.SerialNumber))
            {
                errorMessage += $"-{device.SerialNumber} nolu cihaza ayarlar gönderilirken hata oluştu!\n";
            }
        }
        
        return new SuccessResult(string.IsNullOrEmpty(errorMessage)?Messages.OperationSuccessCaption: errorMessage);
    }

    /// <summary>
    /// Sends each selected group to each selected device and always returns a success result,
    /// carrying any failure lines as its message.
    /// </summary>
    public async Task<IResult> SendAccessGroupsAsync(Valtelix_AccessGroupSelectedIdDto dto)
    {
        var list = new List<Task>();
        string errorMessage = "";
        var errorLock = new object();

        var deviceList = _mw305DeviceSettingService.GetList(x => dto.SelectedDeviceIdList.Contains(x.Id));

        var accessGroups =  _valtelix_AccessGroupDal.GetList(x =>  dto.SelectedAccessGroupIdList.Contains(x.Id));

        foreach (var device in deviceList)
        {
            // One task per device runs in parallel; within a device the groups are sent one after
            // another in list order.
            var task = Task.Run(async () =>
            {
                #region Add AccessGroupSettings

                foreach (var accessGroup in accessGroups)
                {
                    // Builds the request for this group and this device through the data-access
                    // object.
                    var data = await _valtelix_AccessGroupDal.GetAccessGroupRequestAsync(accessGroup, device.Id);

                    var response = await Task.Run(() => _accessGroupService.SendAccessGroup(data));

                    if (!response.Status)
                    {
                        // Device tasks can fail at the same time, so appending to the shared
                        // message is locked.
                        lock (errorLock)
                        {
                            errorMessage += $"-{device.SerialNumber} nolu cihaza ayarlar gönderilirken hata oluştu!\n";
                        }
                        // The first failed group ends this device's work: its later groups are not
                        // sent and only one line is added for it.
                        return;
                    }
                }

                #endregion
            });
            
            list.Add(task);
        }

        // Waits for every device before building the result; an exception thrown inside a task
        // surfaces here.
        await Task.WhenAll(list);

        return new SuccessResult(string.IsNullOrEmpty(errorMessage) ? Messages.OperationSuccessCaption : errorMessage);
    }
}
