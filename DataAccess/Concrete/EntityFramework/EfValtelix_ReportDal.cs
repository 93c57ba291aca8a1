/*
 * Reads access events for a date range, either as copies of the event rows or as a visitor report
 * that adds device names and a text pass direction. Both methods open and dispose their own
 * Mw305Context and filter the inclusive date range in the database.
 */
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Core.DataAccess.EntityFramework;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_Reports;
using Entities.Concrete;
using System.Linq;
using System.Collections.Generic;


namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_ReportDal : EfRepository<Valtelix_AccessEventData, Mw305Context>, IValtelix_ReportDal
    {
        public List<Valtelix_AccessEventData> GetListByDate(DateTime startDate, DateTime endDate)
        {
            using var context = new Mw305Context();
            // The range filter runs in the database, while sorting by EventTime and copying run in
            // memory. The copies carry only the listed columns, so navigation properties such as
            // Person stay unset.
            return context.Valtelix_AccessEventDatas.Where(x => x.EventTime >= startDate && x.EventTime <= endDate)
                .AsEnumerable()
                .OrderBy(accessEvent => accessEvent.EventTime)
                .Select(accessEvent => new Valtelix_AccessEventData
                {
                    Id = accessEvent.Id,
                    DeviceNo = accessEvent.DeviceNo,
                    SerialNumber = accessEvent.SerialNumber,
                    ReaderName = accessEvent.ReaderName,
                    ReaderNo = accessEvent.ReaderNo,
                    PassType = accessEvent.PassType,
                    EventCodeName = accessEvent.EventCodeName,
                    EventTime = accessEvent.EventTime,
                    UserNo = accessEvent.UserNo,
                    TagId = accessEvent.TagId,
                    FirstName = accessEvent.FirstName,
                    LastName = accessEvent.LastName,
                    CompanyName = accessEvent.CompanyName,
                    DepartmentName = accessEvent.DepartmentName,
                    BlockName = accessEvent.BlockName,
                    Plate = accessEvent.Plate,
                    PersonID = accessEvent.PersonID,
                }).ToList();
        }

        /// <summary>
        /// Events of visitors (person type 2) from startDate to endDate, both inclusive, oldest
        /// first. An event whose serial number matches no device keeps an empty device name.
        /// </summary>
        public List<Valtelix_VisitorReportDto> GetListVisitorReport(DateTime startDate, DateTime endDate)
        {
            using var context = new Mw305Context();
            // All devices are loaded once so that each event can be matched to a device name in
            // memory by serial number; the first match wins.
            var devices = context.Valtelix_DeviceSettings.ToList();
            // The person-type test reaches through the Person navigation, so events with no linked
            // person fall out of the result. A true PassType is shown as Giriş and a false one as
            // Çıkış.
            return context.Valtelix_AccessEventDatas.Where(x => x.EventTime >= startDate && x.EventTime <= endDate && x.Person.PersonTypeID == 2)
                .OrderBy(accessEvent => accessEvent.EventTime)
                .AsEnumerable()
                .Select(accessEvent => new Valtelix_VisitorReportDto
                {
                    TagId = accessEvent.TagId,
                    FirstName = accessEvent.FirstName,
                    LastName = accessEvent.LastName,
                    DeviceName = devices.FirstOrDefault(x => x.SerialNumber == accessEvent.SerialNumber)?.Name ?? "",
                    ReaderName = accessEvent.ReaderName,
                    PassType = accessEvent.PassType ? "Giriş" : "Çıkış",
                    EventCodeName = accessEvent.EventCodeName,
                    EventTime = accessEvent.EventTime,
                }).ToList();
        }
    }
}
