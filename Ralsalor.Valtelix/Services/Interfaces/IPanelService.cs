using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System.Collections.Generic;
using System.Net.Sockets;
namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// GetPanelConnection returns its TcpClient through an out parameter, and its summary says it
    /// must run before other calls. GetListPanelSearchAndSettings may return null, which is not the
    /// same as an empty list. targetIp defaults to null in both settings senders. GetPanelData's
    /// timeout defaults to 10000. SendMultipleRequestWithAnswers returns the replies as strings,
    /// while SendMultipleRequest returns only a BaseResponse.
    /// </summary>
    public interface IPanelService
    {
        /// <summary>
        /// Panele TCP Bağlantısını Sağlar. Başka İşlemlere Girilmeden Önce Buraya İstek Gönderilmelidir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        GetPanelConnectionResponse GetPanelConnection(BaseRequest request, out TcpClient tcpClient);
        /// <summary>
        /// Panelleri UDP Protokolü Üzerinden Arar.
        /// </summary>
        /// <returns></returns>
        List<GetPanelSearchAndSettingsResponse>? GetListPanelSearchAndSettings();
        /// <summary>
        /// Paneli Guest Giriş Yapar ve Panele UDP'den Ayarlarını Gönderir.
        /// </summary> 
        /// <param name="targetIp"></param>
        /// <returns></returns>
        BaseResponse SendPanelSettingsUDP(PanelSettingsRequest request, string? targetIp = null);
        /// <summary>
        /// Paneli Guest Giriş Yapar ve Panele TCP'den Ayarlarını Gönderir.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="targetIp"></param>
        /// <returns></returns>
        BaseResponse SendPanelSettingsTCP(PanelSettingsRequest request, string? targetIp = null);
        /// <summary>
        /// Panele İstek Data'sı Gönderilir.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="data"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        GetPanelDataResponse GetPanelData(BaseRequest request, string data, int timeout = 10000);
        /// <summary>
        /// Panele Birden Fazla İstek Gönderilir.
        /// </summary>
        /// <param name="baseRequest"></param>
        /// <param name="sendDatas"></param>
        /// <returns></returns>
        BaseResponse SendMultipleRequest(BaseRequest baseRequest, List<string> sendDatas);
        /// <summary>
        /// Panele Birden Fazla İstek Gönderilir ve Cevaplar Bir Değişkende Tutulur.
        /// </summary>
        /// <param name="baseRequest"></param>
        /// <param name="sendDatas"></param>
        /// <returns></returns>
        List<string> SendMultipleRequestWithAnswers(BaseRequest baseRequest, List<string> sendDatas);
        /// <summary>
        /// Bütün Panel Ayarları Listelenir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        GetPanelSettingsResponse GetPanelSettings(BaseRequest request);
        /// <summary>
        /// Panele Data Göndermeye Yarar.
        /// </summary>
        /// <param name="client"></param>
        /// <param name="stream"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        string SendDataToPanel(TcpClient client, NetworkStream stream, string data);
    }
}
