/*
 * Copies pass events from access-control panels into the database and manages the stored event
 * rows. Each device call first loads the panel's settings by id and builds a request from its IP
 * address, port, panel number and serial number. Reading memory fetches the whole event list in
 * one call, then walks it in batches of 500, keeps only events with no matching stored row and
 * saves each batch in one call. Other methods read the device's event count, clear its memory, or
 * query, add and delete stored rows.
 */
using Business.Abstract;
using Core.Utilities.Results;
using DataAccess.Abstract;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessEventDataDtos;
using Entities.Concrete;
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Entities.Concrete;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using System.Linq.Expressions;
using Entities.Tools;

namespace Business.Concrete.Managers;

public class Valtelix_AccessEventDataManager : IValtelix_AccessEventDataService
{
    private readonly IValtelix_AccessEventDataDal _valtelix_AccessEventDataDal;
    private readonly IStandAlonePassEventMemoryService _standAlonePassEventMemoryService;
    private readonly IValtelix_DeviceSettingService _deviceSettingService;

    public Valtelix_AccessEventDataManager(IValtelix_AccessEventDataDal valtelix_AccessEventDataDal, IStandAlonePassEventMemoryService standAlonePassEventMemoryService, IValtelix_DeviceSettingService deviceSettingService)
    {
        _valtelix_AccessEventDataDal = valtelix_AccessEventDataDal;
        _standAlonePassEventMemoryService = standAlonePassEventMemoryService;
        _deviceSettingService = deviceSettingService;
    }

    public List<Valtelix_AccessEventDataDto> GetListTopX(int number)
    {
        return _valtelix_AccessEventDataDal.GetListTopX(number).ToList();
    }
    
    public List<Valtelix_AccessEventData> GetListByDate(DateTime start, DateTime end)
    {
        // Both ends are inclusive here, unlike Delete, which leaves out rows exactly at Start or
        // End.
        return _valtelix_AccessEventDataDal.GetList(x => x.EventTime >= start && x.EventTime<= end);
    }

    public IResult SaveAccessEventDataFromMemory(int deviceId)
    {
        #region Service Request For StandAlonePassEventMemory List

        var device = _deviceSettingService.Get(x => x.Id == deviceId);
            
        var passListRequest = new BaseRequest()
        {
            LocalIpAddress = device.IPAddress,
            LocalTcpPort = device.Port,
            PanelNo = device.No,
            PanelSerialNo = device.SerialNumber,
        };
                
        // One call returns every event held in the panel's memory; the paging below works only on
        // this in-memory list.
        var passList = _standAlonePassEventMemoryService.TransferOfStandAlonePassEventMemoryToPC(passListRequest);

        #endregion

        #region Kaç Kez Veri Geldi Veri Tabanına Kayıt İşlemi.
        
        int skipNumber = 0;
        int takeNumber = 500;
        // Holds the new events of the current batch; it is cleared after each save so no batch is
        // stored twice.
        List<StandAlonePassEventMemory> standAlonePassEventMemoryList = new List<StandAlonePassEventMemory>();
        
        //Belirtilen Aralıktaki Verileri Göster ve Ya da Diğerlerini Atla!
        List<StandAlonePassEventMemory> standAlonePassEventMemories = passList.StandAlonePassEventMemoryList;
        // With 1,200 events the batches start at 0, 500 and 1,000, after which skipNumber is 1,500
        // and the loop ends; with no events one empty batch is saved before the check below stops
        // it.
        while (skipNumber <= passList.StandAlonePassEventMemoryList.Count)
        {
            foreach (var standAlonePassEventMemory in standAlonePassEventMemories.Skip(skipNumber).Take(takeNumber).ToList())
            {
                #region Modifying the Entity and Saving

                //Tarih ve Olayın Başkalarıyla Tekrar Etmemesi Durumundaki Entity Hazırlanması

                string eventCodeName = "";
                // Codes outside these four leave the name empty, and the duplicate check then
                // compares against stored rows with an empty name.
                switch (standAlonePassEventMemory.EventCode)
                {
                    case (int)EventCodes.Engellenen:
                        eventCodeName = "Engellenen";
                        break;
                    case (int)EventCodes.NormalGecis:
                        eventCodeName = "Normal Geçiş";
                        break;
                    case (int)EventCodes.AntipassbackIhlal:
                        eventCodeName = "Antipassback İhlali";
                        break;
                    case (int)EventCodes.TanimsizKart:
                        eventCodeName = "Tanımsız";
                        break;
                }

                // An event counts as already saved when a stored row matches its name, panel
                // serial, direction, user, reader and exact time; a device PassType of 1 maps to
                // true. Only stored rows are checked, not other events in the same batch.
                if (!_valtelix_AccessEventDataDal.Any(x => x.EventCodeName == eventCodeName
                                                        && x.SerialNumber == standAlonePassEventMemory.PanelSerialNo
                                                        && x.PassType == (standAlonePassEventMemory.PassType == 1)
                                                        && x.UserNo == standAlonePassEventMemory.PersonelNo
                                                        && x.ReaderNo == standAlonePassEventMemory.ReaderNo
                                                        && x.EventTime == standAlonePassEventMemory.Time))
                {
                    standAlonePassEventMemoryList.Add(standAlonePassEventMemory);
                }

                #endregion
            }

            // Saves the batch's new events in one data-access call, even when the batch found
            // none.
            _valtelix_AccessEventDataDal.SaveAccessEventDataFromMemory(standAlonePassEventMemoryList);
                    
            standAlonePassEventMemoryList.Clear();
            // Must equal takeNumber so batches neither overlap nor leave gaps.
            skipNumber += 500;
            // Stops once the next batch would start at or past the end, so exactly 500 events give
            // one batch and no extra empty one.
            if (skipNumber >= passList.StandAlonePassEventMemoryList.Count)
            {
                break;
            }

        }

        #endregion
        

        // No path here builds an error result; success comes back whatever the batches held.
        return new SuccessResult(Messages.OperationSuccessCaption);
    }
        
    public Valtelix_AccessEventData Add(Valtelix_AccessEventData accessEventData)
    {
        return _valtelix_AccessEventDataDal.Add(accessEventData);
    }
    
    public void Delete(Valtelix_TwoDateDto twoDateDto)
    {
        // Loads every row strictly between the two dates and removes them in one range call.
        _valtelix_AccessEventDataDal.DeleteRange(_valtelix_AccessEventDataDal.GetList(x => x.EventTime > twoDateDto.Start && x.EventTime < twoDateDto.End));
    }

    public bool Any(Expression<Func<Valtelix_AccessEventData, bool>> filter)
    {
        return _valtelix_AccessEventDataDal.Any(filter);
    }

    public IResult DeleteDevicePassMemory(int deviceId)
    {
        #region Service Request For DeletePassMemory List

        var device = _deviceSettingService.Get(x => x.Id == deviceId);
            
        var passListRequest = new BaseRequest()
        {
            LocalIpAddress = device.IPAddress,
            LocalTcpPort = device.Port,
            PanelNo = device.No,
            PanelSerialNo = device.SerialNumber,
        };
                    
        var response = _standAlonePassEventMemoryService.DeleteStandAlonePassEventMemory(passListRequest);
                    
        #endregion

        #region Service Response Is Successfull Or Not

        // The device reply's Status decides the result, and its error message is passed back
        // unchanged.
        if (!response.Status)
        {
            return new ErrorResult(response.ErrorMessage);
        }

        #endregion
        
        return new SuccessResult();
    }

    public IDataResult<int> ReadNumberOfRecords(int deviceId)
    {
        var device = _deviceSettingService.Get(x => x.Id == deviceId);
            
        var passListRequest = new BaseRequest()
        {
            LocalIpAddress = device.IPAddress,
            LocalTcpPort = device.Port,
            PanelNo = device.No,
            PanelSerialNo = device.SerialNumber,
        };

        var countResponse =_standAlonePassEventMemoryService.ReadStandAlonePassEventMemoryEventNumber(passListRequest);

        if (countResponse.Status)
        {
            // Returns one less than the count the device reports, so a reported 10 gives 9.
            return new SuccessDataResult<int>(countResponse.StandAlonePassEventMemoryNumberOfEvent-1);
        }

        // A failed read gives 0 as data, with the device's error message.
        return new ErrorDataResult<int>(0, countResponse.ErrorMessage);
    }
}
