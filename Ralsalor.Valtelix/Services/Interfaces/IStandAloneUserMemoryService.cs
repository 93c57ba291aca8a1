using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;
using System.Collections.Generic;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// The two NC send overloads differ only by deletionUserNoList, which lists user numbers to
    /// remove in the same call. Single-user read and delete take a request object. The
    /// multiple-user variants take a List&lt;int&gt; of user numbers plus a BaseRequest, and the
    /// multiple read returns a list of UC responses. Whole-memory operations take only BaseRequest:
    /// deleting all users, resetting all anti-passback counters and clearing all pass counters. The
    /// per-user anti-passback reset uses UserAntipassbackRequest. The pass-counter read and the
    /// single-counter clear share UserPassCounterMemoryRequest.
    /// </summary>
    public interface IStandAloneUserMemoryService
    {
        /// <summary>
        /// Panele Bireysel Kullanıcı Bilgileri Gönderilir.
        /// </summary>
        /// <param name="userInformationListNcRequests"></param>
        /// <param name="baseRequest"></param>
        /// <returns></returns>
        BaseResponse SendUserInformationToStandAloneUserMemoryNC(List<CardMemoryUserInformationNCListRequest> userInformationListNcRequests, BaseRequest baseRequest);
        /// <summary>
        /// Panele Bireysel Kullanıcı Bilgileri Gönderilir ve Silinmesi İstenen Kişi Kartlarda Silinir.
        /// </summary>
        /// <param name="userInformationNcRequests"></param>
        /// <param name="deletionUserNoList"></param>
        /// <param name="baseRequest"></param>
        /// <returns></returns>
        BaseResponse SendUserInformationToStandAloneUserMemoryNC(List<CardMemoryUserInformationNCListRequest> userInformationNcRequests, List<int> deletionUserNoList, BaseRequest baseRequest);
        /// <summary>
        /// Kart Hafızasındaki Tek Kullanıcı Güncel Bilgilerinin Alımı ve Okuyucu Doluluk Gösterge Kontrolü
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        CardMemoryUserInformationUCResponse GetUserInformationFromStandAloneCardMemoryUC(CardMemoryUserInformationUCRequest request);
        /// <summary>
        /// Kart Hafızasındaki Verilen Kartların Güncel Bilgilerinin Alımı ve Okuyucu Doluluk Gösterge Kontrolü
        /// </summary>
        /// <param name="baseRequest"></param>
        /// <param name="userNos"></param>
        /// <returns></returns>
        List<CardMemoryUserInformationUCResponse> GetMultipleUserInformationFromStandAloneCardMemoryUC(BaseRequest baseRequest, List<int> userNos);
        /// <summary>
        /// Kart Hafızasındaki Tek Kartı Silme
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse DeleteUserFromStandAloneCardMemory(CardMemoryUserInformationRequest request);
        /// <summary>
        /// Kart Hafızasındaki Verilen Kartları Silme
        /// </summary>
        /// <param name="userNoList"></param>
        /// <param name="baseRequest"></param>
        /// <returns></returns>
        BaseResponse DeleteUsersFromStandAloneCardMemory(List<int> userNoList, BaseRequest baseRequest);
        /// <summary>
        /// Kart Hafızasındaki Bütün Kullanıcıların Güncel Bilgilerinin Silinmesi.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse DeleteAllUserFromStandAloneCardMemory(BaseRequest request);
        /// <summary>
        /// Kullanıcı Hafızasındaki Anti-pass Back Sayaçlarının Reset İşlemi Yapılır.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse StandAloneAllUserAntipassbackReset(BaseRequest request);
        /// <summary>
        /// Kullanıcı Hafızasındaki Anti-pass Back Sayaçlarının Reset İşlemi Yapılır.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse StandAloneUserAntipassbackReset(UserAntipassbackRequest request);
        /// <summary>
        /// Online modda kullanıcı kartlarının ID bilgileri güncellenir. Online modda STD_COM 104 komutundaki kart bilgisi girilirken, kartın ID bilgisi belirlenir. Bu ID bilgisi 1-65520 arasında olmalıdır
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse SendStandAloneUserMemoryMaximumUserNumber(UserMemoryMaxUserNumberRequest request);
        /// <summary>
        /// Kart hafızasındaki kullanıcıların tanımlanan işlem sayısının okunması gerçekleştirilir. Şifreli Geçişte Blokaj Sayacı Tanımlı Değilse
        /// 30 Hata Yapar.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        UserPassCounterMemoryResponse ReadTheStandAloneUserPassCounterMemory(UserPassCounterMemoryRequest request);

        /// <summary>
        /// STD/StandAlone Kullanıcı Arşiv İşlem Hafızası Hepsini Sıfırlar.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse DeleteTheStandAloneUserPassCounterAllMemory(BaseRequest request);
        /// <summary>
        /// STD/StandAlone Kullanıcı Arşiv İşlem Hafızası Verilen Değer Sıfırlar.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse DeleteTheStandAloneUserPassCounterMemory(UserPassCounterMemoryRequest request);
    }
}
