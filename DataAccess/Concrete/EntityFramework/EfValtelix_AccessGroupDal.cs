/*
 * Assembles the AccessGroupRequest that describes one access group for one panel. It draws on the
 * group's own fields, the device's network settings and the group's per-reader settings for that
 * device. Reader slots 1 to 4 each get an active flag and a time zone number. A slot that no
 * setting targets is sent as inactive with time zone 0. The method opens and disposes its own
 * context, so it keeps no state between calls.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Ralsalor.Valtelix.Services.Requests;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_AccessGroupDal : EfRepository<Valtelix_AccessGroup, Mw305Context>, IValtelix_AccessGroupDal
    {

        /// <summary>
        /// deviceId must name an existing device setting; otherwise deviceSetting is null and
        /// reading its Id fails. accessGroup supplies its Id for the settings filter and its No and
        /// limit fields for the request.
        /// </summary>
        public async Task<AccessGroupRequest> GetAccessGroupRequestAsync(Valtelix_AccessGroup accessGroup,int deviceId)
        {
            #region Variables

            // These start false, so a reader slot with no matching setting is sent as inactive.
            bool AccessibilityForReader1 = false;
            bool AccessibilityForReader2 = false;
            bool AccessibilityForReader3 = false;
            bool AccessibilityForReader4 = false;

            // A value of 0 stands for a slot with no setting or with a time zone that cannot be
            // found.
            int TimeZoneForReader1 = 0;
            int TimeZoneForReader2 = 0;
            int TimeZoneForReader3 = 0;
            int TimeZoneForReader4 = 0;

            #endregion

            #region Operations

            using (Mw305Context context = new Mw305Context())
            {
                var deviceSetting = context.Valtelix_DeviceSettings.FirstOrDefault(x => x.Id == deviceId);
                // The queries run synchronously: EF Core 3.1's async query path fails under Mono.
                // Settings are applied in ReaderID order. If two settings resolve to the same
                // reader No, the later one overwrites the earlier.
                foreach (var item in context.Valtelix_AccessGroupSettings.Include(x => x.Valtelix_Reader).Where(x =>x.AccessGroupID==accessGroup.Id&& x.DeviceSettingID == deviceSetting.Id).OrderBy(x=>x.ReaderID).ToList())
                {
                    // A setting whose reader is missing is skipped. A reader No outside 1 to 4
                    // falls to the default case and is ignored.
                    if (item.Valtelix_Reader != null)
                        switch (item.Valtelix_Reader.No)
                        {
                            case 1:
                                AccessibilityForReader1 = item.ReaderActive;
                                // The database TimeZoneID is turned into the time zone's No, the
                                // number sent to the panel. For example, TimeZoneID 7 pointing at
                                // a zone with No 3 gives TimeZoneForReader1 = 3, and a missing
                                // zone gives 0.
                                TimeZoneForReader1 = context.Valtelix_TimeZones.FirstOrDefault(x => x.Id == item.TimeZoneID)?.No??0;
                                break;
                            case 2:
                                AccessibilityForReader2 = item.ReaderActive;
                                TimeZoneForReader2 = context.Valtelix_TimeZones.FirstOrDefault(x => x.Id == item.TimeZoneID)?.No ?? 0;
                                break;
                            case 3:
                                AccessibilityForReader3 = item.ReaderActive;
                                TimeZoneForReader3 = context.Valtelix_TimeZones.FirstOrDefault(x => x.Id == item.TimeZoneID)?.No ?? 0;
                                break;
                            case 4:
                                AccessibilityForReader4 = item.ReaderActive;
                                TimeZoneForReader4 = context.Valtelix_TimeZones.FirstOrDefault(x => x.Id == item.TimeZoneID)?.No ?? 0;
                                break;
                            default:
                                break;
                        }
                }
                // This reads the same row as deviceSetting and supplies the panel's address, port
                // and number.
                var deviceInformation =context.Valtelix_DeviceSettings.FirstOrDefault(x => x.Id == deviceId);
                AccessGroupRequest request = new AccessGroupRequest();
                // PanelSerialNo is filled from the device's MacAddress field.
                request.PanelSerialNo = deviceInformation.MacAddress;
                request.PanelNo =deviceInformation.No;
                // The group number is sent as text.
                request.AccessGroupNo = accessGroup.No.ToString();
                request.LocalTcpPort = deviceInformation.Port;
                request.LocalIpAddress = deviceInformation.IPAddress;
                request.AccessCount = accessGroup.AccessCount;
                request.GlobalZoneNoForAccessCount = accessGroup.GlobalZoneNoForAccessCount;
                request.GlobalZoneNoForMaxPersonVehicleCount = accessGroup.GlobalZoneNoForMaxPersonVehicleCount;
                request.MaxPersonCountDeleteNight = accessGroup.MaxPersonCountDeleteNight;
                request.TimeZoneForReader1 = TimeZoneForReader1;
                request.TimeZoneForReader2 = TimeZoneForReader2;
                request.TimeZoneForReader3 = TimeZoneForReader3;
                request.TimeZoneForReader4 = TimeZoneForReader4;
                request.AccessibilityForReader1 = AccessibilityForReader1;
                request.AccessibilityForReader2 = AccessibilityForReader2;
                request.AccessibilityForReader3 = AccessibilityForReader3;
                request.AccessibilityForReader4 = AccessibilityForReader4;
                request.Antipassback = accessGroup.AntipassbackForAccessGroup;
                request.LocalCapacityControl = accessGroup.LocalCapacityControlForAccessGroup;
                request.MaxNumberOfPeopleInsideForTheAccessGroup = accessGroup.MaxNumberOfPeopleInsideForAccessGroup;
                request.ReadingBlock = accessGroup.RepetitiveAccessBlocking;

                // The request is fully built at this point, so the returned task is already
                // complete.
                return await Task.FromResult(request);
            }
            #endregion

        }
    }
}
