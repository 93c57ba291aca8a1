using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Interfaces
{
    /// <summary>
    /// Send and get use their own request types. DeleteLiftGroups takes only BaseRequest, so the
    /// call does not pick a group.
    /// </summary>
    public interface ILiftGroupService
    {
        /// <summary>
        /// Kapı Grubu Liftleri Gönderilir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse SendLiftGroups(SendLiftGroupsRequest request);
        /// <summary>
        /// Kapı Grubu Liftlerini Getirir.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        GetLiftGroupsResponse GetLiftGroups(GetLiftGroupsRequest request);
        /// <summary>
        /// Kapı Grubu Liftlerini Siler.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        BaseResponse DeleteLiftGroups(BaseRequest request);
    }
}
