/*
 * Declares the global zone service: detail and plain list reads, an expression lookup, a
 * zone-number query, and add and update calls.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_GlobalZoneDtos;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Business.Abstract
{
    public interface IValtelix_GlobalZoneService
    {
        List<Valtelix_GlobalZoneGetListDetailDto> GetListDetail();
        List<Valtelix_GlobalZone> GetList();
        Valtelix_GlobalZone Get(Expression<Func<Valtelix_GlobalZone, bool>> filter);
        /// <summary>
        /// Returns a plain int rather than a result object.
        /// </summary>
        int GetGlobalZoneNo();
        /// <summary>
        /// Add and Update return void, so no result object reaches the caller.
        /// </summary>
        void Add(Valtelix_GlobalZone globalZone);
        void Update(Valtelix_GlobalZone globalZone);
    }
}
