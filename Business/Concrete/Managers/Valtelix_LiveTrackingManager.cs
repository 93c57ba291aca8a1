/*
 * Passes live tracking calls through to other components. The device list and access event detail
 * come from the live tracking data access, and the refresh request goes to the online monitoring
 * service. The manager keeps no state beyond its two injected dependencies.
 */
using Business.Abstract;
using DataAccess.Abstract;
using Ralsalor.Valtelix.Services.Interfaces;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_LiveTrackings;
using System.Collections.Generic;
using Ralsalor.Valtelix.Services.Responses;
using AutoMapper;
using Entities.Concrete;

namespace Business.Concrete.Managers
{
    public class Valtelix_LiveTrackingManager : IValtelix_LiveTrackingService
    {
        private readonly IValtelix_LiveTrackingDal _mw305LiveTrackingDal;
        private readonly IOnlineMonitoringService _onlineMonitoringService;
        public Valtelix_LiveTrackingManager(IValtelix_LiveTrackingDal mw305LiveTrackingDal, IOnlineMonitoringService onlineMonitoringService)
        {
            _mw305LiveTrackingDal = mw305LiveTrackingDal;
            _onlineMonitoringService = onlineMonitoringService;
        }
        public List<Valtelix_LiveTrackingGetListDetailDto> GetListLiveTrackingDevice()
        {
            return _mw305LiveTrackingDal.GetListLiveTrackingDevice();
        }

        /// <summary>
        /// The data layer resolves the instant pass response from the panel service into a
        /// Valtelix_AccessEventData.
        /// </summary>
        public Valtelix_AccessEventData GetDetail(InstantPassDataResponse instantPassData)
        {
            return _mw305LiveTrackingDal.GetDetail(instantPassData);
        }

        public void LiveTrackingRefresh()
        {
            // Refresh is handed entirely to the monitoring service; the data layer is not
            // involved.
            _onlineMonitoringService.LiveTrackingRefresh();
        }
    }
}
