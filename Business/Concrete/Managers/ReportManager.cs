/*
 * Builds access reports by forwarding to IValtelix_AccessEventDataDal and awaiting its lists,
 * which are returned unchanged. The date range and the inside flag pass through as given, so the
 * data layer decides how bounds are treated and which records count as inside.
 */
using Business.Abstract;
using DataAccess.Abstract;
using Entities.ComplexTypes;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Business.Concrete.Managers
{
    public class ReportManager : IReportService
    {
        private readonly IValtelix_AccessEventDataDal _accessEventDataDal;
        public ReportManager(IValtelix_AccessEventDataDal accessEventDataDal)
        {

            _accessEventDataDal = accessEventDataDal;
        }
        public async Task<List<PassReports>> PassReportsAsync(DateTime start, DateTime end)
        {
            return await _accessEventDataDal.PassReportsAsync(start, end);
        }

        public async Task<List<InsideOutsideReports>> InsideOutsideReportsAsync(bool inside)
        {
            return await _accessEventDataDal.InsideOutsideReportsAsync(inside);
        }
    }
}
