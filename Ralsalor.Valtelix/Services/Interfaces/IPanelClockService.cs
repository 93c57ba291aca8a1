using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// The update returns only BaseResponse, so the clock is read back only through ReadPanelClock.
    /// </summary>
    public interface IPanelClockService
    {
        /// <summary>
        /// Panele Tarih-Saat Gönderilir İse Panelin Tarihi Gönderilen Tarih Yapılır.Panelin Saat Ve Tarih Bilgilerini Okur.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse UpdatePanelClock(SendClockRequest request);
        /// <summary>
        /// Panelin Saat Ve Tarih Bilgilerini Okur.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        ReadPanelClockResponse ReadPanelClock(BaseRequest request);
    }
}
