/*
 * Declares Valtelix reports for inside/outside presence and for visitors within a date range.
 */
using Entities.ComplexTypes.Mw305Dtos.Valtelix_Reports;
using Entities.ComplexTypes.Persons;
using System;
using System.Collections.Generic;

namespace Business.Abstract
{
    public interface IValtelix_ReportService
    {
        /// <summary>
        /// The inside/outside report reuses the person detail DTO instead of a report-specific
        /// type.
        /// </summary>
        List<PersonGetListDetailDto> GetListInsideOutsideReport(bool inside);
        List<Valtelix_VisitorReportDto> GetListVisitorReport(DateTime startDate, DateTime endDate);
    }
}
