using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System.Net.Sockets;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// Each command has two overloads. The second takes an open TcpClient and NetworkStream from
    /// the caller, so several commands can run over one existing connection instead of each call
    /// handling its own.
    /// </summary>
    public interface IOnlineStudyModeService
    {
        /// <summary>
        /// Çevrimiçi Çalışma Modu Sorgulama Komutu. Çevrimiçi Çalışma Modunda Yapılan Yetki Sorgulamasına Çevrimiçi Sorgulama Denir.Çevrimiçi Çalışma Modu Sorguları Konsolda Izlenir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        QueryingCommandResponse QueryingCommand(BaseRequest request);
        /// <summary>
        /// PC'den Kapı Açma Komutu. 1=Geçiş Reddedildi, 3=Geçiş Onaylandı.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse PassConfirmationRejectionCommand(PassCommandRequest request);

        /// <summary>
        /// Çevrimiçi Çalışma Modu Sorgulama Komutu. Çevrimiçi Çalışma Modunda Yapılan Yetki Sorgulamasına Çevrimiçi Sorgulama Denir.Çevrimiçi Çalışma Modu Sorguları Konsolda Izlenir.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="client"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        QueryingCommandResponse QueryingCommand(BaseRequest request, TcpClient client, NetworkStream stream);
        /// <summary>
        /// PC'den Kapı Açma Komutu. 1=Geçiş Reddedildi, 3=Geçiş Onaylandı.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="client"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        BaseResponse PassConfirmationRejectionCommand(PassCommandRequest request, TcpClient client, NetworkStream stream);
    }
}
