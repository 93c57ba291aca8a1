using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System.Net.Sockets;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// The caller passes in the UdpClient and port for LiveTracking. InstantPassData,
    /// DoorAndReaderStatusInformation and LiveTrackingRefresh take no request or panel argument.
    /// </summary>
    public interface IOnlineMonitoringService
    {
        /// <summary>
        /// Smart Kart Kullanılarak Yapılan Okutmaları Çevrimiçi Görme
        /// </summary>
        /// <param name="udpClient"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        LiveTrackingDto LiveTracking(UdpClient udpClient, int port);
        /// <summary>
        /// TCP: Gerçek Zamanlı Geçiş Bilgilerini Okur.
        /// </summary>
        /// <returns></returns>
        InstantPassDataResponse InstantPassData();
        /// <summary>
        /// Kapı ve Okuyucuların Durum Bilgilerini Okur.
        /// </summary>
        /// <returns></returns>
        DoorAndReaderStatusInformationResponse DoorAndReaderStatusInformation();
        /// <summary>
        /// Panelin Canlı Takibi Yapılıyordu. Buradan Tekrar Canlı Takibe Tekrar Gönderme İsteği Gönderilir.
        /// </summary>
        void LiveTrackingRefresh();
    }
}
