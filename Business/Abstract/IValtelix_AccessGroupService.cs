/*
 * Declares the access-group contract: listing as entities or detail DTOs, filtered lookup, add and
 * update returning the entity in an IDataResult, delete by one id or a list, a Min over a nullable
 * int column, and a group-number query. The device-facing members take a selected-id DTO and
 * return IResult, or a NumberOfPersonOrCarsResponse from the Ralsalor.Valtelix services library.
 * SendAccessGroupsAsync is the only asynchronous member, and Sync returns void.
 */
using Core.Utilities.Results;
using Entities.Concrete;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroups;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Ralsalor.Valtelix.Services.Responses;
using System.Threading.Tasks;

namespace Business.Abstract
{
    public interface IValtelix_AccessGroupService
    {
        List<Valtelix_AccessGroupGetListDetailDto> GetListDetail();
        List<Valtelix_AccessGroup> GetList(Expression<Func<Valtelix_AccessGroup, bool>> filter = null);
        Valtelix_AccessGroup Get(Expression<Func<Valtelix_AccessGroup, bool>> filter);
        IDataResult<Valtelix_AccessGroup> Add(Valtelix_AccessGroup accessGroup);
        IDataResult<Valtelix_AccessGroup> Update(Valtelix_AccessGroup accessGroup);
        void Delete(int id);
        void DeleteRange(List<int> ids);
        IDataResult<Int32> GetAccessGroupNo();
        void Sync();
        int Min(Expression<Func<Valtelix_AccessGroup, int?>> column);
        /// <summary>
        /// The DTO's selected ids choose which group the count is read for; the counts come back
        /// inside the IDataResult.
        /// </summary>
        IDataResult<NumberOfPersonOrCarsResponse> ReadTheNumberOfPersonsVehiclesInsideForTheAccessGroup(Valtelix_AccessGroupSelectedIdDto mw305AccessGroupSelectedIdDto);
        IResult DeleteTheNumberOfPersonsVehiclesInsideForTheAccessGroup(Valtelix_AccessGroupSelectedIdDto mw305AccessGroupSelectedIdDto);
        IResult DeleteTheNumberOfPersonsVehiclesInsideForTheAllAccessGroup(Valtelix_AccessGroupSelectedIdDto mw305AccessGroupSelectedIdDto);
        Task<IResult> SendAccessGroupsAsync(Valtelix_AccessGroupSelectedIdDto dto);
    }
}
