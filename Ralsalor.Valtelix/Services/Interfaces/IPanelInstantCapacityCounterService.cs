using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// A single call either clears the counter or writes a value, and
    /// PanelInstantCapacityCounterRequest decides which.
    /// </summary>
    public interface IPanelInstantCapacityCounterService
    {
        /// <summary>
        /// Panelin Anlık Kapasite Sayacını Okur. Okuma Bütün Okuyucular İçin İse Request'de ReaderNo Null Gönder
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        ReadPanelInstantCapacityCounterResponse ReadThePanelInstantCapacityCounter(ReadPanelInstantCapacityCounterRequest request);
        /// <summary>
        /// Kapasite Sayacını Siler veya Belli Bir Değer Yazar
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse UpdateCapacityCounterResponseOrDeletingThePanelInstantCapacityCounter(PanelInstantCapacityCounterRequest request);
    }
}
