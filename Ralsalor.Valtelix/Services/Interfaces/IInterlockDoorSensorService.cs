/*
 * Declares the interlock door sensor pair settings service: one method sends the settings with a
 * dedicated request, and the other reads them back for a panel given only a BaseRequest.
 */
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    public interface IInterlockDoorSensorService
    {
        BaseResponse SendInterlockDoorSensorPairsSettings(SendInterlockDoorSensorPairsSettingsRequest request);
        /// <summary>
        /// Çoklu Kapı Sensör Tipi
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        GetInterlockDoorSensorPairsSettingsResponse GetInterlockDoorSensorPairsSettings(BaseRequest request);
    }
}
