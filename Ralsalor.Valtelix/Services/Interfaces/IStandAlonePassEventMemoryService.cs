using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// Every call except SendEventMemorySettings takes only BaseRequest. Reading the event count,
    /// transferring records and deleting them are separate calls, and GetEventMemorySettings reads
    /// back the settings that SendEventMemorySettings writes.
    /// </summary>
    public interface IStandAlonePassEventMemoryService
    {
        /// <summary>
        /// Yetki İşlem Hafızası Gösterir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        PassEventMemoryResponse ReadStandAlonePassEventMemoryEventNumber(BaseRequest request);
        /// <summary>
        /// Yetki İşlem Hafızası Okunur.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        PassEventMemoryToPCResponse TransferOfStandAlonePassEventMemoryToPC(BaseRequest request);
        /// <summary>
        /// Yetki İşlem Hafızası Siler.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse DeleteStandAlonePassEventMemory(BaseRequest request);

        /// <summary>
        /// Olay Hafızası Ayarlarını Panele Gönderir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse SendEventMemorySettings(SendEventMemorySettingsRequest request);

        /// <summary>
        /// Panele Gönderilen  Olay Hafızası ayarlarını Okur.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        GetEventMemorySettingsResponse GetEventMemorySettings(BaseRequest request);
    }
}
