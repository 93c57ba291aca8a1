/*
 * Declares live tracking operations that list tracked devices, build access events from instant
 * pass data, and refresh tracking.
 */
using Entities.ComplexTypes.Mw305Dtos.Valtelix_LiveTrackings;
using Entities.Concrete;
using Ralsalor.Valtelix.Services.Responses;
using System.Collections.Generic;

namespace Business.Abstract
{
    public interface IValtelix_LiveTrackingService
    {
        List<Valtelix_LiveTrackingGetListDetailDto> GetListLiveTrackingDevice();
        /// <summary>
        /// Takes a Valtelix instant pass response and returns an access event entity.
        /// </summary>
        Valtelix_AccessEventData GetDetail(InstantPassDataResponse instantPassData);
        void LiveTrackingRefresh();
    }
}
