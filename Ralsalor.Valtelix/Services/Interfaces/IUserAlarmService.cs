using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// Send and get use their own request types. DeleteUserAlarms takes only BaseRequest, so the
    /// call does not choose a single alarm.
    /// </summary>
    public interface IUserAlarmService
    {
        /// <summary>
        /// Panele Kullanıcı Alarmları Gönder.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse SendUserAlarms(SendUserAlarmsRequest request);
        /// <summary>
        /// Paneldeki Kullanıcı Alarmlarını Getirir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        GetUserAlarmsResponse GetUserAlarms(GetUserAlarmsRequest request);
        /// <summary>
        /// Paneldeki Kullanıcı Alarmlarını Siler.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse DeleteUserAlarms(BaseRequest request);
    }
}
