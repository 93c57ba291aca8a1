/*
 * Live tracking contract typed to the access event entity rather than an entity of its own; it
 * lists tracking detail rows and looks up the event for an instant pass response.
 */
using Core.DataAccess;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_LiveTrackings;
using Entities.Concrete;
using Ralsalor.Valtelix.Services.Responses;

namespace DataAccess.Abstract
{
    public interface IValtelix_LiveTrackingDal : IRepository<Valtelix_AccessEventData>
    {
        List<Valtelix_LiveTrackingGetListDetailDto> GetListLiveTrackingDevice();
        Valtelix_AccessEventData GetDetail(InstantPassDataResponse instantPassData);
    }
}
