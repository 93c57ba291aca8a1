/*
 * Reads and writes the access events that Valtelix panels report, stored in Mw305Context. Each
 * method opens its own context and disposes it before returning, so calls share no state and need
 * no set order. SaveAccessEventDataFromMemory turns raw pass records into stored event rows. It
 * copies the matched person's details into each row as they are at save time, and it updates a
 * known person's inside flag. GetListTopX and PassReportsAsync render the stored rows for display
 * and add a device name by matching serial numbers against device settings.
 * InsideOutsideReportsAsync reads the inside flag from persons, not from events.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.ComplexTypes;
using Entities.Concrete;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessEventDataDtos;
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_AccessEventDataDal : EfRepository<Valtelix_AccessEventData, Mw305Context>, IValtelix_AccessEventDataDal
    {
        /// <summary>
        /// Returns at most number events, newest first, formatted for display. An empty TagId,
        /// FirstName, LastName or Plate becomes "-", and a PersonID of 0 becomes an empty string.
        /// PassType true is shown as "Giriş" and false as "Çıkış". A number of 0 or less yields an
        /// empty list.
        /// </summary>
        public IEnumerable<Valtelix_AccessEventDataDto> GetListTopX(int number)
        {
            using (Mw305Context context = new Mw305Context())
            {
                // Take(number) runs in the database, so only the newest events are loaded. The
                // Join after ToList runs in memory and enumerates every device setting. As an
                // inner join, it drops an event whose serial number matches no device, and it
                // repeats an event whose serial matches two devices. With number 10 and two
                // unmatched events, 8 rows come back. Enumerable.Join keeps the outer order, so
                // the rows stay newest first.
                var eventsWithDevice = context.Valtelix_AccessEventDatas.OrderByDescending(x => x.EventTime).Take(number).ToList().
                            Join(context.Valtelix_DeviceSettings,
                            accessEventData => accessEventData.SerialNumber,
                            device => device.SerialNumber,
                            (accessEventData, device) => new Valtelix_AccessEventDataDto
                            {
                                DeviceName = device.Name,
                                ReaderName = accessEventData.ReaderName,
                                EventCodeName = accessEventData.EventCodeName,
                                AccessTypeName = accessEventData.PassType ? "Giriş" : "Çıkış",
                                TagId = string.IsNullOrEmpty(accessEventData.TagId) ? "-" : accessEventData.TagId,
                                PersonID = accessEventData.PersonID == 0 ? "" : accessEventData.PersonID.ToString(),
                                FirstName = string.IsNullOrEmpty(accessEventData.FirstName) ? "-" : accessEventData.FirstName,
                                LastName = string.IsNullOrEmpty(accessEventData.LastName) ? "-" : accessEventData.LastName,
                                Plate = string.IsNullOrEmpty(accessEventData.Plate) ? "-" : accessEventData.Plate,
                                EventTime = accessEventData.EventTime,
                                SerialNumber = accessEventData.SerialNumber,
                                EventCode = accessEventData.EventCode
                            });

                // eventsWithDevice is a deferred query, so it must be materialised here while the context is
                // still open.
                return eventsWithDevice.ToList();
            }
        }
        /// <summary>
        /// Writes exactly one event row per input record, whether or not a person or device
        /// matches. All rows are saved in one batch at the end. Person, device and reader lookups
        /// run once for each record.
        /// </summary>
        public void SaveAccessEventDataFromMemory(List<StandAlonePassEventMemory> standAlonePassEventMemories)
        {
            using (Mw305Context context = new Mw305Context())
            {
                // AsEnumerable keeps this a deferred query, so each FirstOrDefault on readers
                // further down enumerates the reader set again from the database.
                var readers = context.Valtelix_Readers.AsEnumerable();
                List<Valtelix_AccessEventData> accessEvents = new List<Valtelix_AccessEventData>();
                foreach (var item in standAlonePassEventMemories)
                {

                    // A code outside the four cases below leaves the name as an empty string.
                    string eventCodeName = "";
                    switch (item.EventCode)
                    {
                        // The enum members are cast to int so that they can serve as constant case
                        // labels against the integer EventCode.
                        case (int)EventCodes.Engellenen:
                            eventCodeName = "Engellenen";
                            break;
                        case (int)EventCodes.NormalGecis:
                            eventCodeName = "Normal Geçiş";
                            break;
                        case (int)EventCodes.AntipassbackIhlal:
                            eventCodeName = "Antipassback İhlali";
                            break;
                        case (int)EventCodes.TanimsizKart:
                            eventCodeName = "Tanımsız";
                            break;
                        default:
                            break;

                    }
      

                    // The person is matched through the setting's UserNo equalling the panel's
                    // PersonelNo. The Includes load company, department and block so their names
                    // can be copied into the event row.
                    var person = context.Persons.Include(x => x.Valtelix_PersonSetting).Include(x=>x.PersonCompany).Include(x=>x.PersonDepartment).Include(x=>x.PersonBlock).FirstOrDefault(x=>x.Valtelix_PersonSetting.UserNo==item.PersonelNo);
                    
                    // The device is matched by serial number; its Id is needed only to narrow the
                    // reader lookup to that panel's readers.
                    var device = context.Valtelix_DeviceSettings.FirstOrDefault(x => x.SerialNumber == item.PanelSerialNo);
                    
                    // For an unknown panel, device?.Id is null, so no reader matches and
                    // ReaderName is stored empty.
                    var reader =readers.FirstOrDefault(x => x.No == item.ReaderNo&&x.DeviceSettingID==device?.Id);
                    // A known person's normal pass moves them in or out; the tracked setting is
                    // written by the SaveChanges below.
                    if (person != null && item.EventCode == (int)EventCodes.NormalGecis)
                        person.Valtelix_PersonSetting.IsInside = item.PassType == 1;
                    // A matched person's details and Id are copied in, and BlockName is null when
                    // the person has no block. An unmatched record stores empty strings and leaves
                    // PersonID at its default. In both branches, PassType is true only for
                    // PassType 1. The byte cast keeps only the low 8 bits of EventCode in an
                    // unchecked context.
                    if(person!=null)
                    accessEvents.Add(new Valtelix_AccessEventData()
                    {
                        DeviceNo = item.PanelNo,
                        EventTime = item.Time,
                        SerialNumber = item.PanelSerialNo,
                        UserNo = item.PersonelNo,
                        ReaderNo = item.ReaderNo,
                        PassType = item.PassType == 1,
                        EventCodeName = eventCodeName,
                        EventCode = (byte)item.EventCode,
                        BlockName = person.PersonBlock?.Name,
                        TagId = person.TagId,
                        CompanyName = person.PersonCompany.Name,
                        DepartmentName = person.PersonDepartment.Name,
                        FirstName = person.FirstName,
                        LastName = person.LastName,
                        Plate = person.Plate,
                        PersonID = person.Id,
                        ReaderName = reader?.Name ?? string.Empty
                    });
                    else
                        accessEvents.Add(new Valtelix_AccessEventData()
                        {
                            DeviceNo = item.PanelNo,
                            EventTime = item.Time,
                            SerialNumber = item.PanelSerialNo,
                            UserNo = item.PersonelNo,
                            ReaderNo = item.ReaderNo,
                            PassType = item.PassType == 1,
                            EventCodeName = eventCodeName,
                            EventCode = (byte)item.EventCode,
                            BlockName = string.Empty,
                            TagId = string.Empty,
                            CompanyName = string.Empty,
                            DepartmentName = string.Empty,
                            FirstName = string.Empty,
                            LastName = string.Empty,
                            Plate = string.Empty,
                            ReaderName = reader?.Name ?? string.Empty
                        });
                }

                // One SaveChanges call persists both the new rows and any IsInside changes on the
                // tracked person settings. An empty input list adds nothing.
                context.Valtelix_AccessEventDatas.AddRange(accessEvents);
                context.SaveChanges();
            }

        }

        /// <summary>
        /// Events from start to end, both inclusive, oldest first, each with its device's name. An
        /// event whose serial number matches no device keeps an empty device name.
        /// </summary>
        public async Task<List<PassReports>> PassReportsAsync(DateTime start, DateTime end)
        {
            // An event at exactly start or end is included, because both comparisons use >= and
            // <=.
            using (Mw305Context context = new Mw305Context())
            {
                // The queries run before the task is returned, as in the other Async methods.
                var events = context.Valtelix_AccessEventDatas.Where(x => x.EventTime >= start && x.EventTime <= end)
                                                              .OrderBy(x => x.EventTime).ToList();
                // All device settings are loaded once, so each event's device name is found in
                // memory. If two devices share a serial number, the first one returned wins.
                var devices = context.Valtelix_DeviceSettings.ToList();
                // PassType true maps to "Giriş" and false to "Çıkış", the same labels GetListTopX
                // uses. Company, department and block come from the copies stored with the event,
                // not from current person data.
                return await Task.FromResult(events.Select(accessEventData => new PassReports
                {
                    TagId = accessEventData.TagId,
                    Plate = accessEventData.Plate,
                    FirstName = accessEventData.FirstName,
                    LastName = accessEventData.LastName,
                    CompanyName = accessEventData.CompanyName,
                    DepartmentName = accessEventData.DepartmentName,
                    BlockName = accessEventData.BlockName,
                    DeviceName = devices.FirstOrDefault(x => x.SerialNumber == accessEventData.SerialNumber)?.Name ?? "",
                    ReaderName = accessEventData.ReaderName,
                    AccessTypeName = accessEventData.PassType ? "Giriş" : "Çıkış",
                    EventTime = accessEventData.EventTime,
                    EventCodeName = accessEventData.EventCodeName
                }).ToList());
            }
        }

        /// <summary>
        /// Persons whose setting's IsInside flag equals inside, in Id order. A person without a
        /// setting is in neither list; a person without a block gets a null block name.
        /// </summary>
        public async Task<List<InsideOutsideReports>> InsideOutsideReportsAsync(bool inside)
        {
            // The filter and projection run as one database query. Navigation properties inside
            // Select are translated into joins, so no Include is needed.
            using (Mw305Context context = new Mw305Context())
            {
                return await Task.FromResult(context.Persons.Where(x => x.Valtelix_PersonSetting.IsInside == inside)
                    .OrderBy(x => x.Id)
                    .Select(x => new InsideOutsideReports
                    {
                        TagId = x.TagId,
                        Plate = x.Plate,
                        FirstName = x.FirstName,
                        LastName = x.LastName,
                        CompanyName = x.PersonCompany.Name,
                        DepartmentName = x.PersonDepartment.Name,
                        BlockName = x.PersonBlock.Name
                    }).ToList());
            }
        }
    }
}
