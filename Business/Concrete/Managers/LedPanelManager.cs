/*
 * Manages LED panel records and talks to the physical panels through an injected panel service.
 * Discovery asks that service for the panels on the network and stores each one whose MAC address
 * is not yet in the database, filling in a default name and fixed text. Sending text or settings
 * first loads the stored panel by id, then uses its IP address and port for the device call, which
 * runs on a thread-pool task. Plain CRUD and lookups go straight to the data-access object, and
 * list details are mapped to DTOs through AutoMapper.
 */
using System.Linq.Expressions;
using Business.Abstract;
using Core.DataAccess;
using Core.Tools;
using Core.Utilities.Results;
using CrosswayLedPanel.Service.Abstract;
using CrosswayLedPanel.Service.Models;
using DataAccess.Abstract;
using Entities.ComplexTypes;
using Entities.Concrete;
using AutoMapper;

namespace Business.Concrete.Managers;

public class LedPanelManager : ILedPanelService
{
    private readonly IMapper _mapper;
    private readonly ICrosswayLedPanelService _crosswayLedPanelService;
    private readonly ILedPanelDal _ledPanelDal;

    public LedPanelManager(IMapper mapper, ICrosswayLedPanelService crosswayLedPanelService, ILedPanelDal ledPanelDal)
    {
        _mapper = mapper;
        _crosswayLedPanelService = crosswayLedPanelService;
        _ledPanelDal = ledPanelDal;
    }
    
    public List<LedPanelGetListDetails> GetListDetail(Expression<Func<LedPanel, bool>>? filter = null)
    {
        return  _mapper.Map<List<LedPanelGetListDetails>>(_ledPanelDal.GetList(filter));
    }

    public LedPanel Get(Expression<Func<LedPanel, bool>> filter)
    {
        return _ledPanelDal.Get(filter);
    }
    
    public async Task FindAsync()
    {
        // Task.Run unwraps the async call's task, so the awaited value is the discovered list
        // itself; a null list means nothing is stored.
        var ledPanelList = await Task.Run( () => _crosswayLedPanelService.FindLedPanelV2Async());

        if (ledPanelList != null)
        {
            foreach (var item in ledPanelList)
            {
                // The MAC address is the identity here: a panel already stored under the same MAC
                // is skipped, so repeated discovery adds no duplicates.
                if (!_ledPanelDal.Any(x => x.MacAddress == item.MacAddress))
                {
                    _ledPanelDal.Add(new LedPanel()
                    {
                        Name = "LED PANEL",
                        MacAddress = item.MacAddress,
                        IPAddress = item.IpAddress,
                        Port = item.Port.ToInt(),
                        SubnetMask = item.SubnetMask,
                        Gateway = item.DefaultGateway,
                        FixedWriting = "HOSGELDINIZ",
                    });
                }
            }
        }
    }

    public void Add(LedPanel ledPanel)
    {
        _ledPanelDal.Add(ledPanel);
    }

    public void Update(LedPanel ledPanel)
    {
        _ledPanelDal.Update(ledPanel);
    }

    public void Delete(int id)
    {
        _ledPanelDal.Delete(id);
    }

    public async Task SendText(int id, string text, string nextText, int fontSize = 0,int horizontalAlign=0)
    {
        var ledPanel = _ledPanelDal.GetWithDetails(x => x.Id == id);

        string nextTextValue = "";
        // Null or empty next text becomes an empty string; any other value is sent unchanged.
        nextTextValue += string.IsNullOrEmpty(nextText) ? string.Empty : $"{nextText ?? ""}";
        
        await Task.Run(() => _crosswayLedPanelService.SendTextV2(ledPanel.IPAddress,ledPanel.Port, nextTextValue,fontSize,horizontalAlign));
    }

    public async Task<IResult> SendSettings(int id)
    {
        var device = _ledPanelDal.Get(x => x.Id == id);
        
        // A failed send becomes an error result, so the screen shows it and is enabled again.
        try
        {
            // The request is built inside the lambda, so an exception while reading the device
            // fields is also caught below.
            await Task.Run(() => _crosswayLedPanelService.SendSettings(new SendSettingsRequest()
            {
                MacAddress = device.MacAddress,
                IpAddress = device.IPAddress,
                Port = device.Port
            }));
        }
        catch (Exception e)
        {
            return new ErrorResult(e.Message);
        }

        return new SuccessResult();
    }
}
