/*
 * Reads and writes a panel's instant capacity counter for a local door zone. Both methods validate
 * the local address, append the zone number padded to two digits, and run GetPanelData on a worker
 * thread. The read sends "%GR" and takes a four-digit count from offset 10 of a reply containing
 * "$GR". The write sends "%GW" with a four-digit value and treats operation code "O" as success.
 */
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Concretes
{
    public class PanelInstantCapacityCounterService : IPanelInstantCapacityCounterService
    {
        private readonly IPanelService _panelService;

        public PanelInstantCapacityCounterService(IPanelService panelService)
        {
            _panelService = panelService;
        }

        /// <summary>
        /// Success requires both an error-free GetPanelData result and "$GR" in the reply; a reply
        /// without it gets the fixed failure message.
        /// </summary>
        public ReadPanelInstantCapacityCounterResponse ReadThePanelInstantCapacityCounter(ReadPanelInstantCapacityCounterRequest request)
        {
            ReadPanelInstantCapacityCounterResponse readPanelInstantCapacityCounterResponse = new();
            var ipAddressControl = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);

            var sendData = "%GR";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');

            // For example, zone 3 with serial "7" and panel 12 gives "%GR000701203**\r".
            sendData += request.LocalDoorZoneNo.ToString().PadLeft(2, '0');
            sendData += "**\r";

            if (string.IsNullOrEmpty(ipAddressControl.ErrorMessage))
            {
                GetPanelDataResponse answerData = new();

                Thread thread = new(() => answerData = _panelService.GetPanelData(request, sendData, 10000));
                thread.Start();
                thread.Join();

                if (string.IsNullOrEmpty(answerData.ErrorMessage))
                {
                    // The ErrorMessage test repeats the outer check and cannot fail at this point;
                    // only the "$GR" test decides the branch.
                    if (answerData.Answer.Contains("$GR") && string.IsNullOrEmpty(answerData.ErrorMessage))
                    {
                        readPanelInstantCapacityCounterResponse.PanelSerialNo = answerData.Answer.Substring(3, 4);

                        readPanelInstantCapacityCounterResponse.PanelNo = Convert.ToByte(answerData.Answer.Substring(7, 3));
                        // The counter is the four characters at offsets 10-13; Convert.ToInt32
                        // throws on non-digit text, and nothing here catches that.
                        readPanelInstantCapacityCounterResponse.CapacityValue = Convert.ToInt32(answerData.Answer.Substring(10, 4));
                        readPanelInstantCapacityCounterResponse.SuccessMessage = "İşlem Başarılı !";
                        readPanelInstantCapacityCounterResponse.Status = true;

                        return readPanelInstantCapacityCounterResponse;
                    }

                    readPanelInstantCapacityCounterResponse.ErrorMessage = "İşlem Başarısız !";
                    readPanelInstantCapacityCounterResponse.Status = false;
                    return readPanelInstantCapacityCounterResponse;
                }

                readPanelInstantCapacityCounterResponse.ErrorMessage = answerData.ErrorMessage;
                readPanelInstantCapacityCounterResponse.Status = false;
                return readPanelInstantCapacityCounterResponse;
            }

            readPanelInstantCapacityCounterResponse.ErrorMessage = ipAddressControl.ErrorMessage;
            readPanelInstantCapacityCounterResponse.Status = false;
            return readPanelInstantCapacityCounterResponse;
        }

        /// <summary>
        /// Writes the given capacity for the zone; the method name suggests that sending zero
        /// clears the counter, but the code sends whatever value it is given.
        /// </summary>
        public BaseResponse UpdateCapacityCounterResponseOrDeletingThePanelInstantCapacityCounter(PanelInstantCapacityCounterRequest request)
        {
            BaseResponse response = new();

            var ipAddressControl = Infrastructure.Parsing.IPAddressParse.Edit(request.LocalIpAddress);

            var sendData = "%GW";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');

            sendData += request.LocalDoorZoneNo.ToString().PadLeft(2, '0');
            // Zone 1 with capacity 25 gives the payload "010025"; PadLeft never truncates, so a
            // value above 9999 lengthens the frame.
            sendData += request.CapacityValue.ToString().PadLeft(4, '0');
            sendData += "**\r";

            if (string.IsNullOrEmpty(ipAddressControl.ErrorMessage))
            {
                GetPanelDataResponse answerData = new();

                Thread thread = new(() => answerData = _panelService.GetPanelData(request, sendData, 10000));
                thread.Start();
                thread.Join();

                if (string.IsNullOrEmpty(answerData.ErrorMessage))
                {
                    // The reply must be at least 11 characters long, or Substring throws here.
                    response.OperationCode = answerData.Answer.Substring(10, 1);

                    if (response.OperationCode == OperationCodes.O.ToString())
                    {
                        response.PanelSerialNo = answerData.Answer.Substring(3, 4);
                        response.PanelNo = Convert.ToByte(answerData.Answer.Substring(7, 3));
                        response.SuccessMessage = "İşlem Başarılı !";
                        response.Status = true;

                        return response;
                    }

                    response.ErrorMessage = "İşlem Başarısız !";
                    response.Status = false;

                    return response;
                }
                response.ErrorMessage = answerData.ErrorMessage;
                response.Status = false;

                return response;
            }
            response.ErrorMessage = ipAddressControl.ErrorMessage;
            response.Status = false;

            return response;
        }
    }
}
