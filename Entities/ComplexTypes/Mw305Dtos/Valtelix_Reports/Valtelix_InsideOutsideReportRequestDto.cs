/*
 * Report query filter: the report type, department ids, one device, the reader numbers counted as
 * entries and as exits, a start and end date, and a ListTwoRanges flag.
 */
using System;
using System.Collections.Generic;
using Entities.Abstract.Enum;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_Reports
{
    public class Valtelix_InsideOutsideReportRequestDto
    {
        public Valtelix_ReportTypes Valtelix_ReportTypes { get; set; }
        public List<int> DepartmentIds { get; set; }
        public int DeviceID { get; set; }
        public List<int> EntryReaderNos { get; set; }
        public List<int> ExitReaderNos { get; set; }
        public bool ListTwoRanges { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
