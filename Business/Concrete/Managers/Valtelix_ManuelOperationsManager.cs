/*
 * Sends manual relay commands to panels. CommandRelays loads the chosen readers and groups them by
 * device. It builds one relay request per device, setting a flag for each reader's master relay,
 * and sends it as a trigger, open or close depending on the command type. Devices are handled in
 * turn, and the first failing response stops the loop, so devices earlier in the list may already
 * have received the command.
 */
using Business.Abstract;
using Core.Utilities.Results;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_ManualOperations;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System.Linq;

namespace Business.Concrete.Managers
{
    public class Valtelix_ManuelOperationsManager : IValtelix_ManuelOperationsService
    {
        private readonly IPanelRelayService _panelRelayService;
        private readonly IValtelix_ReaderService _readerService;

        public Valtelix_ManuelOperationsManager(IPanelRelayService panelRelayService, IValtelix_ReaderService readerService)
        {
            _panelRelayService = panelRelayService;
            _readerService = readerService;
        }

        public IResult CommandRelays(Valtelix_CommandRelaysDto dto)
        {
            var selectedReaders = _readerService.GetList(x => dto.Valtelix_ReaderIds.Contains(x.Id));
            // Distinct compares device objects by reference unless the entity overrides equality.
            // The grouping therefore depends on readers sharing the same loaded device instance.
            var devices = selectedReaders.Select(x => x.Valtelix_DeviceSetting).Distinct().ToList();
            foreach (var device in devices)
            {
                // PanelAlarmRelay is set to 0. Relay flags not set below keep their default value.
                var triggerRelaysRequest = new PanelRelaysRequest
                {
                    LocalIpAddress = device.IPAddress,
                    LocalTcpPort = device.Port,
                    PanelNo = device.No,
                    PanelSerialNo = device.SerialNumber,
                    PanelAlarmRelay = 0
                };

                foreach (var selectedReader in selectedReaders.Where(x => x.Valtelix_DeviceSetting.Id == device.Id))
                {
                    // Readers that share a relay number set the same flag once, and numbers
                    // outside 1 to 4 set no relay. For example, readers with relays 1 and 3 give
                    // PanelRelay1 = 1 and PanelRelay3 = 1.
                    switch (selectedReader.MasterRelayNo)
                    {
                        case 1:
                            triggerRelaysRequest.PanelRelay1 = 1;
                            break;
                        case 2:
                            triggerRelaysRequest.PanelRelay2 = 1;
                            break;
                        case 3:
                            triggerRelaysRequest.PanelRelay3 = 1;
                            break;
                        case 4:
                            triggerRelaysRequest.PanelRelay4 = 1;
                            break;
                    }
                }

                // If CommandType is not 1, 2 or 3, this fresh BaseResponse is the one checked. Its
                // default Status then decides whether the loop continues.
                var response = new BaseResponse();
                switch (dto.CommandType)
                {
                    case 1:
                        response = _panelRelayService.TriggerPanelRelays(triggerRelaysRequest);
                        break;
                    case 2:
                        response = _panelRelayService.OpenPanelRelays(triggerRelaysRequest);
                        break;
                    case 3:
                        response = _panelRelayService.ClosePanelRelays(triggerRelaysRequest);
                        break;
                }
                if (!response.Status)
                {
                    return new ErrorResult(response.ErrorMessage);
                }
            }

            // Reached only when every device's response had Status true. An empty reader list also
            // returns success.
            return new SuccessResult();
        }
    }
}
