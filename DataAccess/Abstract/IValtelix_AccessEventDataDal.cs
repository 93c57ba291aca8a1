using Core.DataAccess;
using Entities.ComplexTypes;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessEventDataDtos;
using Entities.Concrete;
using Ralsalor.Valtelix.Entities.Concrete;

namespace DataAccess.Abstract
{
    /// <summary>
    /// One of three contracts over Valtelix_AccessEventData, alongside the live-tracking and report
    /// ones, each with the same base repository.
    /// </summary>
    public interface IValtelix_AccessEventDataDal : IRepository<Valtelix_AccessEventData>
    {
        IEnumerable<Valtelix_AccessEventDataDto> GetListTopX(int number);
        void SaveAccessEventDataFromMemory(List<StandAlonePassEventMemory> standAlonePassEventMemories);
        Task<List<PassReports>> PassReportsAsync(DateTime start, DateTime end);
        Task<List<InsideOutsideReports>> InsideOutsideReportsAsync(bool inside);
    }
}
