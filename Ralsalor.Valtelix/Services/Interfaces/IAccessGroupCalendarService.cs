using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// Declares only the calendar write, which returns a plain BaseResponse.
    /// </summary>
    public interface IAccessGroupCalendarService
    {
        /// <summary>
        /// Erişim Grubuna Hangi Takvim Atıyorsa,Erişim Grubunun Geçiş Saatlerine Göre Kart Okutmakla Giriş Yapabilir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse SendAccessGroupCalendarSettings(AccessGroupCalendarRequest request);
    }
}
