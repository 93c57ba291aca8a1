using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// DeletePanelAllAlarmStatuses takes no request, unlike the other two, so the call names no
    /// panel.
    /// </summary>
    public interface IPanelAlarmService
    {
        /// <summary>
        /// Panel Hırsız Ve Yangın Alarmları Sıfırlanır.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse DeletePanelThiefAlarmAndFireAlarmStatuses(BaseRequest request);
        /// <summary>
        /// Panel Kapı Alarm Durumları Siler.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>   
        BaseResponse DeletePanelDoorAlarmStatuses(BaseRequest request);
        /// <summary>
        /// Panel Bütün Alarm Durumları Siler.
        /// </summary>
        /// <returns></returns>
        BaseResponse DeletePanelAllAlarmStatuses();
    }
}
