using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// Send and read use dedicated request types. The per-group count read and the per-group reset
    /// share NumberOfPersonOrCarsRequest. The all-groups reset takes only BaseRequest, because no
    /// group is chosen.
    /// </summary>
    public interface IAccessGroupService
    {
        /// <summary>
        /// Erişim Grubu Panele Gönderilir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse SendAccessGroup(AccessGroupRequest request);
        /// <summary>
        /// Panelde Bulunan Erişim Grubu Bilgilerini Gösterir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        GetAccessGroupResponse GetAccessGroup(GetAccessGroupRequest request);

        /// <summary>
        /// Erişim Grubuna Göre Grubun İçerinde Kaç Kişi-Araç Olduğunu Gösterir.Burada Kaç Kişi Veya Araç veya Bütün Bilgisi Gelir. Bu istek İçin Opsiyonlu Erişim Grubu Kullan
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        NumberOfPersonOrCarsResponse ReadTheNumberOfPersonsVehiclesInsideForTheAccessGroup(NumberOfPersonOrCarsRequest request);
        /// <summary>
        /// Erişim Grubuna Göre Grubun İçeride Bulunan Kişi/Araç Sayısını Sıfırlar. Bu istek İçin Opsiyonlu Erişim Grubu Kullan
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse DeleteTheNumberOfPersonsVehiclesInsideForTheAccessGroup(NumberOfPersonOrCarsRequest request);
        /// <summary>
        /// Bütün Erişim Gruplarının Grubun İçeride Bulunan Kişi/Araç Sayısını Sıfırlar.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse DeleteTheNumberOfPersonsVehiclesInsideForTheAllAccessGroup(BaseRequest request);
    }
}
