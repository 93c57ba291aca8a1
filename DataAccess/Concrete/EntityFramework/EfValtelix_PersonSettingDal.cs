/*
 * Builds the card-memory requests that carry a person's user number, card, password, access group
 * and calendar to a panel described by a Valtelix_DeviceSetting. Each method opens its own
 * Mw305Context and turns the stored access group and calendar ids into their No values. The single
 * and list methods read the setting through person.Valtelix_PersonSetting as passed in and do not
 * load it themselves. The visitor method looks up the setting by PersonID and creates and saves
 * one when none exists. It then takes the access group from the guest's latest visit, and
 * GetUserNo supplies the user number for a newly created setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Ralsalor.Valtelix.Services.Requests;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_PersonSettingDal : EfRepository<Valtelix_PersonSetting, Mw305Context>
        , IValtelix_PersonSettingDal
    {
        /// <summary>
        /// Returns null when the person has no setting. The access group and calendar numbers fall
        /// back to 0 when their ids match no row. The calendar active flag is copied only when the
        /// calendar row exists, so a setting marked active but pointing at a missing calendar is
        /// sent as inactive with calendar 0.
        /// </summary>
        public CardMemoryUserInformationNCRequest GetCardMemoryUserInformationNCRequest(Valtelix_DeviceSetting device, Person person)
        {
            var accessGroupNo = 0;
            var visitorAccessGroupNo = 0;
            bool accessGroupCalendarActive = false;
            int accessGroupCalendarNo = 0;

            // This context is used only for the access group and calendar lookups. The person
            // setting itself comes from the navigation property.
            using (Mw305Context context = new Mw305Context())
            {
                var personSetting = person.Valtelix_PersonSetting;

                if (personSetting == null) //Person Setting kaydý yoksa
                {
                    return null;
                }

                // With no matching group, FirstOrDefault gives null, ?. turns that into null, and
                // ?? turns it into 0.
                accessGroupNo = context.Valtelix_AccessGroups.FirstOrDefault(x => x.Id == personSetting.AccessGroupId)?.No ?? 0;

                var personAccessCalendar = context.Valtelix_AccessGroupCalendars.FirstOrDefault(x => x.Id == personSetting.AccessGroupCalendarID);

                if (personAccessCalendar == null)
                {
                    accessGroupCalendarNo = 0;
                }
                else
                {
                    accessGroupCalendarActive = personSetting.AccessGroupCalendarActive;
                    accessGroupCalendarNo = personAccessCalendar.No;
                }

                // An empty TagId is sent as card 0 and an empty password as 0.
                // VisitorAccessGroupNo is always 0 here. Convert.ToUInt64 throws on a non-numeric
                // tag.
                CardMemoryUserInformationNCRequest request = new CardMemoryUserInformationNCRequest()
                {
                    PanelSerialNo = device.MacAddress,
                    PanelNo = device.No,
                    UserNo = personSetting.UserNo,
                    CardID = Convert.ToUInt64(String.IsNullOrEmpty(person.TagId) ? "0" : person.TagId),
                    UserPassword = string.IsNullOrEmpty(personSetting.Password) ? 0 : Core.Tools.TypeConvert.ToInt(personSetting.Password),
                    LocalTcpPort = device.Port,
                    LocalIpAddress = device.IPAddress,
                    AccessGroupNo1 = accessGroupNo,
                    VisitorAccessGroupNo = visitorAccessGroupNo,
                    AccessGroupCalendarActive = accessGroupCalendarActive,
                    AccessGroupCalendarNo = accessGroupCalendarNo
                };
                return request;
            }
        }

        /// <summary>
        /// Does the same mapping as the single-person method for many people at once, with the same
        /// 0 and inactive fallbacks.
        /// </summary>
        public List<CardMemoryUserInformationNCRequest> GetCardMemoryUserInformationNCRequestList(Valtelix_DeviceSetting device, List<Person> persons)
        {
            List<CardMemoryUserInformationNCRequest> requestList = new();
            using (Mw305Context context = new Mw305Context())
            {
                // Both tables are loaded in full once, so any number of persons costs two queries
                // and each lookup after that runs in memory.
                var accessGroups = context.Valtelix_AccessGroups.ToList();
                var accessGroupCalendars = context.Valtelix_AccessGroupCalendars.ToList();
                foreach (var person in persons)
                {
                    var personSetting = person.Valtelix_PersonSetting;

                    // Persons without a setting are skipped silently. The result can therefore be
                    // shorter than persons, and its indexes need not line up with the input.
                    if (personSetting != null)
                    {
                        var accessGroupNo = 0;
                        var visitorAccessGroupNo = 0;
                        bool accessGroupCalendarActive = false;
                        int accessGroupCalendarNo = 0;

                        var accessGroup = accessGroups.FirstOrDefault(x => x.Id == personSetting.AccessGroupId);
                        if (accessGroup != null)
                        {
                            accessGroupNo = accessGroup.No;
                        }

                        var personAccessCalendar = accessGroupCalendars.FirstOrDefault(x => x.Id == personSetting.AccessGroupCalendarID);
                        if (personAccessCalendar != null)
                        {
                            accessGroupCalendarActive = personSetting.AccessGroupCalendarActive;
                            accessGroupCalendarNo = personAccessCalendar.No;
                        }

                        CardMemoryUserInformationNCRequest request = new CardMemoryUserInformationNCRequest()
                        {
                            PanelSerialNo = device.MacAddress,
                            PanelNo = device.No,
                            UserNo = personSetting.UserNo,
                            CardID = Convert.ToUInt64(String.IsNullOrEmpty(person.TagId) ? "0" : person.TagId),
                            UserPassword = string.IsNullOrEmpty(personSetting.Password) ? 0 : Core.Tools.TypeConvert.ToInt(personSetting.Password),
                            LocalTcpPort = device.Port,
                            LocalIpAddress = device.IPAddress,
                            AccessGroupNo1 = accessGroupNo,
                            VisitorAccessGroupNo = visitorAccessGroupNo,
                            AccessGroupCalendarActive = accessGroupCalendarActive,
                            AccessGroupCalendarNo = accessGroupCalendarNo
                        };
                        requestList.Add(request);
                    }
                }
            }
            return requestList;
        }

        /// <summary>
        /// Returns null when the guest has no usable tag, when there is no visit, or when the
        /// latest visit has no access group. Password and calendar fields are left at their
        /// defaults.
        /// </summary>
        public CardMemoryUserInformationNCRequest GetCardMemoryVisitorInformationNCRequest(Valtelix_DeviceSetting device, Person guest)
        {
            var accessGroupNo = 0;

            using (Mw305Context context = new Mw305Context())
            {
                // A tag of "0" counts as no card here, and the method returns before any query
                // runs.
                if (String.IsNullOrEmpty(guest.TagId) || guest.TagId == "0") //Kart no yoksa
                {
                    return null;
                }
                var personSetting = context.Valtelix_PersonSettings.FirstOrDefault(x => x.PersonID == guest.Id);
                if (personSetting == null)
                {
                    // The new setting is saved at once, so it stays in the database even when the
                    // method later returns null for lack of a visit.
                    personSetting = CreatePersonSettingForVisitor(context, guest);
                }
                // Ordering by Id and taking the last match picks the guest's visit with the
                // highest Id. Include loads its access group so the null check below can see it.
                var visit = context.Visits
                    .Include(x => x.Valtelix_AccessGroup)
                    .OrderBy(x => x.Id)
                    .LastOrDefault(x => x.GuestPersonID == guest.Id);

                if (visit == null)
                {
                    return null;
                }
                if (visit.Valtelix_AccessGroup == null)
                {
                    return null;
                }
                accessGroupNo = visit.Valtelix_AccessGroup.No;

                // PanelSerialNo comes from device.SerialNumber here, while the other two methods
                // use MacAddress. Convert.ToUInt64 throws on a tag that is not numeric.
                CardMemoryUserInformationNCRequest request = new CardMemoryUserInformationNCRequest()
                {
                    PanelSerialNo = device.SerialNumber,
                    PanelNo = device.No,
                    UserNo = personSetting.UserNo,
                    CardID = Convert.ToUInt64(guest.TagId),
                    LocalTcpPort = device.Port,
                    LocalIpAddress = device.IPAddress,
                    AccessGroupNo1 = accessGroupNo
                };
                return request;
            }
        }

        /// <summary>
        /// Adds the setting, calls SaveChanges and returns the tracked entity from the entry. The
        /// user number comes from GetUserNo on the same context.
        /// </summary>
        private Valtelix_PersonSetting CreatePersonSettingForVisitor(Mw305Context context, Person person)
        {
            var personSetting = new Valtelix_PersonSetting
            {
                PersonID = person.Id,
                UserNo = GetUserNo(context),
                AccessGroupCalendarID = null,
                AccessGroupCalendarActive = false,
            };
            var entry = context.Valtelix_PersonSettings.Add(personSetting);
            context.SaveChanges();
            return entry.Entity;
        }

        /// <summary>
        /// Issues one query per candidate and returns the lowest UserNo from 1 to 20000 that no
        /// setting uses. For example, with 1, 2 and 4 taken, it returns 3. If every number in the
        /// range is taken, kno stays 0 and the method falls back to 1.
        /// </summary>
        public int GetUserNo(Mw305Context context)
        {
            int kno = 0;
            var personSettings = context.Valtelix_PersonSettings;
            for (int i = 1; i <= 20000; i++)
            {
                if (personSettings.FirstOrDefault(x => x.UserNo == i) == null)
                {
                    kno = i;
                    break;
                }
            }

            if (kno != 0)
            {
                return kno;
            }

            return 1;
        }

        /// <summary>
        /// Shape that pairs an access group's name and number with the ids of a person setting and
        /// its access-group link.
        /// </summary>
        private class GetAccessGroup
        {
            public string AccessGroupName { get; set; }
            public int AccessGroupNo { get; set; }
            public int PersonSettingID { get; set; }
            public int AccessGroupPersonSettingID { get; set; }
        }
    }
}
