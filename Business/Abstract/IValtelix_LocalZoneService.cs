using Core.Utilities.Results;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Business.Abstract
{
    public interface IValtelix_LocalZoneService
    {
        /// <summary>
        /// The filter defaults to null, so calling with no argument is allowed.
        /// </summary>
        List<Valtelix_LocalZone> GetList(Expression<Func<Valtelix_LocalZone, bool>> filter = null);
        Valtelix_LocalZone Get(Expression<Func<Valtelix_LocalZone, bool>> filter);
        /// <summary>
        /// The counter comes back inside an IDataResult, so check success before reading Data.
        /// </summary>
        IDataResult<int> ReadThePanelInstantCapacityCounter(int deviceId, int localZoneId);
        /// <summary>
        /// Update and delete share one signature. capacityValue is passed either way, and this
        /// contract does not show which action runs.
        /// </summary>
        IResult UpdateCapacityCounterResponseOrDeletingThePanelInstantCapacityCounter(int deviceId, int localZoneId, int capacityValue);
        Valtelix_LocalZone Update(Valtelix_LocalZone localZone);
        Valtelix_LocalZone UpdateGlobalDefinition(Valtelix_LocalZone localZone);
        List<Valtelix_LocalZone> UpdateRange(List<Valtelix_LocalZone> entities);
        List<Valtelix_LocalZone> AddRange(List<Valtelix_LocalZone> entities);
    }
}
