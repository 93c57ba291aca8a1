using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// Writes take TimeZoneRequest, while reads take GetTimeZoneRequest, which picks the zone to
    /// read.
    /// </summary>
    public interface ITimeZoneService
    {
        /// <summary>
        /// Panele Zaman Bölgesi Gönderir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse SendTimeZone(TimeZoneRequest request);
        /// <summary>
        /// Panelden İstenilen Zaman Bölgesini Okur.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        GetTimeZoneResponse GetTimeZone(GetTimeZoneRequest request);
    }
}
