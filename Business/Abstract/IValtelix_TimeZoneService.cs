/*
 * Declares time zone management, covering reads, add, update and delete calls with results, bulk
 * delete, and an asynchronous send of selected zones.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Business.Abstract
{
    public interface IValtelix_TimeZoneService
    {
        List<Valtelix_TimeZoneGetListDetailDto> GetListDetail();
        List<Valtelix_TimeZone> GetList();

        Valtelix_TimeZone Get(Expression<Func<Valtelix_TimeZone, bool>> filter);
        IResult Add(Valtelix_TimeZone timeZone);
        IResult Update(Valtelix_TimeZone timeZone);
        IResult Delete(int id);
        /// <summary>
        /// Unlike Delete, which returns a result, the bulk delete returns void.
        /// </summary>
        void DeleteRange(List<int> ids);
        /// <summary>
        /// Takes a list of time zone ids, and the task must be awaited to get the outcome.
        /// </summary>
        Task<IResult> SendTimeZonesAsync(List<int> timeZoneIds);
    }
}
