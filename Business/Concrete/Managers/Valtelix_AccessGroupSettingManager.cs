/*
 * Maintains access group settings, where each row ties an access group and a device setting to one
 * reader, with a time zone and an active flag. The read methods, UpdateRange, DeleteRange and Any
 * pass straight through to the data layer. AddRange builds new rows from the device settings,
 * readers and time zones fetched through the other services. The two partial update methods reload
 * the matching rows, rebuild each with one changed field and a fresh ModifiedDate, and write them
 * back in a single UpdateRange call.
 */
using Business.Abstract;
using DataAccess.Abstract;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroupSettingDtos;

namespace Business.Concrete.Managers
{
    public class Valtelix_AccessGroupSettingManager : IValtelix_AccessGroupSettingService
    {
        private readonly IValtelix_AccessGroupSettingDal _valtelix_AccessGroupSettingDal;
        private readonly IValtelix_DeviceSettingService _deviceSettingService;
        private readonly IValtelix_ReaderService _readerService;
        /// <summary>
        /// The time zone service is resolved only when AddRange reads Value; no other method uses
        /// it.
        /// </summary>
        private readonly Lazy<IValtelix_TimeZoneService> _timeZoneService;
        public Valtelix_AccessGroupSettingManager(IValtelix_AccessGroupSettingDal valtelix_AccessGroupSettingDal, IValtelix_DeviceSettingService deviceSettingService, IValtelix_ReaderService readerService, Lazy<IValtelix_TimeZoneService> timeZoneService)
        {
            _valtelix_AccessGroupSettingDal = valtelix_AccessGroupSettingDal;
            _deviceSettingService = deviceSettingService;
            _readerService = readerService;
            _timeZoneService = timeZoneService;
        }

        public List<Valtelix_AccessGroupSetting> GetList(Expression<Func<Valtelix_AccessGroupSetting, bool>> filter = null)
        {
            return _valtelix_AccessGroupSettingDal.GetList(filter);
        }
        public Valtelix_AccessGroupSetting Get(Expression<Func<Valtelix_AccessGroupSetting, bool>> filter)
        {
            return _valtelix_AccessGroupSettingDal.Get(filter);
        }

        public List<Valtelix_AccessGroupSettingGetListDetailDto> GetListDetail(List<int> accessGroupIds)
        {
            return _valtelix_AccessGroupSettingDal.GetListDetail(accessGroupIds);
        }

        /// <summary>
        /// Creates rows only for device setting and access group pairs that have no row yet, one
        /// per reader of that device. With devices 1 and 2 each having 3 readers, groups [5, 6] and
        /// an existing row for device 1 and group 5, it adds 3 + 3 + 3 = 9 rows.
        /// </summary>
        public void AddRange(List<int> accessGroupIds)
        {
            List<Valtelix_DeviceSetting> deviceSettings = _deviceSettingService.GetList(null);
            // All existing rows are loaded once so the pair check below runs in memory rather than
            // once per pair.
            var accessGroupSettingsExisting = _valtelix_AccessGroupSettingDal.GetList(null);
            var readers = _readerService.GetList(null);
            var timeZones = _timeZoneService.Value.GetList();

            List<Valtelix_AccessGroupSetting> accessGroupSettings = new List<Valtelix_AccessGroupSetting>();
            foreach (var itemDeviceSetting in deviceSettings)
            {
                foreach (var accessGroupId in accessGroupIds)
                {
                    // The check is per pair, not per reader, so a pair that already has any row
                    // gets no rows for readers added to that device later. The check only sees
                    // rows that existed before the call, so a group id listed twice yields its
                    // rows twice.
                    if (!accessGroupSettingsExisting.Any(x=>x.DeviceSettingID == itemDeviceSetting.Id && x.AccessGroupID == accessGroupId ))
                    {
                        foreach (var reader in readers.Where(x => x.DeviceSettingID == itemDeviceSetting.Id))
                        {
                            // Every new row gets the lowest time zone id and starts active.
                            accessGroupSettings.Add(new Valtelix_AccessGroupSetting
                            {
                                AccessGroupID = accessGroupId,
                                DeviceSettingID = itemDeviceSetting.Id,
                                TimeZoneID = timeZones.Min(x => x.Id),
                                ReaderID = reader.Id,
                                ReaderActive = true
                            });
                        }                        
                    }
                }
            }

            // All new rows are saved in one call, and an empty list is passed through unchanged
            // when nothing is missing.
            _valtelix_AccessGroupSettingDal.AddRange(accessGroupSettings);
        }
        public void UpdateRange(List<Valtelix_AccessGroupSetting> accessGroupSettings)
        {
            _valtelix_AccessGroupSettingDal.UpdateRange(accessGroupSettings);
        }

        /// <summary>
        /// Sets one ReaderActive value on every row whose device setting is in dto.DeviceIDs and
        /// whose group is in dto.Valtelix_AccessGroupIDs.
        /// </summary>
        public void UpdateRangeReaderActive(Valtelix_AccessGroupSettingUpdateRangeReaderActiveDto dto)
        {
            var updatelist = new List<Valtelix_AccessGroupSetting>();
            // Device ids are matched against existing device settings first, so ids with no device
            // setting select no rows.
            var deviceSettings = _deviceSettingService.GetList(x => dto.DeviceIDs.Contains(x.Id));
            var existingreaders = _valtelix_AccessGroupSettingDal.GetList(x => deviceSettings.Select(y => y.Id).Contains(x.DeviceSettingID) && dto.Valtelix_AccessGroupIDs.Contains(x.AccessGroupID));
            foreach (var x in existingreaders)
            {
                // Each row is rebuilt field by field, keeping its id and creation data and
                // changing only ReaderActive and ModifiedDate.
                updatelist.Add(new Valtelix_AccessGroupSetting
                {
                    Id = x.Id,
                    AccessGroupID = x.AccessGroupID,
                    DeviceSettingID = x.DeviceSettingID,
                    ReaderID = x.ReaderID,
                    ReaderActive = dto.ReaderActive,
                    ModifiedDate = DateTime.Now,
                    CreatedDate = x.CreatedDate,
                    CreatedUserID = x.CreatedUserID,
                    TimeZoneID = x.TimeZoneID,
                });
            }
            _valtelix_AccessGroupSettingDal.UpdateRange(updatelist);

        }
        /// <summary>
        /// Moves every row of the listed groups on one device to dto.TimeZoneID, keeping each row's
        /// reader and active flag.
        /// </summary>
        public void UpdateRangeTimeZoneId(Valtelix_AccessGroupSettingUpdateRangeTimeZoneIDDto dto)
        {
            var updatelist = new List<Valtelix_AccessGroupSetting>();

            var existingDeviceSetting = _deviceSettingService.Get(x => x.Id == dto.DeviceID);
            var existingreaders = _valtelix_AccessGroupSettingDal.GetList(x => dto.Valtelix_AccessGroupIds.Contains(x.AccessGroupID) && x.DeviceSettingID == existingDeviceSetting.Id);
            foreach (var itemReader in existingreaders)
            {
                // Only TimeZoneID and ModifiedDate differ from the loaded row.
                updatelist.Add(new Valtelix_AccessGroupSetting
                {
                    Id = itemReader.Id,
                    AccessGroupID = itemReader.AccessGroupID,
                    DeviceSettingID = itemReader.DeviceSettingID,
                    ReaderID = itemReader.ReaderID,
                    ReaderActive = itemReader.ReaderActive,
                    ModifiedDate = DateTime.Now,
                    CreatedDate = itemReader.CreatedDate,
                    CreatedUserID = itemReader.CreatedUserID,
                    TimeZoneID = dto.TimeZoneID,
                });
            }
            _valtelix_AccessGroupSettingDal.UpdateRange(updatelist);
        }

        public void DeleteRange(List<int> ids)
        {
            // Loads the rows first because the data layer deletes entities, not ids.
            _valtelix_AccessGroupSettingDal.DeleteRange(_valtelix_AccessGroupSettingDal.GetList(x => ids.Contains(x.Id)));
        }

        public bool Any(Expression<Func<Valtelix_AccessGroupSetting, bool>> filter)
        {
            return _valtelix_AccessGroupSettingDal.Any(filter);
        }
    }
}
