/*
 * Report contract over access event data that returns raw events and visitor report rows, each for
 * a start and end date range.
 */
using Core.DataAccess;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_Reports;
using Entities.Concrete;

namespace DataAccess.Abstract
{
    public interface IValtelix_ReportDal : IRepository<Valtelix_AccessEventData>
    {
        List<Valtelix_AccessEventData> GetListByDate(DateTime startDate, DateTime endDate);
        List<Valtelix_VisitorReportDto> GetListVisitorReport(DateTime startDate, DateTime endDate);
    }
}
