/*
 * Declares asynchronous pass and inside/outside report queries that return lists of report rows.
 */
using Entities.ComplexTypes;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Business.Abstract
{
    public interface IReportService
    {
        Task<List<PassReports>> PassReportsAsync(DateTime start,DateTime end);
        /// <summary>
        /// The boolean chooses between the inside and the outside report.
        /// </summary>
        Task<List<InsideOutsideReports>> InsideOutsideReportsAsync(bool inside);
    }
}
