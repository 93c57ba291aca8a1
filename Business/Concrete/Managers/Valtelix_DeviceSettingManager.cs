/*
 * Keeps access-control panel settings in storage, together with each panel's local zones, master
 * relays and readers, and exchanges them with the physical panels through the panel, clock and
 * alarm services. The CRUD methods pass straight through to the data-access layer.
 * FindAndSaveAsync takes a panel search result and stores every panel whose serial number is not
 * yet saved. It converts the raw byte flags into booleans and builds child records from numbered
 * fields. SendDeviceSettingsAsync does the reverse, flattening a stored setting back into one
 * request with numbered fields. The clock and alarm methods load a setting by id, address the
 * panel by IP, serial (kept in MacAddress), port and panel number, and turn the response Status
 * into a success or error result.
 */
using AutoMapper;
using Business.Abstract;
using Core.Utilities.Results;
using DataAccess.Abstract;
using Entities.ComplexTypes;
using Entities.Concrete;
using Entities.Tools;
using FluentValidation;
using Ralsalor.Valtelix.Services.Concretes;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
namespace Business.Concrete.Managers;

/// <summary>
/// Manages Valtelix_DeviceSetting records, and Get is the shared loader for every method that talks
/// to a panel. Those methods read the related collections that Get loads eagerly.
/// </summary>
public class Valtelix_DeviceSettingManager : IValtelix_DeviceSettingService
{
    private readonly IValtelix_DeviceSettingDal _valtelix_DeviceSettingDal;
    private readonly IPanelService _panelService;
    private readonly IPanelAlarmService _panelAlarmService;
    private readonly IPanelClockService _panelClockService;
    private readonly IMapper _mapper;
    private readonly IValtelix_ReaderService _readerService;
    /// <summary>
    /// Lazy defers creating the access-group service until FindAndSaveAsync first reads Value at
    /// its end. Constructing this manager therefore does not build that service.
    /// </summary>
    private readonly System.Lazy<IValtelix_AccessGroupService> _accessGroupService;

    public Valtelix_DeviceSettingManager(IValtelix_DeviceSettingDal valtelix_DeviceSettingDal, IPanelAlarmService panelAlarmService, IPanelClockService panelClockService, IPanelService panelService, IMapper mapper, IValtelix_ReaderService readerService, System.Lazy<IValtelix_AccessGroupService> accessGroupService)
    {
        _valtelix_DeviceSettingDal = valtelix_DeviceSettingDal;
        _panelAlarmService = panelAlarmService;
        _panelClockService = panelClockService;
        _panelService = panelService;
        _mapper = mapper;
        _readerService = readerService;
        _accessGroupService = accessGroupService;
    }

    /// <summary>
    /// Maps the full unfiltered list to DeviceGetListDetail with AutoMapper. Unlike Get, this call
    /// names no related collections to load.
    /// </summary>
    public List<DeviceGetListDetail> GetListDetail()
    {
        return _mapper.Map<List<DeviceGetListDetail>>(_valtelix_DeviceSettingDal.GetList());
    }

    /// <summary>
    /// The filter defaults to null and is handed to the data-access layer unchanged.
    /// </summary>
    public List<Valtelix_DeviceSetting> GetList(Expression<Func<Valtelix_DeviceSetting, bool>> filter = null)
    {
        return _valtelix_DeviceSettingDal.GetList(filter);
    }

    /// <summary>
    /// Readers, local zones and master relays are loaded with the setting. SendDeviceSettingsAsync
    /// indexes into all three collections, and FindAndSaveAsync relies on the zones carried by the
    /// saved model.
    /// </summary>
    public Valtelix_DeviceSetting Get(Expression<Func<Valtelix_DeviceSetting, bool>> filter)
    {
        return _valtelix_DeviceSettingDal.GetWithDetails(filter,
            x => x.Valtelix_Readers,
            x => x.Valtelix_LocalZones,
            x => x.Valtelix_MasterRelays);
    }

    /// <summary>
    /// FindAndSaveAsync reads the generated panel Id and local zone Ids from the object returned
    /// here. The reader rows it builds depend on those keys.
    /// </summary>
    public Valtelix_DeviceSetting Add(Valtelix_DeviceSetting entity)
    {
        return _valtelix_DeviceSettingDal.Add(entity);
    }

    public Valtelix_DeviceSetting Update(Valtelix_DeviceSetting entity)
    {
        return _valtelix_DeviceSettingDal.Update(entity);
    }

    /// <summary>
    /// The success result is built once the data-access call returns. Any exception thrown by the
    /// delete reaches the caller instead.
    /// </summary>
    public IResult Delete(int id)
    {
        _valtelix_DeviceSettingDal.Delete(id);
        return new SuccessResult(Messages.OperationDeletedSuccess);
    }

    public bool Any(Expression<Func<Valtelix_DeviceSetting, bool>> filter)
    {
        return _valtelix_DeviceSettingDal.Any(filter);
    }

    /// <summary>
    /// Discovers panels and stores only those not already saved. Existing records are left as they
    /// are, not updated. Each new panel gets two local zones and four master relays, saved together
    /// with it, and then four readers that point at the saved records. The access groups are synced
    /// at the end.
    /// </summary>
    public async Task FindAndSaveAsync()
    {
        // The synchronous panel search runs on a thread-pool thread so this method can be awaited.
        var list = await Task.Run(() => _panelService.GetListPanelSearchAndSettings());
        // An empty search result skips both saving and the access-group sync.
        if (list.Count > 0)
        {
            // The stored list is read once, before the loop. Panels added inside the loop are not
            // in it, so two search entries with the same serial both pass the check below.
            var storedPanels = _valtelix_DeviceSettingDal.GetList();
            foreach (var item in list)
            {
                // A stored panel's MacAddress is compared with the search's PanelSerialNo, because
                // new panels store the serial in both SerialNumber and MacAddress.
                if (!storedPanels.Any(x => x.MacAddress == item.PanelSerialNo))
                {
                    // Byte flags become booleans by comparing with 1, so any other raw value (0,
                    // 2, 255) gives false. PortSettingRS485 is the opposite case: it is true only
                    // when the raw value is 0. SendDeviceSettingsAsync reverses that inversion.
                    // New panels start with SendSettingsWithTCP false.
                    Valtelix_DeviceSetting panel = new Valtelix_DeviceSetting
                    {
                        SerialNumber = item.PanelSerialNo,
                        Gateway = item.GateWay,
                        MacAddress = item.PanelSerialNo,
                        Name = item.PanelName.Trim(),
                        IPAddress = item.LocalIpAddress,
                        Port = item.LocalTcpPort,
                        SubnetMask = item.SubnetMask,
                        DeviceModel = item.PanelModel,
                        No = item.PanelNo,
                        RemoteIPAddress = item.RemoteIPAddress,
                        GlobalAntipassback = item.GlobalAntipassback,
                        GlobalMaxInControl = item.GlobalMaxInControl,
                        GlobalPassCountControl = item.GlobalAccessCountControl,
                        GlobalCapacityControl = item.GlobalCapacityControl == 1,
                        SameTagBlockTime = item.PanelSameTagBlockTime,
                        SameTagBlockType = item.PanelSameTagBlockType == 1,
                        SameTagBlockMinSecHour = item.PanelSameTagBlockMinSecHour == 1,
                        StatusDataUpdateActive = item.StatusDataUpdateActive,
                        StatusDataUpdateTime = item.StatusDataUpdateTime == 1,
                        StatusDataUpdateType = item.StatusDataUpdateType == 1,
                        OutputButtonActive = item.ButtonActive,
                        InputFunction = item.PanelEntryFunctionSelection == 1,
                        VehicleDetectorTriggerTime = item.VehicleDetectorTriggerTime,
                        WorkingMode = item.PanelWorkingMode == 1,
                        FireAlarmInputActive = item.FireSenseEntryActive == 1,
                        FireAlarmBroadcast = item.BroadcastInCaseOfFire,
                        TemporaryEntryGroupForUsersActive = item.TemporaryEntryGroupForUsersActive,
                        PortSettingRS485 = item.PortSettingRS485 == 0,
                        SendSettingsWithTCP = false,
                    };

                    // These locals are overwritten on each pass of the loop below before each zone
                    // is added.
                    List<Valtelix_LocalZone> localZones = new List<Valtelix_LocalZone>();
                    int localZoneNo = 0;
                    int localGlobalZoneNo = 0;
                    bool localClearActive = false;
                    int localValue = 0;
                    byte localZoneActive = 0;
                    bool localAntiPassbackLokalArea = false;

                    // The two passes copy the fields numbered 1 and 2. For example,
                    // GlobalAreaNoLocalZone2 = 5 yields a zone with No 2 and GlobalZoneNumber 5,
                    // narrowed to short.
                    for (int i = 1; i <= 2; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                localZoneNo = i;
                                localGlobalZoneNo = item.GlobalAreaNoLocalZone1;
                                localZoneActive = item.LocalZoneActive1;
                                localClearActive = item.LocalCapacityClearActive1;
                                localValue = item.LocalCapacityValue1;
                                localAntiPassbackLokalArea = item.LocalAntiPassbackLocalArea1;
                                break;
                            case 2:
                                localZoneNo = i;
                                localGlobalZoneNo = item.GlobalAreaNoLocalZone2;
                                localZoneActive = item.LocalZoneActive2;
                                localClearActive = item.LocalCapacityClearActive2;
                                localValue = item.LocalCapacityValue2;
                                localAntiPassbackLokalArea = item.LocalAntiPassbackLocalArea2;
                                break;
                            default:
                                break;
                        }
                        // Zone active is a raw byte, so only the value 1 makes IsActive true.
                        localZones.Add(new Valtelix_LocalZone
                        {
                            No = localZoneNo,
                            GlobalZoneNumber = (short)localGlobalZoneNo,
                            LocalCapacityClearActive = localClearActive,
                            LocalCapacityValue = localValue,
                            IsActive = localZoneActive == 1,
                            LokalAntipassbackSettings = localAntiPassbackLokalArea
                        });
                    }


                    // Zones are attached before the panel is saved so they get Ids. Those Ids are
                    // then available for the readers' LocalZoneID.
                    panel.Valtelix_LocalZones = localZones;

                    List<Valtelix_MasterRelay> relays = new List<Valtelix_MasterRelay>();

                    byte relayTime = 0;
                    int relayNo = 0;

                    // Builds relays No 1 to 4, each taking its time from MasterRelayTimeN with the
                    // same N.
                    for (int i = 1; i <= 4; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                relayNo = i;
                                relayTime = item.MasterRelayTime1;
                                break;
                            case 2:
                                relayNo = i;
                                relayTime = item.MasterRelayTime2;
                                break;
                            case 3:
                                relayNo = i;
                                relayTime = item.MasterRelayTime3;
                                break;
                            case 4:
                                relayNo = i;
                                relayTime = item.MasterRelayTime4;
                                break;
                        }
                        relays.Add(new Valtelix_MasterRelay()
                        {
                            No = relayNo,
                            Time = relayTime
                        });
                    }

                    panel.Valtelix_MasterRelays = relays;

                    // Saving here stores the panel with its zones and relays. The readers are
                    // built afterwards because they need the panel Id and zone Ids from the
                    // returned model.
                    var model = Add(panel);

                    byte readerDoorType = 0;
                    byte masterRelayNo = 0;
                    string readerName = "";
                    byte readerNo = 0;
                    bool readerActive = false;
                    byte readerControlMode = 0;
                    byte readerModel = 0;
                    byte relayOption = 0;
                    byte buttonDetectorSelection = 0;
                    byte readerLocalAreaNo = 0;
                    List<Valtelix_Reader> readers = new List<Valtelix_Reader>();
                    // A byte loop counter is enough for reader numbers 1 to 4. Each pass copies
                    // the fields whose suffix matches the counter.
                    for (byte i = 1; i <= 4; i++)
                    {
                        readerNo = i;
                        switch (i)
                        {
                            case 1:
                                readerDoorType = item.ReaderDoorType1;
                                masterRelayNo = item.MasterRelayNo1;
                                readerName = item.ReaderName1;
                                readerNo = i;
                                readerActive = item.ReaderActive1;
                                readerControlMode = item.ReaderControlMode1;
                                readerModel = item.ReaderModel1;
                                relayOption = item.RelayOptions1;
                                buttonDetectorSelection = item.ButtonDetectorSelection1;
                                readerLocalAreaNo = item.ReaderLocalAreaNo1;
                                break;
                            case 2:
                                readerDoorType = item.ReaderDoorType2;
                                masterRelayNo = item.MasterRelayNo2;
                                readerName = item.ReaderName2;
                                readerNo = i;
                                readerActive = item.ReaderActive2;
                                readerModel = item.ReaderModel2;
                                readerControlMode = item.ReaderControlMode2;
                                relayOption = item.RelayOptions2;
                                buttonDetectorSelection = item.ButtonDetectorSelection2;
                                readerLocalAreaNo = item.ReaderLocalAreaNo2;
                                break;
                            case 3:
                                readerDoorType = item.ReaderDoorType3;
                                masterRelayNo = item.MasterRelayNo3;
                                readerName = item.ReaderName3;
                                readerNo = i;
                                readerActive = item.ReaderActive3;
                                readerModel = item.ReaderModel3;
                                readerControlMode = item.ReaderControlMode3;
                                relayOption = item.RelayOptions3;
                                buttonDetectorSelection = item.ButtonDetectorSelection3;
                                readerLocalAreaNo = item.ReaderLocalAreaNo3;
                                break;
                            case 4:
                                readerDoorType = item.ReaderDoorType4;
                                masterRelayNo = item.MasterRelayNo4;
                                readerName = item.ReaderName4;
                                readerNo = i;
                                readerActive = item.ReaderActive4;
                                readerModel = item.ReaderModel4;
                                readerControlMode = item.ReaderControlMode4;
                                relayOption = item.RelayOptions4;
                                buttonDetectorSelection = item.ButtonDetectorSelection4;
                                readerLocalAreaNo = item.ReaderLocalAreaNo4;
                                break;
                        }
                        // The reader joins the saved zone whose No equals its local area number.
                        // Any other number falls back to the first zone in the collection. For
                        // example, ReaderLocalAreaNo3 = 2 links reader 3 to zone No 2, while a
                        // value of 0 or 3 links it to the first zone. A null reader name is stored
                        // as an empty string. PassType is true only for door type 1.
                        readers.Add(new Valtelix_Reader
                        {
                            DeviceSettingID = model.Id,
                            LocalZoneID = model.Valtelix_LocalZones.Any(x => x.No == readerLocalAreaNo) ? model.Valtelix_LocalZones.FirstOrDefault(x => x.No == readerLocalAreaNo).Id : model.Valtelix_LocalZones.FirstOrDefault().Id,
                            PassType = readerDoorType == 1,
                            MasterRelayNo = masterRelayNo,
                            Name = (readerName ?? "").Trim(),
                            No = readerNo,
                            IsActive = readerActive,
                            ButtonDetectorInput = buttonDetectorSelection,
                            ControlMode = readerControlMode,
                            ReaderModel = readerModel,
                            RelayOption = relayOption
                        });
                    }

                    // Reader insert errors do not stop discovery. The panel, zones and relays stay
                    // saved, and the loop moves on to the next panel.
                    try
                    {
                        _readerService.AddRange(readers);
                    }
                    catch (Exception ex)
                    {
                        // The relative path resolves against the process's current directory. Each
                        // failure appends one entry with the serial number and the outer and inner
                        // exception messages.
                        string errorPath = "reader_insert_error.txt";
                        System.IO.File.AppendAllText(errorPath, $"Device: {panel.SerialNumber} - Error: {ex.Message}\n{ex.InnerException?.Message}\n");
                    }
                }
            }
            // Runs once after all panels, whenever the search found at least one, even if every
            // panel was already stored.
            _accessGroupService.Value.Sync();
        }
    }

    /// <summary>
    /// Reads the panel clock. A failed response returns DateTime.MinValue along with the panel's
    /// error message.
    /// </summary>
    public IDataResult<DateTime> ReadDateTime(int deviceId)
    {
        var deviceSetting = Get(x => x.Id == deviceId);
        // The panel is addressed by its stored IP, serial (MacAddress), port and panel number.
        // This is the same set of fields every request in this class uses.
        BaseRequest request = new BaseRequest()
        {
            LocalIpAddress = deviceSetting.IPAddress,
            PanelSerialNo = deviceSetting.MacAddress,
            LocalTcpPort = deviceSetting.Port,
            PanelNo = deviceSetting.No
        };
        ReadPanelClockResponse response = _panelClockService.ReadPanelClock(request);

        if (response.Status)
        {
            return new SuccessDataResult<DateTime>(response.Time, Messages.OperationSuccessCaption);
        }
        else
        {
            return new ErrorDataResult<DateTime>(DateTime.MinValue, response.ErrorMessage);
        }
    }

    /// <summary>
    /// Writes the given date and time to the panel's clock.
    /// </summary>
    public IResult UpdateDateTime(int deviceId, DateTime date)
    {
        var deviceSetting = Get(x => x.Id == deviceId);
        SendClockRequest request = new SendClockRequest
        {
            DateTime = date,
            LocalIpAddress = deviceSetting.IPAddress,
            PanelSerialNo = deviceSetting.MacAddress,
            LocalTcpPort = deviceSetting.Port,
            PanelNo = deviceSetting.No
        };
        BaseResponse response = _panelClockService.UpdatePanelClock(request);
        // Success follows the response's Status. The response is returned so the caller can
        // inspect it.
        if (response.Status)
        {
            return new SuccessDataResult<BaseResponse>(response, Messages.OperationSuccessCaption);
        }
        else
        {
            return new ErrorDataResult<BaseResponse>(null, response?.ErrorMessage);
        }
    }

    /// <summary>
    /// When overrideSettings is given, it is sent instead of the stored record and deviceId is not
    /// read. targetIp is passed on to the panel service with the request. At least two local zones
    /// are needed: they are taken in collection order, not sorted by No, and zone indexes 0 and 1
    /// become fields 1 and 2.
    /// </summary>
    public async Task<IResult> SendDeviceSettingsAsync(int deviceId, string? targetIp = null, Valtelix_DeviceSetting? overrideSettings = null)
    {
        var deviceSetting = overrideSettings ?? Get(x => x.Id == deviceId);
        var localZones = deviceSetting.Valtelix_LocalZones.ToList();

        // Booleans go back to the raw byte form: true becomes 1, except PortSettingRS485, where
        // true becomes 0. The byte casts keep only the low eight bits in an unchecked context, so
        // a VehicleDetectorTriggerTime of 300 would be sent as 44.
        PanelSettingsRequest request = new PanelSettingsRequest
        {
            LocalIpAddress = deviceSetting.IPAddress,
            PanelSerialNo = deviceSetting.MacAddress,
            LocalTcpPort = deviceSetting.Port,
            GateWay = deviceSetting.Gateway,
            PanelNo = deviceSetting.No,
            PanelName = deviceSetting.Name,
            SubnetMask = deviceSetting.SubnetMask,
            RemoteIPAddress = deviceSetting.RemoteIPAddress,
            PanelWorkingMode = (byte)(deviceSetting.WorkingMode ? 1 : 0),
            PortSettingRS485 = (byte)(deviceSetting.PortSettingRS485 ? 0 : 1),
            GlobalCapacityControl = Convert.ToByte(deviceSetting.GlobalCapacityControl ? 1 : 0),
            LocalZoneActive1 = Convert.ToByte(localZones[0].IsActive),
            LocalZoneActive2 = Convert.ToByte(localZones[1].IsActive),
            LocalCapacityClearActive1 = localZones[0].LocalCapacityClearActive,
            LocalCapacityClearActive2 = localZones[1].LocalCapacityClearActive,
            LocalCapacityValue1 = localZones[0].LocalCapacityValue,
            LocalCapacityValue2 = localZones[1].LocalCapacityValue,
            PanelModel = deviceSetting.DeviceModel,
            StatusDataUpdateTime = Convert.ToByte(deviceSetting.StatusDataUpdateTime),
            StatusDataUpdateActive = deviceSetting.StatusDataUpdateActive,
            StatusDataUpdateType = Convert.ToByte(deviceSetting.StatusDataUpdateType),
            ButtonActive = deviceSetting.OutputButtonActive,
            PanelInputFunctionSelection = deviceSetting.InputFunction,
            VehicleDetectorTriggerTime = (byte)deviceSetting.VehicleDetectorTriggerTime,
            LocalAntiPassbackLocalArea1 = localZones[0].LokalAntipassbackSettings,
            LocalAntiPassbackLocalArea2 = localZones[1].LokalAntipassbackSettings,
            GlobalAntipassback = deviceSetting.GlobalAntipassback,
            GlobalPassCountControl = deviceSetting.GlobalPassCountControl,
            GlobalMaxInControl = deviceSetting.GlobalMaxInControl,
            PanelGlobalAreaNo1 = (byte)localZones[0].GlobalZoneNumber,
            PanelGlobalAreaNo2 = (byte)localZones[1].GlobalZoneNumber,
            PanelSameTagBlockTime = (byte)deviceSetting.SameTagBlockTime,
            PanelSameTagBlockType = deviceSetting.SameTagBlockType,
            PanelSameTagBlockMinSecHour = deviceSetting.SameTagBlockMinSecHour,
            TemporaryEntryGroupForUsersActive = deviceSetting.TemporaryEntryGroupForUsersActive
        };

        // Sorting by No puts reader 1 at index 0, so reader fields line up with their numbers
        // whatever the load order is.
        var readers = deviceSetting.Valtelix_Readers
            .OrderBy(x => x.No)
            .ToList();


        // Reader fields and the two fire settings are filled only for exactly four or exactly two
        // readers. With any other count, they keep the request's default values.
        if (deviceSetting.Valtelix_Readers.Count == 4)
        {
            request.ReaderActive1 = readers[0].IsActive;
            request.ReaderActive2 = readers[1].IsActive;
            request.ReaderActive3 = readers[2].IsActive;
            request.ReaderActive4 = readers[3].IsActive;
            request.ReaderName1 = readers[0].Name;
            request.ReaderName2 = readers[1].Name;
            request.ReaderName3 = readers[2].Name;
            request.ReaderName4 = readers[3].Name;
            request.ReaderDoorType1 = readers[0].PassType;
            request.ReaderDoorType2 = readers[1].PassType;
            request.ReaderDoorType3 = readers[2].PassType;
            request.ReaderDoorType4 = readers[3].PassType;
            request.ReaderControlMode1 = (byte)readers[0].ControlMode;
            request.ReaderControlMode2 = (byte)readers[1].ControlMode;
            request.ReaderControlMode3 = (byte)readers[2].ControlMode;
            request.ReaderControlMode4 = (byte)readers[3].ControlMode;
            request.ReaderModel1 = (byte)readers[0].ReaderModel;
            request.ReaderModel2 = (byte)readers[1].ReaderModel;
            request.ReaderModel3 = (byte)readers[2].ReaderModel;
            request.ReaderModel4 = (byte)readers[3].ReaderModel;
            request.RelayOptions1 = (byte)readers[0].RelayOption;
            request.RelayOptions2 = (byte)readers[1].RelayOption;
            request.RelayOptions3 = (byte)readers[2].RelayOption;
            request.RelayOptions4 = (byte)readers[3].RelayOption;
            request.MasterRelayNo1 = readers[0].MasterRelayNo;
            request.MasterRelayNo2 = readers[1].MasterRelayNo;
            request.MasterRelayNo3 = readers[2].MasterRelayNo;
            request.MasterRelayNo4 = readers[3].MasterRelayNo;
            request.ButtonDetectorSelection1 = (byte)readers[0].ButtonDetectorInput;
            request.ButtonDetectorSelection2 = (byte)readers[1].ButtonDetectorInput;
            request.ButtonDetectorSelection3 = (byte)readers[2].ButtonDetectorInput;
            request.ButtonDetectorSelection4 = (byte)readers[3].ButtonDetectorInput;
            // Each reader's LocalZoneID is turned back into the zone's No. This mirrors the
            // No-to-Id lookup in FindAndSaveAsync.
            request.ReaderLocalAreaNo1 = (byte)localZones.FirstOrDefault(x => x.Id == readers[0].LocalZoneID).No;
            request.ReaderLocalAreaNo2 = (byte)localZones.FirstOrDefault(x => x.Id == readers[1].LocalZoneID).No;
            request.ReaderLocalAreaNo3 = (byte)localZones.FirstOrDefault(x => x.Id == readers[2].LocalZoneID).No;
            request.ReaderLocalAreaNo4 = (byte)localZones.FirstOrDefault(x => x.Id == readers[3].LocalZoneID).No;
            request.FireSenseEntryActive = (byte)(deviceSetting.FireAlarmInputActive ? 1 : 0);
            request.BroadcastInCaseOfFire = (byte)(deviceSetting.FireAlarmBroadcast ? 1 : 0);
        }

        // The two-reader case fills fields 1 and 2 only, from the first two readers by No.
        if (deviceSetting.Valtelix_Readers.Count == 2)
        {
            request.ReaderActive1 = readers[0].IsActive;
            request.ReaderActive2 = readers[1].IsActive;
            request.ReaderName1 = readers[0].Name;
            request.ReaderName2 = readers[1].Name;
            request.ReaderDoorType1 = readers[0].PassType;
            request.ReaderDoorType2 = readers[1].PassType;
            request.ReaderControlMode1 = (byte)readers[0].ControlMode;
            request.ReaderControlMode2 = (byte)readers[1].ControlMode;
            request.ReaderModel1 = (byte)readers[0].ReaderModel;
            request.ReaderModel2 = (byte)readers[1].ReaderModel;
            request.RelayOptions1 = (byte)readers[0].RelayOption;
            request.RelayOptions2 = (byte)readers[1].RelayOption;
            request.MasterRelayNo1 = readers[0].MasterRelayNo;
            request.MasterRelayNo2 = readers[1].MasterRelayNo;
            request.ButtonDetectorSelection1 = (byte)readers[0].ButtonDetectorInput;
            request.ButtonDetectorSelection2 = (byte)readers[1].ButtonDetectorInput;
            request.ReaderLocalAreaNo1 = (byte)localZones.FirstOrDefault(x => x.Id == readers[0].LocalZoneID).No;
            request.ReaderLocalAreaNo2 = (byte)localZones.FirstOrDefault(x => x.Id == readers[1].LocalZoneID).No;
            request.FireSenseEntryActive = (byte)(deviceSetting.FireAlarmInputActive ? 1 : 0);
            request.BroadcastInCaseOfFire = (byte)(deviceSetting.FireAlarmBroadcast ? 1 : 0);
        }

        // Relays are taken in collection order, not sorted by No.
        var masterRelays = deviceSetting.Valtelix_MasterRelays.ToList();

        // The number of relay times sent follows the reader count: four times for four readers,
        // two for two. That many relays must exist.
        if (readers.Count == 4)
        {
            request.MasterRelayTime1 = masterRelays[0].Time;
            request.MasterRelayTime2 = masterRelays[1].Time;
            request.MasterRelayTime3 = masterRelays[2].Time;
            request.MasterRelayTime4 = masterRelays[3].Time;
        }
        else if (readers.Count == 2)
        {
            request.MasterRelayTime1 = masterRelays[0].Time;
            request.MasterRelayTime2 = masterRelays[1].Time;
        }

        BaseResponse response = new BaseResponse();
        // Device model 4 always uses TCP, and any other model uses TCP only when
        // SendSettingsWithTCP is set. Panels created by FindAndSaveAsync start with that flag
        // false, so they use UDP unless they are model 4 or the flag is changed later.
        if (deviceSetting.DeviceModel == 4 || deviceSetting.SendSettingsWithTCP)
        {
            response = await Task.Run(() => _panelService.SendPanelSettingsTCP(request, targetIp));
        }
        else
        {
            response = await Task.Run(() => _panelService.SendPanelSettingsUDP(request, targetIp));
        }

        // The panel's own success or error message becomes the result message.
        if (!response.Status)
        {
            return new ErrorResult(response.ErrorMessage);
        }
        else
        {
            return new SuccessResult(response.SuccessMessage);
        }
    }

    /// <summary>
    /// Asks the panel to clear its thief-alarm and fire-alarm statuses. On success the panel's
    /// response is returned as the result data.
    /// </summary>
    public IResult DeletePanelThiefAlarmAndFireAlarmStatuses(int deviceId)
    {
        var deviceSetting = Get(x => x.Id == deviceId);
        BaseRequest request = new BaseRequest()
        {
            PanelSerialNo = deviceSetting.MacAddress,
            PanelNo = deviceSetting.No,
            LocalIpAddress = deviceSetting.IPAddress,
            LocalTcpPort = deviceSetting.Port
        };
        BaseResponse response = _panelAlarmService.DeletePanelThiefAlarmAndFireAlarmStatuses(request);

        if (response.Status)
        {
            return new SuccessDataResult<BaseResponse>(response, Messages.OperationSuccessCaption);
        }
        else
        {
            return new ErrorDataResult<BaseResponse>(null, response.ErrorMessage);
        }
    }
}
