using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// Trigger, open and close all share PanelRelaysRequest. The calendar write takes
    /// Mw305RelayCalendarRequest, but the read takes RelayCalendarRequest, so the two sides use
    /// different types.
    /// </summary>
    public interface IPanelRelayService
    {
        /// <summary>
        /// Rölelerin Aktif/Pasif Olmasını SÖyleyip, Röleleri Işletir. Zaman Bölgesi Boş Olarak 255 Gönderilirse Zaman Bölgesi Ile Işletir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse TriggerPanelRelays(PanelRelaysRequest request);
        /// <summary>
        /// Rölelerin Aktif/Pasif Olmasını Söyleyip, Açar. Zaman Bölgesi Boş Olarak 255 Gönderilirse Zaman Bölgesi Ile Işletir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse OpenPanelRelays(PanelRelaysRequest request);
        /// <summary>
        /// Rölelerin Aktif/Pasif Olmasını Söyleyip, Kapatır. Zaman Bölgesi Boş Olarak 255 Gönderilirse Zaman Bölgesi Ile Işletir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse ClosePanelRelays(PanelRelaysRequest request);
        /// <summary>
        /// MW 305, AC325,AC 425 Panellerine Relay Calendar Ayarlarını Panele Gönderir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse Mw305SettingTheRelayCalendarOfPanelRelays(Mw305RelayCalendarRequest request);
        /// <summary>
        /// MW 305, AC325,AC 425 Panellerine Relay Calendar Ayarlarını Panele Okur.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        RelayCalendarResponse ReadRelayCalendarOfPanelRelays(RelayCalendarRequest request);
    }
}
