/*
 * Declares access-group setting operations: filtered list and lookup, detail DTOs for given group
 * ids, and batch changes. Creation and deletion take lists of int ids. Reader-active and time-zone
 * updates each take their own DTO that applies across a range. Any answers existence for an
 * expression filter.
 */
using Core.Utilities.Results;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroupSettingDtos;

namespace Business.Abstract
{
    public interface IValtelix_AccessGroupSettingService
    {
        List<Valtelix_AccessGroupSetting> GetList(Expression<Func<Valtelix_AccessGroupSetting, bool>> filter = null);
        Valtelix_AccessGroupSetting Get(Expression<Func<Valtelix_AccessGroupSetting, bool>> filter);
        List<Valtelix_AccessGroupSettingGetListDetailDto> GetListDetail(List<int> accessGroupIds);
        void AddRange(List<int> accessGroupIds);
        void UpdateRange(List<Valtelix_AccessGroupSetting> accessGroupSettings);
        void UpdateRangeReaderActive(Valtelix_AccessGroupSettingUpdateRangeReaderActiveDto dto);
        void UpdateRangeTimeZoneId(Valtelix_AccessGroupSettingUpdateRangeTimeZoneIDDto dto);
        void DeleteRange(List<int> ids);
        bool Any(Expression<Func<Valtelix_AccessGroupSetting, bool>> filter);
    }
}
