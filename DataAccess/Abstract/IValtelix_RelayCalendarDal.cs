/*
 * Relay calendar repository contract with two async queries, both keyed by a day ID and a device
 * ID, one returning detail rows and the other per-day-and-device rows.
 */
using Core.DataAccess;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayCalendarDtos;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    public interface IValtelix_RelayCalendarDal : IRepository<Valtelix_RelayCalendar>
    {
        Task<List<Valtelix_RelayCalendarGetListDetailDto>> GetListDetailAsync(int dayID, int deviceId);
        Task<List<Valtelix_RelayCalendarGetListByDayIdAndDeviceIdDto>> GetListByDayAndDeviceAsync(int dayID, int deviceId);

    }
}
