/*
 * Declares operations on Valtelix access event records: the latest records as DTOs, records within
 * a date range, adding one record, and deleting by a two-date DTO. Device-addressed members take a
 * deviceId and report their outcome through IResult, or through IDataResult for the record count.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessEventDataDtos;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Business.Abstract
{
    public interface IValtelix_AccessEventDataService
    {
        List<Valtelix_AccessEventDataDto> GetListTopX(int number);
        List<Valtelix_AccessEventData> GetListByDate(DateTime start, DateTime end);

        IResult SaveAccessEventDataFromMemory(int deviceId);

        Valtelix_AccessEventData Add(Valtelix_AccessEventData accessEventData);

        void Delete(Valtelix_TwoDateDto twoDateDto);
        bool Any(Expression<Func<Valtelix_AccessEventData, bool>> filter);
        IResult DeleteDevicePassMemory(int deviceId);
        IDataResult<int> ReadNumberOfRecords(int deviceId);
    }
}
