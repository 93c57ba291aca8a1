/*
 * Declares master relay reads, with or without a detail projection, and bulk add and update calls.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_MasterRelaies;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Business.Abstract
{
    public interface IValtelix_MasterRelayService
    {
        /// <summary>
        /// Both list reads take an optional filter that defaults to null.
        /// </summary>
        List<Valtelix_MasterRelayGetListDetailDto> GetListDetail(Expression<Func<Valtelix_MasterRelay, bool>> filter = null);
        List<Valtelix_MasterRelay> GetList(Expression<Func<Valtelix_MasterRelay, bool>> filter = null);
        /// <summary>
        /// The bulk methods return void, so callers get no result object.
        /// </summary>
        void AddRange(List<Valtelix_MasterRelay> entities);
        void UpdateRange(List<Valtelix_MasterRelay> entities);
    }
}
