/*
 * Builds detail rows for access-group settings. Each setting is joined to its access group,
 * reader, time zone and device setting, kept only if its group id is in the requested list, and
 * sorted by reader id. Basic operations come from EfRepository; this query opens its own context
 * for each call.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroupSettingDtos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_AccessGroupSettingDal : EfRepository<Valtelix_AccessGroupSetting, Mw305Context>, IValtelix_AccessGroupSettingDal
    {
        /// <summary>
        /// Joins are inner, so a setting with no matching reader, time zone, device setting or
        /// access group is dropped. An empty id list gives an empty list, and repeated ids add no
        /// extra rows.
        /// </summary>
        public List<Valtelix_AccessGroupSettingGetListDetailDto> GetListDetail(List<int> accessGroupIDs)
        {
            using (Mw305Context context = new Mw305Context())
            {
                // The first source is a materialized list, so the whole query runs as LINQ to
                // Objects. Each table, access groups included, is read in full and joined in
                // memory. Example: ids [3] with settings for readers 7 and 2 yield the reader 2
                // row first.
                var result = (from accessGroupSetting in context.Valtelix_AccessGroupSettings.ToList()
                              join accessGroup in context.Valtelix_AccessGroups
                              on accessGroupSetting.AccessGroupID equals accessGroup.Id
                              join reader in context.Valtelix_Readers.ToList()
                              on accessGroupSetting.ReaderID equals reader.Id
                              join timeZone in context.Valtelix_TimeZones.ToList()
                              on accessGroupSetting.TimeZoneID equals timeZone.Id
                              join deviceSetting in context.Valtelix_DeviceSettings.ToList()
                              on accessGroupSetting.DeviceSettingID equals deviceSetting.Id
                              where accessGroupIDs.Contains(accessGroup.Id)
                              orderby reader.Id
                              select new Valtelix_AccessGroupSettingGetListDetailDto
                              {
                                  Id = accessGroupSetting.Id,
                                  DeviceSettingID = deviceSetting.Id,
                                  ReaderActive = accessGroupSetting.ReaderActive,
                                  ReaderName = reader.Name,
                                  ReaderID = reader.Id,
                                  AccessGroupID = accessGroupSetting.AccessGroupID,
                                  TimeZoneName = timeZone.Name,
                                  TimeZoneID = timeZone.Id,
                                  DeviceName = deviceSetting.Name,
                                  AccessGroupName = accessGroup.Name,
                              }).ToList();
                return result;
            }
        }
    }
}
